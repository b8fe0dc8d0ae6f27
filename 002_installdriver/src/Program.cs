/*
 * Starts the bundled driver installer that matches the running Windows version and bitness, found
 * beside this executable, and exits with 0.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Principal;

namespace install_driver
{
	class Program
	{
		static int Main(string[] args)
		{
			string filename;

			filename = System.IO.Path.GetDirectoryName (System.Reflection.Assembly.GetExecutingAssembly ().Location);
			filename += "\\St Com Port Driver\\";
			// NT versions at or above this pick the Win8 folder; older versions and non-NT
			// platforms fall to Win7.
			var win8 = new Version(6, 2, 9200, 0);
			if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= win8) {
				filename += "Win8\\";
			} else {
				filename += "Win7\\";
			}

			if (Environment.Is64BitOperatingSystem) {
				filename += "dpinst_amd64.exe";
			} else {
				filename += "dpinst_x86.exe";
			}

			// Start does not wait, so 0 says nothing about whether installation succeeded.
			System.Diagnostics.Process.Start(filename);
			return 0;
		}
	}
}
