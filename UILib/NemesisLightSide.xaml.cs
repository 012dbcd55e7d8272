/*
 * Colours eight elements, MMO1 to MMO8, each from a red, green and blue byte. The colours can be
 * set in one go through MMO_COLOR, a flat array with three bytes per element, or one channel at a
 * time through the per-channel properties. A channel setter stores its byte and rebuilds that
 * element's colour from the three stored channel fields. The two paths share no state: MMO_COLOR
 * does not update the channel fields, so after an array set, changing one channel rebuilds the
 * element from the fields and drops the array's other two channels. The channel fields start at 0.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UILib
{
    public partial class NemesisLightSide : UserControl
    {
        /// <summary>
        /// One red, green and blue triple per element. Because all start at 0, setting only MMO1Red
        /// to 200 shows (200, 0, 0) until green and blue are set.
        /// </summary>
        private byte MMO1R;
        private byte MMO1G;
        private byte MMO1B;
        private byte MMO2R;
        private byte MMO2G;
        private byte MMO2B;
        private byte MMO3R;
        private byte MMO3G;
        private byte MMO3B;
        private byte MMO4R;
        private byte MMO4G;
        private byte MMO4B;
        private byte MMO5R;
        private byte MMO5G;
        private byte MMO5B;
        private byte MMO6R;
        private byte MMO6G;
        private byte MMO6B;
        private byte MMO7R;
        private byte MMO7G;
        private byte MMO7B;
        private byte MMO8R;
        private byte MMO8G;
        private byte MMO8B;

        /// <summary>
        /// Holds 24 zero bytes until MMO_COLOR is set. After that it refers to the caller's array,
        /// so later changes made to that array are not redrawn until the property is set again.
        /// </summary>
        private byte[] MMOCOLOR = new byte[24];

        public NemesisLightSide()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Element n reads bytes 3(n−1) to 3(n−1)+2 as red, green and blue, so MMO4 uses indexes 9,
        /// 10 and 11. An array shorter than 24 bytes throws partway through, after the earlier
        /// elements are already recoloured. Bytes past index 23 are ignored.
        /// </summary>
        public byte[] MMO_COLOR
        {
            get => MMOCOLOR;
            set
            {
                MMOCOLOR = value;
                // Color.FromRgb gives a fully opaque colour, so no alpha byte is read from the
                // array.
                MMO1.Color = Color.FromRgb(MMOCOLOR[0], MMOCOLOR[1], MMOCOLOR[2]);
                MMO2.Color = Color.FromRgb(MMOCOLOR[3], MMOCOLOR[4], MMOCOLOR[5]);
                MMO3.Color = Color.FromRgb(MMOCOLOR[6], MMOCOLOR[7], MMOCOLOR[8]);
                MMO4.Color = Color.FromRgb(MMOCOLOR[9], MMOCOLOR[10], MMOCOLOR[11]);
                MMO5.Color = Color.FromRgb(MMOCOLOR[12], MMOCOLOR[13], MMOCOLOR[14]);
                MMO6.Color = Color.FromRgb(MMOCOLOR[15], MMOCOLOR[16], MMOCOLOR[17]);
                MMO7.Color = Color.FromRgb(MMOCOLOR[18], MMOCOLOR[19], MMOCOLOR[20]);
                MMO8.Color = Color.FromRgb(MMOCOLOR[21], MMOCOLOR[22], MMOCOLOR[23]);
            }
        }

        /// <summary>
        /// Each channel setter repaints at once, so setting red, green and blue in turn shows two
        /// passing colours first, for example (255,0,0), then (255,128,0), then (255,128,64).
        /// </summary>
        public byte MMO1Red
        {
            get => MMO1R;
            set
            {
                // The field is written before the colour is rebuilt, so the new byte is part of
                // the colour that gets drawn.
                MMO1R = value;
                MMO1.Color = Color.FromRgb(MMO1R, MMO1G, MMO1B);
            }
        }

        public byte MMO1Green
        {
            get => MMO1G;
            set
            {
                MMO1G = value;
                MMO1.Color = Color.FromRgb(MMO1R, MMO1G, MMO1B);
            }
        }

        public byte MMO1Blue
        {
            get => MMO1B;
            set
            {
                MMO1B = value;
                MMO1.Color = Color.FromRgb(MMO1R, MMO1G, MMO1B);
            }
        }

        /// <summary>
        /// The getter returns the channel field, not byte 3 of MMO_COLOR, so after an array set it
        /// can differ from what is on screen.
        /// </summary>
        public byte MMO2Red
        {
            get => MMO2R;
            set
            {
                MMO2R = value;
                MMO2.Color = Color.FromRgb(MMO2R, MMO2G, MMO2B);
            }
        }

        public byte MMO2Green
        {
            get => MMO2G;
            set
            {
                MMO2G = value;
                MMO2.Color = Color.FromRgb(MMO2R, MMO2G, MMO2B);
            }
        }

        public byte MMO2Blue
        {
            get => MMO2B;
            set
            {
                MMO2B = value;
                MMO2.Color = Color.FromRgb(MMO2R, MMO2G, MMO2B);
            }
        }

        public byte MMO3Red
        {
            get => MMO3R;
            set
            {
                MMO3R = value;
                MMO3.Color = Color.FromRgb(MMO3R, MMO3G, MMO3B);
            }
        }

        public byte MMO3Green
        {
            get => MMO3G;
            set
            {
                MMO3G = value;
                MMO3.Color = Color.FromRgb(MMO3R, MMO3G, MMO3B);
            }
        }

        public byte MMO3Blue
        {
            get => MMO3B;
            set
            {
                MMO3B = value;
                MMO3.Color = Color.FromRgb(MMO3R, MMO3G, MMO3B);
            }
        }

        /// <summary>
        /// The byte type keeps each channel between 0 and 255, so the setters need no range check.
        /// </summary>
        public byte MMO4Red
        {
            get => MMO4R;
            set
            {
                MMO4R = value;
                MMO4.Color = Color.FromRgb(MMO4R, MMO4G, MMO4B);
            }
        }

        public byte MMO4Green
        {
            get => MMO4G;
            set
            {
                MMO4G = value;
                MMO4.Color = Color.FromRgb(MMO4R, MMO4G, MMO4B);
            }
        }

        public byte MMO4Blue
        {
            get => MMO4B;
            set
            {
                MMO4B = value;
                MMO4.Color = Color.FromRgb(MMO4R, MMO4G, MMO4B);
            }
        }

        public byte MMO5Red
        {
            get => MMO5R;
            set
            {
                MMO5R = value;
                MMO5.Color = Color.FromRgb(MMO5R, MMO5G, MMO5B);
            }
        }

        public byte MMO5Green
        {
            get => MMO5G;
            set
            {
                MMO5G = value;
                MMO5.Color = Color.FromRgb(MMO5R, MMO5G, MMO5B);
            }
        }

        public byte MMO5Blue
        {
            get => MMO5B;
            set
            {
                MMO5B = value;
                MMO5.Color = Color.FromRgb(MMO5R, MMO5G, MMO5B);
            }
        }

        /// <summary>
        /// Each element has its own triple, so a change to MMO6 leaves the other seven elements as
        /// they are.
        /// </summary>
        public byte MMO6Red
        {
            get => MMO6R;
            set
            {
                MMO6R = value;
                MMO6.Color = Color.FromRgb(MMO6R, MMO6G, MMO6B);
            }
        }

        public byte MMO6Green
        {
            get => MMO6G;
            set
            {
                MMO6G = value;
                MMO6.Color = Color.FromRgb(MMO6R, MMO6G, MMO6B);
            }
        }

        public byte MMO6Blue
        {
            get => MMO6B;
            set
            {
                MMO6B = value;
                MMO6.Color = Color.FromRgb(MMO6R, MMO6G, MMO6B);
            }
        }

        public byte MMO7Red
        {
            get => MMO7R;
            set
            {
                MMO7R = value;
                MMO7.Color = Color.FromRgb(MMO7R, MMO7G, MMO7B);
            }
        }

        public byte MMO7Green
        {
            get => MMO7G;
            set
            {
                MMO7G = value;
                MMO7.Color = Color.FromRgb(MMO7R, MMO7G, MMO7B);
            }
        }

        public byte MMO7Blue
        {
            get => MMO7B;
            set
            {
                MMO7B = value;
                MMO7.Color = Color.FromRgb(MMO7R, MMO7G, MMO7B);
            }
        }

        /// <summary>
        /// MMO8 matches the last three bytes of the array layout, indexes 21 to 23, but is kept
        /// separately from them.
        /// </summary>
        public byte MMO8Red
        {
            get => MMO8R;
            set
            {
                MMO8R = value;
                MMO8.Color = Color.FromRgb(MMO8R, MMO8G, MMO8B);
            }
        }

        public byte MMO8Green
        {
            get => MMO8G;
            set
            {
                MMO8G = value;
                MMO8.Color = Color.FromRgb(MMO8R, MMO8G, MMO8B);
            }
        }

        public byte MMO8Blue
        {
            get => MMO8B;
            set
            {
                MMO8B = value;
                MMO8.Color = Color.FromRgb(MMO8R, MMO8G, MMO8B);
            }
        }
    }
}
