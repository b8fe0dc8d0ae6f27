/*
 * Checks the configurator at startup and its driver installer. The first test reads the main
 * window's fields through ProgramStart: the fascia panel is shown and the text names panel hidden,
 * nine LED images load in LED_COLOURS order, and a red vertical LED fills its bitmap. The second
 * runs install_driver.exe under mono and expects exit code 0 and a line naming the amd64 installer
 * in the Win7 driver folder.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace conventional_Configurator.Tests
{
    /// <summary>
    /// Shares the one window started by ProgramStart, so these tests run one at a time with all
    /// others in the collection.
    /// </summary>
    [Collection("configurator")]
    public class StartTests
    {
        [Fact]
        public void Main_window_opens_on_the_fascia_view_with_its_images_and_leds()
        {
            Assert.True(ProgramStart.OnWindow(() => ProgramStart.Field<Panel>("pnl_fascia_panel").Visible));
            Assert.False(ProgramStart.OnWindow(() => ProgramStart.Field<Panel>("text_names_panel").Visible));
            Assert.NotNull(ProgramStart.Field<PictureBox>("pb_fascia_image").Image);
            Assert.Equal(9, LED.LED_images.Instance.LED_ImageList.Images.Count);
            // The images are indexed by LED_COLOURS, so they must load in the enum's order.
            Bitmap green = (Bitmap)LED.LED_images.Instance.LED_ImageList.Images[(int)LED.LED_COLOURS.LED_GREEN];
            Bitmap black = (Bitmap)LED.LED_images.Instance.LED_ImageList.Images[(int)LED.LED_COLOURS.LED_BLACK];
            Assert.Equal(Color.Lime.ToArgb(), green.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), black.GetPixel(5, 5).ToArgb());

            // A square vertical LED is 12x30; its image fills it, down to the bottom.
            Bitmap drawn = new Bitmap(12, 30);
            // The LED is built and drawn on the window's thread; pixel (6, 25) is near the bottom
            // of the 30-pixel height.
            ProgramStart.OnWindow(() => new LED(0, 0, LED.LED_COLOURS.LED_RED_SQ_VERTICAL, LED.FLASH_STATES.FLASH_STEADY).DrawToBitmap(drawn, new Rectangle(0, 0, 12, 30)));
            Assert.Equal(Color.Red.ToArgb(), drawn.GetPixel(6, 25).ToArgb());
        }

        [Fact]
        public void Install_driver_starts_the_dpinst_for_this_os()
        {
            string folder = Path.GetDirectoryName(typeof(StartTests).Assembly.Location);
            // The path is quoted so a folder with spaces stays one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "install_driver.exe") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;

            using (Process install = Process.Start(start))
            {
                // Read to the end, so the line of the installer that it starts is read too.
                string output = install.StandardOutput.ReadToEnd();
                install.WaitForExit();

                Assert.Equal(0, install.ExitCode);
                // Path.Combine builds the expected folder, so its separators match the running OS.
                Assert.Contains("dpinst_amd64.exe started in " + Path.Combine(folder, "St Com Port Driver", "Win7"), output);
            }
        }
    }
}
