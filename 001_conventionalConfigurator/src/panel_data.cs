using System;

namespace conventional_Configurator
{
    public class panel_data
    {
        /// <summary>
        /// Starts as BOARD_TYPE_NONE, so get_board_type returns "None" until another type is
        /// assigned.
        /// </summary>
        public panel_data.BOARD_TYPES curr_board_type = panel_data.BOARD_TYPES.BOARD_TYPE_NONE;
        /// <summary>
        /// Each member's value is its position from 0, and get_board_type uses that value as an
        /// array index; a new member needs a string at the same position in Board_type_strings.
        /// </summary>
        public enum BOARD_TYPES
        {
            BOARD_TYPE_NONE,
            BOARD_TYPE_BASE_BOARD_2_ZONE,
            BOARD_TYPE_BASE_BOARD_4_ZONE,
            BOARD_TYPE_BASE_BOARD_12_ZONE,
            BOARD_TYPE_FASCIA,
            BOARD_TYPE_FASCIA_12_ZONE,
            BOARD_TYPE_EXPANSION_BOARD,
            BOARD_TYPE_EXPANSION_BOARD_1,
            BOARD_TYPE_NETWORK_CARD,
            BOARD_TYPE_BASE_BOARD_10_ZONE,
            BOARD_TYPE_FASCIA_12_ZONE_EXTENDED,
            BOARD_TYPE_RELAY_EXPANDER,
            BOARD_TYPE_36_ZONE_FASCIA,
            BOARD_TYPE_12_ZONE_MAIN_BOARD,
            BOARD_TYPE_16_ZONE_MAIN_BOARD,
            BOARD_TYPE_24_ZONE_MAIN_BOARD,
            BOARD_TYPE_32_ZONE_MAIN_BOARD,
            BOARD_TYPE_POWER_SUPPLY_3_AMP,
            BOARD_TYPE_POWER_SUPPLY_5_AMP,
            BOARD_TYPE_VDR_CARD,
            BOARD_TYPE_LCD_MIMIC
        }

        public String get_board_type()
        {
            // Example: BOARD_TYPE_VDR_CARD has the value 19, which selects "VDR CARD". A value
            // outside 0 to 20 throws IndexOutOfRangeException.
            return Board_type_strings[(int)curr_board_type];
        }

        /// <summary>
        /// Twenty-one entries, in the same order as the twenty-one BOARD_TYPES members.
        /// </summary>
        public string[] Board_type_strings = new string[]
	{ 
		"None",
		"BASE BOARD 2 ZONE",
		"BASE BOARD 4 ZONE",
		"BASE BOARD 12 ZONE",
		"FASCIA",
		"FASCIA 12 ZONE",
		"EXPANSION BOARD",
		"EXPANSION BOARD 1",
        "NETWORK CARD",
        "BASE BOARD 10 ZONE",
        "FASCIA 12 ZONE EXTENDED",
        "RELAY EXPANDER",
        "36 ZONE FASCIA",
        "12 ZONE MAIN BOARD",
        "16 ZONE MAIN BOARD",
        "24 ZONE MAIN BOARD",
        "32 ZONE MAIN BOARD",
        "POWER SUPPLY 3 AMP",
        "POWER SUPPLY 5 AMP",
        "VDR CARD",
        "LCD MIMIC"};

        /// <summary>
        /// Every LED starts at FLASH_FAST except earth_led, which starts at FLASH_OFF. An LED data
        /// message decoded by panel_protocol.process_message overwrites all thirteen.
        /// </summary>
        public panel_data()
        {
            this.alarm_led = LED.FLASH_STATES.FLASH_FAST;
            this.fault_led = LED.FLASH_STATES.FLASH_FAST;
            this.disable_led = LED.FLASH_STATES.FLASH_FAST;
            this.test_led = LED.FLASH_STATES.FLASH_FAST;
            this.sounder_led = LED.FLASH_STATES.FLASH_FAST;
            this.aux_led = LED.FLASH_STATES.FLASH_FAST;
            this.psu_led = LED.FLASH_STATES.FLASH_FAST;
            this.system_led = LED.FLASH_STATES.FLASH_FAST;
            this.repeater_led = LED.FLASH_STATES.FLASH_FAST;
            this.delay_led = LED.FLASH_STATES.FLASH_FAST;
            this.battery_led = LED.FLASH_STATES.FLASH_FAST;
            this.earth_led = LED.FLASH_STATES.FLASH_OFF;
            this.access_led = LED.FLASH_STATES.FLASH_FAST;

            this.lcd_data = new LCD();

            this.lcd_line_number = 1;
        }

        public LED.FLASH_STATES alarm_led { get; set; }

        public LED.FLASH_STATES fault_led { get; set; }

        public LED.FLASH_STATES disable_led { get; set; }

        public LED.FLASH_STATES test_led { get; set; }

        public LED.FLASH_STATES sounder_led { get; set; }

        public LED.FLASH_STATES aux_led { get; set; }

        public LED.FLASH_STATES psu_led { get; set; }

        public LED.FLASH_STATES system_led { get; set; }

        public LED.FLASH_STATES repeater_led { get; set; }

        public LED.FLASH_STATES delay_led { get; set; }

        public LED.FLASH_STATES battery_led { get; set; }

        public LED.FLASH_STATES earth_led { get; set; }

        public LED.FLASH_STATES access_led { get; set; }

        public LCD lcd_data;

        public uint address;

        public byte lcd_line_number;

        public void inc_lcd_line_number()
        {
            if (lcd_line_number == 1)
            {
                lcd_line_number = 3;
            }
            else
            {
                lcd_line_number = 1;
            }
        }
    }
}
