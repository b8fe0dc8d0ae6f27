/*
 * Defines the numeric codes for every key event the configurator handles, plus a small holder for
 * one current code. The codes fall into fixed blocks: front-panel presses 0 to 9, then held
 * presses and extra events 10 to 27, then three mimic blocks of 22 codes each starting at 28, 50
 * and 72, and finally four network codes 94 to 97. Several names are aliases that share a value
 * with a numbered key, so stored or compared values carry only the number, not which name was
 * used.
 */
using System.Windows.Forms;

namespace conventional_Configurator
{
    public class Keys
    {
        /// <summary>
        /// Values are implicit except where pinned, so inserting or removing a name shifts every
        /// later code, including all the mimic and network ones. Because of the aliases, a switch
        /// cannot list both KEY_ONE and KEY_DISABLE as cases, and ToString on value 3 gives only
        /// one of the names sharing it.
        /// </summary>
        public enum Key_codes
        {
            // KEY PRESSS MUST MATCH THE MIMIC ONES
            KEY_RESOUND=0,
            KEY_SILENCE,
            KEY_RESET,
            KEY_ONE,
            /// <summary>
            /// KEY_DISABLE through KEY_ENTER rename keys 3 to 7 rather than adding codes.
            /// KEY_END_REAL_KEYS also equals 7, so SWITCH_ON follows as 8.
            /// </summary>
            KEY_DISABLE=KEY_ONE,
            KEY_TWO,
            KEY_TEST_MODE=KEY_TWO,
            KEY_THREE,
            KEY_MUTE_BUZZER=KEY_THREE,
            KEY_FOUR,
            KEY_LED_TEST=KEY_FOUR,
            KEY_FIVE,
            KEY_ENTER=KEY_FIVE,
            KEY_END_REAL_KEYS=KEY_FIVE,
            KEY_SWITCH_ON,
            KEY_SWITCH_OFF,
            /// <summary>
            /// KEY_DOWN_TABLE_OFFSET is 9 and KEY_UP_TABLE_OFFSET below is 10; both are aliases,
            /// not new codes.
            /// </summary>
            KEY_DOWN_TABLE_OFFSET=KEY_SWITCH_OFF,

            /// <summary>
            /// Pinned to 10, which matches counting on from SWITCH_OFF, so each held code is its
            /// plain key plus 10: RESOUND 0 gives 10 and FIVE 7 gives 17. The held block has no
            /// switch entries, so KEY_UNDEFINED lands on 18.
            /// </summary>
            KEY_RESOUND_HELD=10,
            KEY_UP_TABLE_OFFSET=KEY_RESOUND_HELD,
            KEY_SILENCE_HELD,
            KEY_RESET_HELD,
            KEY_ONE_HELD,
            KEY_DISABLE_HELD=KEY_ONE_HELD,
            KEY_TWO_HELD,
            KEY_TEST_MODE_HELD=KEY_TWO_HELD,
            KEY_THREE_HELD,
            KEY_MUTE_BUZZER_HELD=KEY_THREE_HELD,
            KEY_FOUR_HELD,
            KEY_LED_TEST_HELD=KEY_FOUR_HELD,
            KEY_FIVE_HELD,
            KEY_ENTER_HELD=KEY_FIVE_HELD,
            KEY_UNDEFINED,
            KEY_MENU_EXIT,
            KEY_UPDATE_DISPLAY,
            KEY_BEEP,
            KEY_UP,
            KEY_DOWN,
            KEY_UP_HELD,
            KEY_DOWN_HELD,
            KEY_EXTRA_4,
            KEY_EXTRA_5,

