/*
 * Saves and loads a panel_configuration as XML through one lazily created shared instance. Load
 * opens the file, deserializes it through an XmlReader that rejects DTDs and resolves no external
 * resources, and returns null when anything throws. Serialize writes the object with an
 * XmlSerializer of the same type and returns false on any exception. Both methods only write the
 * exception to debug output, so callers must check the null or false result.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace conventional_Configurator
{
    class Files
    {
        // singleton code starts here
        private static object syncRoot = new object();
        private static volatile Files instance;

        private Files()
        {
        }

        // singleton accessor method
        public static Files Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids taking the lock once the object
                // exists, and the inner test stops two threads that both passed the outer test
                // from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Files();
                    }
                }

                return instance;
            }
        }

        public panel_configuration Load(string FileName)
        {
            // Stays null if opening, parsing or the cast fails, and that null is what the caller
            // receives.
            panel_configuration configuration = null;

            try
            {
                using (Stream stream = File.OpenRead(FileName))
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(panel_configuration));
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // With Prohibit, any DOCTYPE in the file makes the reader throw, and the catch
                    // below turns that into a null result.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(stream, settings))
                    {
                        configuration = (formatter.Deserialize(reader) as panel_configuration);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("failed to open " + e.ToString());
            }

            return configuration;
        }

        public bool Serialize(string FileName, panel_configuration configuration)
        {
            bool ret_val = true; // default to passing


            try
            {
                // serialise to the filestream
                XmlSerializer serializer = new XmlSerializer(typeof(panel_configuration));

                using (TextWriter writer = new StreamWriter(FileName))
                {
                    serializer.Serialize(writer, configuration);
                }


            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Failed to Save" + e.ToString());
                // Any failure, such as a bad path or a type the serializer cannot handle, turns
                // into false.
                ret_val = false;
            }
            finally
            {
            }
            return ret_val;
        }

    }
}
