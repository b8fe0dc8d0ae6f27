/*
 * Draws a small indicator control that blinks in time with a timer, picking its picture from a
 * shared image list by colour and flash state. A 130 ms System.Timers.Timer runs update_tick off
 * the UI thread, and each tick advances three phase flags at different rates. check_do_refresh
 * then moves onto the control's thread and repaints only when the flag followed by the current
 * flash state has changed. OnPaint asks get_image for either the lit colour or the matching black
 * image and stretches it over the client area. Every LED reads one LED_images list, built on first
 * use from the files in images/LEDS beside the executable.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;

namespace conventional_Configurator
{
    /// <summary>
    /// LED COMPONENT - shows the different colours and flashes rates etc
    /// </summary>
    public class LED : UserControl
    {
        /// <summary>
        /// Each value is cast to an index into the LED_images list, so this order must match the
        /// sorted file order. LED_BLACK is 3 and LED_BLACK_SQ_VERTICAL is 4; these are the two
        /// unlit images that get_image falls back to.
        /// </summary>
        public enum LED_COLOURS { LED_BLUE, LED_GREEN, LED_GREEN_SQ_VERTICAL, LED_BLACK, LED_BLACK_SQ_VERTICAL, LED_RED_SQ_VERTICAL, LED_YELLOW_SQ_VERTICAL, LED_RED, LED_YELLOW };

        /// <summary>
        /// One process-wide holder, so all LEDs share a single ImageList instead of each control
        /// reading the image files.
        /// </summary>
        public sealed class LED_images
        {
            private static readonly object syncRoot = new Object();
            /// <summary>
            /// Together with the second null check inside the lock, volatile lets later reads skip
            /// locking, while two threads racing on first use still build only one instance.
            /// </summary>
            private static volatile LED_images instance;
            public ImageList LED_ImageList;

            public static LED_images Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new LED_images();
                        }
                    }
                    return instance;
                }
            }

            private LED_images()
            {
                LED_ImageList = new ImageList();
                // 30x15 matches the horizontal LED size; images of other sizes are scaled to this,
                // and OnPaint draws them back at the LED's own size.
                LED_ImageList.ImageSize = new Size(30, 15);
                LED_ImageList.TransparentColor = ColorTranslator.FromHtml("#00FFFFFF");
                LoadImages(LED_ImageList);
            }

            /// <summary>
            /// Images are added in file name order, and their position is what the LED_COLOURS
            /// casts index. Files that fail to load are skipped, which shifts every later index.
            /// </summary>
            private static void LoadImages(ImageList imageList)
            {
                //construct image load pathname
                string path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                path = System.IO.Path.Combine(path, "images", "LEDS");
                // GetFiles sits outside the try, so a missing images folder throws out of the
                // constructor on first access to Instance instead of yielding an empty list.
                string[] pathnames = System.IO.Directory.GetFiles(path);
                // GetFiles gives no order guarantee; sorting ordinally makes each image's index
                // depend only on its file name.
                Array.Sort(pathnames, StringComparer.Ordinal);
                foreach (string pathname in pathnames)
                {
                    try
                    {
                        Image newImage = Image.FromFile(pathname);
                        imageList.Images.Add(newImage, ColorTranslator.FromHtml("#00FFFFFF"));
                    }
                    catch
                    {
                    }
                }
            }

        }
        /// <summary>
        /// FLASH_OFF and FLASH_STEADY ignore the phase flags, while FAST, SLOW and SLOWER each
        /// follow one flag from update_tick.
        /// </summary>
        public enum FLASH_STATES { FLASH_OFF, FLASH_STEADY, FLASH_SLOW, FLASH_FAST, FLASH_SLOWER };

        /// <summary>
        /// Phase flags are written by update_tick on the timer thread and read by get_image while
        /// painting.
        /// </summary>
        bool f_fast_flash_time;
        bool f_slow_flash_time;
        bool f_flash_time;
        bool f_slow_down_flag;

        /// <summary>
        /// These hold the last phase values seen by check_do_refresh, so it can tell which flag
        /// changed since the previous tick.
        /// </summary>
        bool l_f_fast_flash_time;
        bool l_f_slow_flash_time;
        bool l_f_flash_time;

        System.Timers.Timer flash_timer;

        FLASH_STATES f_flash;
        public FLASH_STATES flash
        {
            get { return f_flash; }
            set { f_flash = value; }
        }

        LED_COLOURS f_colour;
        public LED_COLOURS colour
        {
            get { return f_colour; }
            set { f_colour = value; }
        }

        System.Drawing.Point f_point;
        public System.Drawing.Point point
        {
            get { return f_point; }
            set { f_point = value; }
        }

        public LED()
        {
            this.flash = FLASH_STATES.FLASH_FAST;
            this.colour = LED_COLOURS.LED_GREEN;
            this.point = new System.Drawing.Point(10, 20);

            base.Size = new Size(30, 15);

            setup_common();
        }

        void setup_common()
        {
            // 130 ms is the fast flash's half-period, and the slower rates count ticks, so
            // changing this interval scales every flash rate.
            flash_timer = new System.Timers.Timer(130);
            flash_timer.Elapsed += new System.Timers.ElapsedEventHandler(update_tick);

            // The timer starts at construction, so each LED ticks whether or not it has been shown
            // yet.
            flash_timer.Enabled = true;

        }


        public LED(int x_pos, int y_pos, LED_COLOURS colour_value, FLASH_STATES flash_value)
        {
            this.flash = flash_value;
            this.Location = new System.Drawing.Point(x_pos, y_pos);
            this.colour = colour_value;

            setup_common();
            // Vertical colours get a 12x30 control and the rest 30x15. All list images are 30x15,
            // so vertical LEDs are drawn stretched.
            if ((this.colour == LED_COLOURS.LED_BLACK_SQ_VERTICAL) ||
                (this.colour == LED_COLOURS.LED_GREEN_SQ_VERTICAL) ||
                (this.colour == LED_COLOURS.LED_RED_SQ_VERTICAL) ||
                (this.colour == LED_COLOURS.LED_YELLOW_SQ_VERTICAL)
                )
            {
                this.Size = new Size(12, 30);
            }
            else
            {
                this.Size = new Size(30, 15);
            }
        }

        /// <summary>
        /// Runs on a pool thread every 130 ms. fast toggles every tick, and flash toggles on each
        /// tick where fast turns true. Tracing from all false, slow_down turns true on ticks 1 and
        /// 9 and false on tick 5. slow is set on tick 1, cleared on tick 3 and set again on tick 9,
        /// so it is lit 2 ticks in 8 (260 ms per 1040 ms).
        /// </summary>
        public void update_tick(Object source, ElapsedEventArgs e)
        {
            if (!f_fast_flash_time)
            {
                f_fast_flash_time = true;

                // Clearing on every rising edge of fast is what limits slow to one 260 ms pulse.
                if (f_slow_flash_time)
                {
                    f_slow_flash_time = false;
                }

                if (!f_flash_time)
                {
                    f_flash_time = true;

                    if (!f_slow_down_flag)
                    {
                        f_slow_down_flag = true;

                        if (!f_slow_flash_time)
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
            check_do_refresh();

        }

        delegate void set_flash_valueCallback(FLASH_STATES value);

        /// <summary>
        /// Marshals to the control's thread with a blocking Invoke and repaints only when the state
        /// changes. For FLASH_STEADY this is the only refresh, since the timer path never refreshes
        /// that state.
        /// </summary>
        public void set_flash_value(FLASH_STATES value)
        {
            if (this.InvokeRequired)
            {
                set_flash_valueCallback d = new set_flash_valueCallback(this.set_flash_value);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                if (value != flash)
                {
                    flash = value;
                    this.Refresh();
                }
            }
        }

        delegate void check_do_refreshCallback();

        /// <summary>
        /// Each branch records the new flag value whether or not it repaints, so later switching
        /// flash state does not react to a stale change. At most one Refresh runs per tick, even if
        /// several flags moved together.
        /// </summary>
        void check_do_refresh()
        {
            if (this.InvokeRequired)
            {
                check_do_refreshCallback d = new check_do_refreshCallback(this.check_do_refresh);
                this.Invoke(d, new object[] {  });
            }
            else
            {
                bool do_refresh = false;

                if (f_fast_flash_time != l_f_fast_flash_time)
                {
                    l_f_fast_flash_time = f_fast_flash_time;
                    if (flash == FLASH_STATES.FLASH_FAST)
                        do_refresh = true;
                }

                if (f_flash_time != l_f_flash_time)
                {
                    l_f_flash_time = f_flash_time;
                    if (flash == FLASH_STATES.FLASH_SLOW)
                        do_refresh = true;
                }

                if (f_slow_flash_time != l_f_slow_flash_time)
                {
                    l_f_slow_flash_time = f_slow_flash_time;
                    if (flash == FLASH_STATES.FLASH_SLOWER)
                        do_refresh = true;

                    // An off LED repaints on each change of slow, twice every 8 ticks, although
                    // its image stays the same.
                    if (flash == FLASH_STATES.FLASH_OFF)
                        do_refresh = true;

                }

                if (do_refresh)
                {
                    this.Refresh();
                }
            }
        }

        public Image get_image()
        {

            // Starts as the unlit horizontal image, which FLASH_OFF and any flash state in its
            // dark phase keep.
            LED_COLOURS reqd_colour = LED_COLOURS.LED_BLACK;

            if ((this.colour == LED_COLOURS.LED_BLACK_SQ_VERTICAL) ||
                    (this.colour == LED_COLOURS.LED_GREEN_SQ_VERTICAL) ||
                    (this.colour == LED_COLOURS.LED_RED_SQ_VERTICAL) ||
                    (this.colour == LED_COLOURS.LED_YELLOW_SQ_VERTICAL)
                    )
            {
                // Vertical LEDs fall back to the vertical black image instead.
                reqd_colour = LED_COLOURS.LED_BLACK_SQ_VERTICAL;
            }

            switch (this.flash)
            {
                case FLASH_STATES.FLASH_OFF:
                    break;
                case FLASH_STATES.FLASH_STEADY:
                    reqd_colour = this.colour;
                    break;
                case FLASH_STATES.FLASH_SLOWER:
                    if (this.f_slow_flash_time)
                    {
                        reqd_colour = this.colour;
                    }
                    break;
                case FLASH_STATES.FLASH_FAST:
                    if (this.f_fast_flash_time)
                    {
                        reqd_colour = this.colour;
                    }
                    break;
                case FLASH_STATES.FLASH_SLOW:
                    if (this.f_flash_time)
                    {
                        reqd_colour = this.colour;
                    }
                    break;
            }

            // The enum value is the list index, so LED_RED (7) picks the eighth image. If fewer
            // images loaded, this indexer throws.
            return LED_images.Instance.LED_ImageList.Images[(int)reqd_colour];
        }

        protected override void OnPaint(PaintEventArgs e)
         {
            if (this.Visible == true)
             {
                Graphics g = e.Graphics;
                g.DrawImage(this.get_image(), this.ClientRectangle);
            }
        }

    }
}