            /// <summary>
            /// Mimic level 1 repeats codes 0 to 21 (RESOUND through BEEP) shifted up by 28, so
            /// MIMIC_LEVEL_1_KEY_BEEP is 49. The UP, DOWN and EXTRA codes 22 to 27 have no mimic
            /// copy.
            /// </summary>
            MIMIC_LEVEL_1_KEY_RESOUND,
            MIMIC_LEVEL_1_KEY_FIRST_KEY=MIMIC_LEVEL_1_KEY_RESOUND,
            MIMIC_LEVEL_1_KEY_SILENCE,
            MIMIC_LEVEL_1_KEY_RESET,
            MIMIC_LEVEL_1_KEY_ONE,
            MIMIC_LEVEL_1_KEY_DISABLE=MIMIC_LEVEL_1_KEY_ONE,
            MIMIC_LEVEL_1_KEY_TWO,
            MIMIC_LEVEL_1_KEY_TEST_MODE=MIMIC_LEVEL_1_KEY_TWO,
            MIMIC_LEVEL_1_KEY_THREE,
            MIMIC_LEVEL_1_KEY_MUTE_BUZZER=MIMIC_LEVEL_1_KEY_THREE,
            MIMIC_LEVEL_1_KEY_FOUR,
            MIMIC_LEVEL_1_KEY_LED_TEST=MIMIC_LEVEL_1_KEY_FOUR,
            MIMIC_LEVEL_1_KEY_FIVE,
            MIMIC_LEVEL_1_KEY_ENTER=MIMIC_LEVEL_1_KEY_FIVE,
            MIMIC_LEVEL_1_KEY_END_REAL_KEYS=MIMIC_LEVEL_1_KEY_FIVE,
            MIMIC_LEVEL_1_KEY_SWITCH_ON,
            MIMIC_LEVEL_1_KEY_SWITCH_OFF,
            MIMIC_LEVEL_1_KEY_RESOUND_HELD,
            /// <summary>
            /// RESOUND_HELD+1 equals the next implicit value, so it leaves the sequence unchanged.
            /// </summary>
            MIMIC_LEVEL_1_KEY_SILENCE_HELD=MIMIC_LEVEL_1_KEY_RESOUND_HELD+1,
            MIMIC_LEVEL_1_KEY_RESET_HELD,
            MIMIC_LEVEL_1_KEY_ONE_HELD,
            MIMIC_LEVEL_1_KEY_DISABLE_HELD=MIMIC_LEVEL_1_KEY_ONE_HELD,
            MIMIC_LEVEL_1_KEY_TWO_HELD,
            MIMIC_LEVEL_1_KEY_TEST_MODE_HELD=MIMIC_LEVEL_1_KEY_TWO_HELD,
            MIMIC_LEVEL_1_KEY_THREE_HELD,
            MIMIC_LEVEL_1_KEY_MUTE_BUZZER_HELD=MIMIC_LEVEL_1_KEY_THREE_HELD,
            MIMIC_LEVEL_1_KEY_FOUR_HELD,
            MIMIC_LEVEL_1_KEY_LED_TEST_HELD=MIMIC_LEVEL_1_KEY_FOUR_HELD,
            MIMIC_LEVEL_1_KEY_FIVE_HELD,
            MIMIC_LEVEL_1_KEY_ENTER_HELD=MIMIC_LEVEL_1_KEY_FIVE_HELD,
            MIMIC_LEVEL_1_KEY_UNDEFINED,
            MIMIC_LEVEL_1_KEY_MENU_EXIT,
            MIMIC_LEVEL_1_KEY_UPDATE_DISPLAY,
            MIMIC_LEVEL_1_KEY_BEEP,

            /// <summary>
            /// Level 2 uses the same 22-code layout starting at 50, so a level 2 code is its level
            /// 1 code plus 22; for example, RESET 30 becomes 52.
            /// </summary>
            MIMIC_LEVEL_2_KEY_RESOUND,
            MIMIC_LEVEL_2_KEY_FIRST_KEY=MIMIC_LEVEL_2_KEY_RESOUND,
            MIMIC_LEVEL_2_KEY_SILENCE,
            MIMIC_LEVEL_2_KEY_RESET,
            MIMIC_LEVEL_2_KEY_ONE,
            MIMIC_LEVEL_2_KEY_DISABLE=MIMIC_LEVEL_2_KEY_ONE,
            MIMIC_LEVEL_2_KEY_TWO,
            MIMIC_LEVEL_2_KEY_TEST_MODE=MIMIC_LEVEL_2_KEY_TWO,
            MIMIC_LEVEL_2_KEY_THREE,
            MIMIC_LEVEL_2_KEY_MUTE_BUZZER=MIMIC_LEVEL_2_KEY_THREE,
            MIMIC_LEVEL_2_KEY_FOUR,
            MIMIC_LEVEL_2_KEY_LED_TEST=MIMIC_LEVEL_2_KEY_FOUR,
            MIMIC_LEVEL_2_KEY_FIVE,
            MIMIC_LEVEL_2_KEY_ENTER=MIMIC_LEVEL_2_KEY_FIVE,
            MIMIC_LEVEL_2_KEY_END_REAL_KEYS=MIMIC_LEVEL_2_KEY_FIVE,
            MIMIC_LEVEL_2_KEY_SWITCH_ON,
            MIMIC_LEVEL_2_KEY_SWITCH_OFF,
            MIMIC_LEVEL_2_KEY_RESOUND_HELD,
            MIMIC_LEVEL_2_KEY_SILENCE_HELD=MIMIC_LEVEL_2_KEY_RESOUND_HELD+1,
            MIMIC_LEVEL_2_KEY_RESET_HELD,
            MIMIC_LEVEL_2_KEY_ONE_HELD,
            MIMIC_LEVEL_2_KEY_DISABLE_HELD=MIMIC_LEVEL_2_KEY_ONE_HELD,
            MIMIC_LEVEL_2_KEY_TWO_HELD,
            MIMIC_LEVEL_2_KEY_TEST_MODE_HELD=MIMIC_LEVEL_2_KEY_TWO_HELD,
            MIMIC_LEVEL_2_KEY_THREE_HELD,
            MIMIC_LEVEL_2_KEY_MUTE_BUZZER_HELD=MIMIC_LEVEL_2_KEY_THREE_HELD,
            MIMIC_LEVEL_2_KEY_FOUR_HELD,
            MIMIC_LEVEL_2_KEY_LED_TEST_HELD=MIMIC_LEVEL_2_KEY_FOUR_HELD,
            MIMIC_LEVEL_2_KEY_FIVE_HELD,
            MIMIC_LEVEL_2_KEY_ENTER_HELD=MIMIC_LEVEL_2_KEY_FIVE_HELD,
            MIMIC_LEVEL_2_KEY_UNDEFINED,
            MIMIC_LEVEL_2_KEY_MENU_EXIT,
            MIMIC_LEVEL_2_KEY_UPDATE_DISPLAY,
            MIMIC_LEVEL_2_KEY_BEEP,

