/*
 * Holds the zone, panel and company text names of a panel configuration, with each name stored as
 * a space-padded fixed-length string. It also holds serialisable repeater settings and a class
 * that bundles both. The name lists start empty; clear_all fills them with generated defaults, and
 * the set_ methods overwrite single entries, so a list must be filled before one of its entries
 * can be set. The XmlElement attributes give the element names XmlSerializer uses for the three
 * name properties.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace conventional_Configurator
{
    public class text_names
    {
        /// <summary>
        /// 255 zone names cover seven full panels of 32 zones (224) plus 31 zones of an eighth
        /// panel in the defaults.
        /// </summary>
        public const int MAXIMUM_NUMBER_ZONE_TEXT_NAMES = 255;
        public const int MAXIMUM_NUMBER_PANEL_TEXT_NAMES = 16;
        public const int NUMBER_NAMES_PER_PANEL = 32;
        public const int MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME = 40;
        public const int MAXIMUM_NUMBER_CHARACTERS_PER_PANEL_NAME = 16;
        public const int MAXIMUM_NUMBER_CHARACTERS_PER_COMPANY_NAME = 40;

        private List<string> _zone_names;
        private List<string> _panel_names;
        private string _company_name;


        /// <summary>
        /// Indices 0 to 19 hold the ordinals for 1 to 20. Index 20 is the ordinal for 30, and
        /// indices 21 and 22 are the tens prefixes used for 21 to 29 and 31 to 32.
        /// </summary>
        private string[] default_text_names_lookup = new string[] { "FIRST", "SECOND", "THIRD", "FOURTH", "FIFTH", "SIXTH", "SEVENTH", "EIGHTH", "NINTH", "TENTH",
            "ELEVENTH", "TWELFTH", "THIRTEENTH", "FOURTEENTH", "FIFTEENTH", "SIXTEENTH", "SEVENTEENTH", "EIGHTEENTH", "NINETEENTH", "TWENTIETH",
            "THIRTIETH", "TWENTY", "THIRTY"
        };

        /// <summary>
        /// Both lists start empty, so set_zone_text_name and set_panel_text_name return false until
        /// clear_all or the default methods fill them.
        /// </summary>
        public text_names()
        {
            //stage these to clear
            zone_names = new List<string>();
            panel_names = new List<string>();
            _company_name = string.Empty;
        }

        [System.Xml.Serialization.XmlElement("zone_names")]
        public List<string> zone_names
        {
            get { return _zone_names; }
            set { _zone_names = value; }
        }

        [System.Xml.Serialization.XmlElement("panel_names")]
        public List<string> panel_names
        {
            get { return _panel_names; }
            set { _panel_names = value; }
        }

        [System.Xml.Serialization.XmlElement("company_name")]
        public string company_name
        {
            get { return _company_name; }
            set { _company_name = value; }
        }


        public void clear_all()
        {
            default_panel_names();
            default_text_names();
            // This is assigned directly, not through set_company_text_name, so it is not padded to
            // 40 characters.
            company_name = "SYVEVEX SYSTEMS-RDU";
        }


        /// <summary>
        /// Builds 255 names of the form "&lt;ordinal&gt; Zone on Panel &lt;n&gt;", with each zone
        /// counter running 1 to 32 within its panel. For example, i = 0 gives "FIRST Zone on Panel
        /// 1", i = 32 gives "FIRST Zone on Panel 2", and i = 254 gives "THIRTY FIRST Zone on Panel
        /// 8", each padded to 40 characters.
        /// </summary>
        public void default_text_names()
        {
            zone_names.Clear();

            StringBuilder name = new StringBuilder();
            int zone_counter = 1;
            int panel_counter = 1;
            bool compoundNumber = false;

            for (int i = 0; i < MAXIMUM_NUMBER_ZONE_TEXT_NAMES; i++)
            {
                name.Clear();
                compoundNumber = false;

                // 30 and 20 are tested before the greater-than branches, so they get the single
                // words at indices 20 and 19, not a compound name.
                if (zone_counter == 30)
                {
                    name.Append(default_text_names_lookup[20]);
                }
                else if (zone_counter == 20)
                {
                    name.Append(default_text_names_lookup[19]);
                }
                else if (zone_counter > 30)
                {
                    compoundNumber = true;
                    name.Append(default_text_names_lookup[22]);
                }
                else if (zone_counter > 20)
                {
                    compoundNumber = true;
                    name.Append(default_text_names_lookup[21]);
                }
                else
                {
                    name.Append(default_text_names_lookup[zone_counter - 1]);
                }

                if (compoundNumber)
                {
                    name.Append(' ');
                    if (zone_counter > 30)
                    {
                        // 31 gives index 0 and 32 gives index 1, so the names are "THIRTY FIRST"
                        // and "THIRTY SECOND". Likewise 21 to 29 map to indices 0 to 8 after
                        // "TWENTY".
                        name.Append(default_text_names_lookup[zone_counter - 31]);
                    }
                    else if (zone_counter > 20)
                    {
                        name.Append(default_text_names_lookup[zone_counter - 21]);
                    }
                }

                name.Append(' ');
                name.Append("Zone on Panel ");
                name.Append(panel_counter);

                zone_names.Add(GetFixedLengthString(name.ToString(), MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME));

                zone_counter++;
                // After zone 32 the counter wraps to 1 and the panel number advances. This matches
                // NUMBER_NAMES_PER_PANEL.
                if (zone_counter == 33)
                {
                    panel_counter++;
                    zone_counter = 1;
                }
            }
        }

        /// <summary>
        /// Produces "Panel 1" to "Panel 16". Each is padded to
        /// MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME (40) characters.
        /// </summary>
        public void default_panel_names()
        {
            string temp = string.Empty;

            panel_names.Clear(); //stage

            //now add to our private storage list
            for (int i = 0; i < MAXIMUM_NUMBER_PANEL_TEXT_NAMES; i++)
            {
                temp = "Panel " + System.Convert.ToString(i + 1);
                panel_names.Add(GetFixedLengthString(temp, MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME));
            }
        }


        /// <summary>
        /// The result is always exactly length characters long. Null or empty input gives all
        /// spaces, longer input is cut, and shorter input is right-padded: ("Panel 3", 10) gives
        /// "Panel 3" plus three spaces.
        /// </summary>
        public static string GetFixedLengthString(string input, int length)
        {
            string r_string = string.Empty;
            if (string.IsNullOrEmpty(input))
            {
                r_string = new string(' ', length);
            }
            else if (input.Length > length)
            {
                r_string = input.Substring(0, length);
            }
            else
            {
                r_string = input.PadRight(length);
            }

            return r_string;
        }

        /// <summary>
        /// An offset of 255 or more returns false directly. A negative offset, or an offset past
        /// the filled list, makes the indexer throw ArgumentOutOfRangeException, which is caught
        /// and also returns false.
        /// </summary>
        public bool set_zone_text_name(int offset, string value)
        {
            bool r_val = false;

            try
            {
                if (offset < MAXIMUM_NUMBER_ZONE_TEXT_NAMES)
                {
                    zone_names[offset] = GetFixedLengthString(value, MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME);
                    r_val = true;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("error setting the zone text name" + e.ToString());
            }

            return r_val;
        }

        /// <summary>
        /// This works the same way as set_zone_text_name, with a limit of 16 entries. The name is
        /// padded to the zone-name length of 40.
        /// </summary>
        public bool set_panel_text_name(int offset, string value)
        {
            bool r_val = false;

            try
            {
                if (offset < MAXIMUM_NUMBER_PANEL_TEXT_NAMES)
                {
                    panel_names[offset] = GetFixedLengthString(value, MAXIMUM_NUMBER_CHARACTERS_PER_ZONE_NAME);
                    r_val = true;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("error setting the panel text name" + e.ToString());
            }


            return r_val;
        }

        /// <summary>
        /// Always returns true. Null or empty input stores 40 spaces.
        /// </summary>
        public bool set_company_text_name(string value)
        {
            company_name = GetFixedLengthString(value, MAXIMUM_NUMBER_CHARACTERS_PER_COMPANY_NAME);
            return true;
        }
    }

    /// <summary>
    /// The public fields carry the settings. clear_all restores their defaults and is also what the
    /// constructor runs.
    /// </summary>
    [Serializable]
    public class repeater_configuration
    {
        //the interface board address : Between 65 and 254
        public int address;

        //Is a second power supply present?
        public bool pca12_present;
        //Is the battery test disabled?
        public bool disable_battery_test;

        //access code for silencing . Between 0 and 9
        public int[] access_code;

        //Is the sounder buzzer mutable?
        public bool buzzer_is_mutable;

        //should the names field be displayed in the virtual mimic
        public bool display_names;

        //should we virtualise legacy serialised zone bitfield operations as arrays
        public bool serialised_zones;


        public bool fault_buzzer_quiet;

        public repeater_configuration()
        {
            this.clear_all();
        }


        public void clear_all()
        {
            address = 0;
            // Each call allocates a new four-digit array, so any reference held to the old array
            // is not reset. The default code is 1, 2, 3, 4.
            access_code = new int[4];

            access_code[0] = 1;
            access_code[1] = 2;
            access_code[2] = 3;
            access_code[3] = 4;

            pca12_present = false;
            disable_battery_test = false;
            buzzer_is_mutable = true;

            display_names = true;
            serialised_zones = false;

            fault_buzzer_quiet = false;
        }

    }


    /// <summary>
    /// Bundles the text names and repeater settings. clear_all resets both parts, and in the names
    /// part it regenerates all the default names.
    /// </summary>
    [Serializable]
    public class panel_configuration
    {
        public text_names names;
        public repeater_configuration r_config;

        public panel_configuration()
        {
            names = new text_names();
            r_config = new repeater_configuration();
        }

        public void clear_all()
        {
            names.clear_all();
            r_config.clear_all();
        }

    }
}
