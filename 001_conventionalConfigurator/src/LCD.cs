/*
 * Holds the text of a four-line display, each line starting as 40 spaces, plus a screen position;
 * the parameterless constructor leaves point at (0,0).
 */
using System;
using System.Drawing;

namespace conventional_Configurator
{
    public class LCD
    {

        public String line1_data;
        public String line2_data;
        public String line3_data;
        public String line4_data;


        public Point point;


        public LCD()
        {
            setup_all_lines();
        }

        private void setup_all_lines()
        {
            line1_data = new String(' ', 40);
            line2_data = new String(' ', 40);
            line3_data = new String(' ', 40);
            line4_data = new String(' ', 40);
        }


        public LCD(int x_pos, int y_pos)
        {
            setup_all_lines();
            point = new Point(x_pos, y_pos);
        }

    }
}