            /// <summary>
            /// Level 3 starts at 72, another 22 on, and ends with BEEP at 93.
            /// </summary>
            MIMIC_LEVEL_3_KEY_RESOUND,
            MIMIC_LEVEL_3_KEY_FIRST_KEY=MIMIC_LEVEL_3_KEY_RESOUND,
            MIMIC_LEVEL_3_KEY_SILENCE,
            MIMIC_LEVEL_3_KEY_RESET,
            MIMIC_LEVEL_3_KEY_ONE,
            MIMIC_LEVEL_3_KEY_DISABLE=MIMIC_LEVEL_3_KEY_ONE,
            MIMIC_LEVEL_3_KEY_TWO,
            MIMIC_LEVEL_3_KEY_TEST_MODE=MIMIC_LEVEL_3_KEY_TWO,
            MIMIC_LEVEL_3_KEY_THREE,
            MIMIC_LEVEL_3_KEY_MUTE_BUZZER=MIMIC_LEVEL_3_KEY_THREE,
            MIMIC_LEVEL_3_KEY_FOUR,
            MIMIC_LEVEL_3_KEY_LED_TEST=MIMIC_LEVEL_3_KEY_FOUR,
            MIMIC_LEVEL_3_KEY_FIVE,
            MIMIC_LEVEL_3_KEY_ENTER=MIMIC_LEVEL_3_KEY_FIVE,
            MIMIC_LEVEL_3_KEY_END_REAL_KEYS=MIMIC_LEVEL_3_KEY_FIVE,
            MIMIC_LEVEL_3_KEY_SWITCH_ON,
            MIMIC_LEVEL_3_KEY_SWITCH_OFF,
            MIMIC_LEVEL_3_KEY_RESOUND_HELD,
            MIMIC_LEVEL_3_KEY_SILENCE_HELD=MIMIC_LEVEL_3_KEY_RESOUND_HELD+1,
            MIMIC_LEVEL_3_KEY_RESET_HELD,
            MIMIC_LEVEL_3_KEY_ONE_HELD,
            MIMIC_LEVEL_3_KEY_DISABLE_HELD=MIMIC_LEVEL_3_KEY_ONE_HELD,
            MIMIC_LEVEL_3_KEY_TWO_HELD,
            MIMIC_LEVEL_3_KEY_TEST_MODE_HELD=MIMIC_LEVEL_3_KEY_TWO_HELD,
            MIMIC_LEVEL_3_KEY_THREE_HELD,
            MIMIC_LEVEL_3_KEY_MUTE_BUZZER_HELD=MIMIC_LEVEL_3_KEY_THREE_HELD,
            MIMIC_LEVEL_3_KEY_FOUR_HELD,
            MIMIC_LEVEL_3_KEY_LED_TEST_HELD=MIMIC_LEVEL_3_KEY_FOUR_HELD,
            MIMIC_LEVEL_3_KEY_FIVE_HELD,
            MIMIC_LEVEL_3_KEY_ENTER_HELD=MIMIC_LEVEL_3_KEY_FIVE_HELD,
            MIMIC_LEVEL_3_KEY_UNDEFINED,
            MIMIC_LEVEL_3_KEY_MENU_EXIT,
            MIMIC_LEVEL_3_KEY_UPDATE_DISPLAY,
            MIMIC_LEVEL_3_KEY_BEEP,

            /// <summary>
            /// Network codes follow the last mimic block as 94 to 97.
            /// </summary>
            KEY_RESOUND_NETWORK,
            KEY_SILENCE_NETWORK,
            KEY_RESET_NETWORK,
            KEY_MUTE_NETWORK,
        };

        /// <summary>
        /// The property adds no checks, so any integer cast to Key_codes is kept, including values
        /// outside the named range.
        /// </summary>
        Key_codes f_curr_key;
        public Key_codes curr_key
        {
            get { return f_curr_key; }
            set { f_curr_key = value; }
        }

        public Keys()
        {
            // Set explicitly because the enum default of 0 would otherwise read as KEY_RESOUND.
            curr_key = Key_codes.KEY_UNDEFINED;
        }

        public Keys(Key_codes key_to_add)
        {
            curr_key = key_to_add;
        }
    }
}
