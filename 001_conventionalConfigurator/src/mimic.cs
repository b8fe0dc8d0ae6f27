/*
 * Drives an on-screen mimic of a panel fascia: a set of LED controls plus a four-line LCD text
 * box. Setup builds every LED, then Set_LED_positions moves each one to the point held for the
 * current fascia type in the nested Fascia_LED_pos singleton, and setup fixes that type to the LCD
 * repeater layout. On each refresh, update_leds copies LED states from the shared panel_protocol
 * status into the LEDs, and update_lcd writes the status's four LCD lines into a text box.
 * update_tick advances a chain of private flash-timing flags by one step per call.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace conventional_Configurator
{
    class Mimic
    {
        /// <summary>
        /// Each value's integer is the column index into every Fascia_LED_pos array, so ECLIPSE
        /// reads element 0 and LCD_REPEATER reads element 1.
        /// </summary>
        public enum FASCIA_TYPES
        {
            FASCIA_ECLIPSE_MIMIC = 0,
            FASCIA_LCD_REPEATER = 1,

            /// <summary>
            /// With no explicit value it becomes 2, the count of real types, and it sizes every
            /// position array. Used as an index it would be one past the end.
            /// </summary>
            FASCIA_OUT_RANGE,
        } ;
        public LED supply;
        public LED fire;
        public LED fault;
        public LED disable;
        public LED test;
        public LED sounder;
        public LED aux;
        public LED psu;
        public LED delay;
        public LED repeater;
        public LED bat;
        public LED earth;

        public LED fare_fault;
        public LED fare;
        public LED system;
        public LED access;

        public bool buzzer;

        /// <summary>
        /// Each array holds NUMBER_NAMES_PER_PANEL (32) entries, built with the default LED
        /// constructor. Set_LED_positions does not move these LEDs.
        /// </summary>
        public LED[] zone_alarm;
        public LED[] zone_fault;


        //i am moving these out to a more global scope so multiple sections of the mimic can use the flash times
        private bool f_fast_flash_time;
        /// <summary>
        /// These flags form a divide-by-two chain advanced only by update_tick. update_tick shows
        /// how each flag's period is derived from the one before it.
        /// </summary>
        private bool f_slow_flash_time;
        private bool f_flash_time;
        private bool f_slow_down_flag;

        /// <summary>
        /// Backing store for current_type. Its integer value picks which column of each
        /// Fascia_LED_pos array is used.
        /// </summary>
        private FASCIA_TYPES _current_type;

        /// <summary>
        /// Builds and positions every LED but attaches none of them to a form.
        /// </summary>
        public Mimic()
        {
            setup_common();
        }

        /// <summary>
        /// Only these six LEDs are added to the owner's control collection. The rest are built and
        /// positioned but are not placed in it here.
        /// </summary>
        public Mimic(Control.ControlCollection owner)
        {
            setup_common();

            owner.Add(fire);
            owner.Add(fault);
            owner.Add(supply);
            owner.Add(disable);
            owner.Add(test);
            owner.Add(system);
        }

        private void setup_common()
        {
            // This must be set before the lookup below and before Set_LED_positions, because both
            // index the tables with it. (int)FASCIA_LCD_REPEATER is 1, the second column.
            current_type = FASCIA_TYPES.FASCIA_LCD_REPEATER;

            // For the LCD repeater column this gives (520, 400), so fire starts at its final
            // place.
            Point zeroplace = Mimic.Fascia_LED_pos.Instance.fire[(int)current_type];

            /*
             *      LED constructor
             *      LED(position_x, position_y, LED_Color, LED-Flash_state)
             */

            this.fire = new LED(zeroplace.X, zeroplace.Y, LED.LED_COLOURS.LED_RED, LED.FLASH_STATES.FLASH_FAST);

            // These coordinates match the Eclipse column of the table, but only for a moment:
            // Set_LED_positions at the end of setup replaces each of them with the current type's
            // entry.
            this.supply = new LED(420, 24, LED.LED_COLOURS.LED_GREEN, LED.FLASH_STATES.FLASH_STEADY);
            this.fault = new LED(420, 100, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);
            this.disable = new LED(420, 140, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);
            this.test = new LED(420, 175, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);
            this.sounder = new LED(420, 215, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);
            this.aux = new LED(420, 255, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);
            this.psu = new LED(420, 290, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);
            this.system = new LED(420, 330, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);

            this.delay = new LED(160, 340, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);
            this.repeater = new LED(160, 370, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);
            this.bat = new LED(20, 340, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);
            this.earth = new LED(20, 370, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);
            // The default constructor gives no placement here. Set_LED_positions then moves both
            // LEDs to (0, 0), because the table holds that point for both fascia types.
            this.fare_fault = new LED();
            this.fare = new LED();
            this.access = new LED(420, 365, LED.LED_COLOURS.LED_YELLOW, LED.FLASH_STATES.FLASH_FAST);

            zone_alarm = new LED[text_names.NUMBER_NAMES_PER_PANEL];
            zone_fault = new LED[text_names.NUMBER_NAMES_PER_PANEL];

            this.buzzer = false;

            for (int count = 0; count < text_names.NUMBER_NAMES_PER_PANEL; count++)
            {
                this.zone_alarm[count] = new LED();
                this.zone_fault[count] = new LED();
            }

            // This has to run last, because it reads the Location of every single LED field. Run
            // before the constructors above, it would throw NullReferenceException.
            Set_LED_positions();
        }

        /// <summary>
        /// Each of the sixteen named LEDs gets the table point at index (int)current_type. For
        /// example, system moves to (420, 330) for Eclipse and to (700, 445) for the LCD repeater.
        /// Many LCD repeater entries are (0, 0), which stacks those LEDs at the top-left of their
        /// parent.
        /// </summary>
        public void Set_LED_positions() //must call this particular function whenever you change the mimic modes
        {
            supply.Location = Mimic.Fascia_LED_pos.Instance.supply[(int)current_type];
            fire.Location = Mimic.Fascia_LED_pos.Instance.fire[(int)current_type];
            fault.Location = Mimic.Fascia_LED_pos.Instance.fault[(int)current_type];
            disable.Location = Mimic.Fascia_LED_pos.Instance.disable[(int)current_type];
            test.Location = Mimic.Fascia_LED_pos.Instance.test[(int)current_type];
            sounder.Location = Mimic.Fascia_LED_pos.Instance.sounder[(int)current_type];
            aux.Location = Mimic.Fascia_LED_pos.Instance.aux[(int)current_type];
            psu.Location = Mimic.Fascia_LED_pos.Instance.psu[(int)current_type];
            system.Location = Mimic.Fascia_LED_pos.Instance.system[(int)current_type];
            delay.Location = Mimic.Fascia_LED_pos.Instance.delay[(int)current_type];
            repeater.Location = Mimic.Fascia_LED_pos.Instance.repeater[(int)current_type];
            bat.Location = Mimic.Fascia_LED_pos.Instance.bat[(int)current_type];
            earth.Location = Mimic.Fascia_LED_pos.Instance.earth[(int)current_type];
            fare_fault.Location = Mimic.Fascia_LED_pos.Instance.fare_fault[(int)current_type];
            fare.Location = Mimic.Fascia_LED_pos.Instance.fare[(int)current_type];
            access.Location = Mimic.Fascia_LED_pos.Instance.access[(int)current_type];

        }
        /// <summary>
        /// Each call toggles f_fast_flash_time. Every second call, on a false-to-true toggle,
        /// f_flash_time toggles. Every fourth call f_slow_down_flag toggles, and every eighth call
        /// f_slow_flash_time is set. Traced from all-false: call 1 sets all four flags true, call 3
        /// clears slow, and call 9 sets slow true again. So slow is true for two calls out of every
        /// eight.
        /// </summary>
        public void update_tick()
        {

            if (f_fast_flash_time == false)
            {
                f_fast_flash_time = true;

                // This clears the slow flag on every rising edge of the fast flag, which is why a
                // slow pulse lasts only two calls before the next rising edge ends it.
                if (f_slow_flash_time == true)
                {
                    f_slow_flash_time = false;
                }
                if (f_flash_time == false)
                {
                    f_flash_time = true;

                    // Reached only when f_flash_time has just gone true, which happens once in
                    // every four calls.
                    if (f_slow_down_flag == false)
                    {
                        f_slow_down_flag = true;

                        // The slow flag was just cleared above, so this branch always takes the
                        // true path. The else is never reached from here.
                        if (f_slow_flash_time == false)
                        {
                            f_slow_flash_time = true;
                        }
                        else
                        {
                            f_slow_flash_time = false;
                        }
                    }
                    else
                    {
                        f_slow_down_flag = false;
                    }
                }
                else
                {
                    f_flash_time = false;
                }
            }
            else
            {
                f_fast_flash_time = false;
            }
        }

        /****************************************************************************/
        /**                                                                                                                                                                                                           **/
        /**          updates / renders the LEDS based on the current state of the panel_status structure              **/
        /**                                                                                                                                                                                                           **/
        /****************************************************************************/
        public bool update_leds()
        {
            // This is never set false, so every call returns true.
            bool r_val = true;

            // Thirteen LEDs take their flash value from the matching panel_status field. The
            // supply, fare and fare_fault LEDs, the zone arrays and buzzer are not written here.
            fire.set_flash_value(panel_protocol.Instance.panel_status.alarm_led);
            fault.set_flash_value(panel_protocol.Instance.panel_status.fault_led);

            disable.set_flash_value(panel_protocol.Instance.panel_status.disable_led);
            test.set_flash_value(panel_protocol.Instance.panel_status.test_led);
            system.set_flash_value(panel_protocol.Instance.panel_status.system_led);
            sounder.set_flash_value(panel_protocol.Instance.panel_status.sounder_led);
            psu.set_flash_value(panel_protocol.Instance.panel_status.psu_led);
            repeater.set_flash_value(panel_protocol.Instance.panel_status.repeater_led);
            aux.set_flash_value(panel_protocol.Instance.panel_status.aux_led);
            delay.set_flash_value(panel_protocol.Instance.panel_status.delay_led);
            bat.set_flash_value(panel_protocol.Instance.panel_status.battery_led);
            earth.set_flash_value(panel_protocol.Instance.panel_status.earth_led);
            access.set_flash_value(panel_protocol.Instance.panel_status.access_led);

            return r_val;
        }


        public string get_lcd_string()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(panel_protocol.Instance.panel_status.lcd_data.line1_data);
            sb.AppendLine(panel_protocol.Instance.panel_status.lcd_data.line2_data);
            sb.AppendLine(panel_protocol.Instance.panel_status.lcd_data.line3_data);
            sb.AppendLine(panel_protocol.Instance.panel_status.lcd_data.line4_data);

            return sb.ToString();
        }
        /****************************************************************************/
        /**                                                                        **/
        /**          updates / renders the LCD display                             **/
        /**                                                                        **/
        /****************************************************************************/
        public bool update_lcd(TextBox box_to_update)
        {
            bool r_val = true;

            // Text is replaced on the next line anyway; it is cleared first and then given the
            // full four-line string. The method always returns true.
            box_to_update.Clear();
            //update the contents of the LCD 4 lines
            box_to_update.Text = get_lcd_string();

            return r_val;
        }

        #region Fascia_LED_pos

        /// <summary>
        /// Set_LED_positions has to be called after changing this, because the setter only stores
        /// the value and moves no LED.
        /// </summary>
        public FASCIA_TYPES current_type
        {
            get
            {
                return _current_type;
            }
            set
            {
                _current_type = value;
            }
        }

        /// <summary>
        /// Lazily created, process-wide table of LED coordinates. There is one Point array per LED,
        /// each indexed by fascia type. The private constructor keeps Instance as the only way to
        /// get it.
        /// </summary>
        public sealed class Fascia_LED_pos
        {
            /// <summary>
            /// volatile makes a thread that skips the lock read the published reference, not a
            /// stale null, in the double-checked creation below.
            /// </summary>
            private static volatile Fascia_LED_pos instance;
            private static object syncRoot = new Object();

            private System.Drawing.Point[] _supply;
            public System.Drawing.Point[] supply
            {
                get
                {
                    return _supply;
                }
                set
                {
                    _supply = value;
                }
            }
            private System.Drawing.Point[] _fire;
            public System.Drawing.Point[] fire
            {
                get
                {
                    return _fire;
                }
                set
                {
                    _fire = value;
                }
            }
            private System.Drawing.Point[] _fault;
            public System.Drawing.Point[] fault
            {
                get
                {
                    return _fault;
                }
                set
                {
                    _fault = value;
                }
            }
            private System.Drawing.Point[] _disable;
            public System.Drawing.Point[] disable
            {
                get
                {
                    return _disable;
                }
                set
                {
                    _disable = value;
                }
            }
            private System.Drawing.Point[] _test;
            public System.Drawing.Point[] test
            {
                get
                {
                    return _test;
                }
                set
                {
                    _test = value;
                }
            }
            private System.Drawing.Point[] _sounder;
            public System.Drawing.Point[] sounder
            {
                get
                {
                    return _sounder;
                }
                set
                {
                    _sounder = value;
                }
            }
            private System.Drawing.Point[] _aux;
            public System.Drawing.Point[] aux
            {
                get
                {
                    return _aux;
                }
                set
                {
                    _aux = value;
                }
            }
            private System.Drawing.Point[] _psu;
            public System.Drawing.Point[] psu
            {
                get
                {
                    return _psu;
                }
                set
                {
                    _psu = value;
                }
            }
            private System.Drawing.Point[] _system;
            public System.Drawing.Point[] system
            {
                get
                {
                    return _system;
                }
                set
                {
                    _system = value;
                }
            }
            private System.Drawing.Point[] _delay;
            public System.Drawing.Point[] delay
            {
                get
                {
                    return _delay;
                }
                set
                {
                    _delay = value;
                }
            }
            private System.Drawing.Point[] _repeater;
            public System.Drawing.Point[] repeater
            {
                get
                {
                    return _repeater;
                }
                set
                {
                    _repeater = value;
                }
            }
            private System.Drawing.Point[] _bat;
            public System.Drawing.Point[] bat
            {
                get
                {
                    return _bat;
                }
                set
                {
                    _bat = value;
                }
            }
            private System.Drawing.Point[] _earth;
            public System.Drawing.Point[] earth
            {
                get
                {
                    return _earth;
                }
                set
                {
                    _earth = value;
                }
            }
            private System.Drawing.Point[] _fare_fault;
            public System.Drawing.Point[] fare_fault
            {
                get
                {
                    return _fare_fault;
                }
                set
                {
                    _fare_fault = value;
                }
            }
            private System.Drawing.Point[] _fare;
            public System.Drawing.Point[] fare
            {
                get
                {
                    return _fare;
                }
                set
                {
                    _fare = value;
                }
            }
            private System.Drawing.Point[] _access;
            public System.Drawing.Point[] access
            {
                get
                {
                    return _access;
                }
                set
                {
                    _access = value;
                }
            }
            private Fascia_LED_pos()
            {
                // Every array has exactly two points: element 0 for Eclipse and element 1 for LCD
                // repeater. Adding a fascia type needs a matching point added to each of these
                // sixteen arrays, or indexing with it throws IndexOutOfRangeException.
                supply = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 420, Y = 24 }, new Point() { X = 520, Y = 358 } };
                fire = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 420, Y = 60 }, new Point() { X = 520, Y = 400 } };
                fault = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 420, Y = 100 }, new Point() { X = 520, Y = 445 } };
                disable = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 420, Y = 140 }, new Point() { X = 700, Y = 358 } };
                test = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 420, Y = 175 }, new Point() { X = 700, Y = 400 } };
                sounder = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 420, Y = 215 }, new Point() { X = 0, Y = 0 } };
                aux = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 420, Y = 255 }, new Point() { X = 0, Y = 0 } };
                psu = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 420, Y = 290 }, new Point() { X = 0, Y = 0 } };
                system = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 420, Y = 330 }, new Point() { X = 700, Y = 445 } };
                access = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 420, Y = 365 }, new Point() { X = 0, Y = 0 } };
                delay = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 160, Y = 340 }, new Point() { X = 0, Y = 0 } };
                repeater = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 160, Y = 370 }, new Point() { X = 0, Y = 0 } };
                bat = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 20, Y = 340 }, new Point() { X = 0, Y = 0 } };
                earth = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 20, Y = 370 }, new Point() { X = 0, Y = 0 } };
                fare_fault = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 0, Y = 0 }, new Point() { X = 0, Y = 0 } };
                fare = new Point[(int)Mimic.FASCIA_TYPES.FASCIA_OUT_RANGE] { new Point() { X = 0, Y = 0 }, new Point() { X = 0, Y = 0 } };
            }
            public static Fascia_LED_pos Instance
            {
                get
                {
                    // The first test avoids taking the lock once the instance exists. The second
                    // test, inside the lock, stops two threads that both saw null from each
                    // building a separate table.
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new Fascia_LED_pos();
                        }
                    }
                    return instance;
                }
            }

        }
        #endregion
    }

}
