/*
 * Colours six parts of a surface: LOGO and Wheel through a new background brush, and MMO2, MMO4,
 * MMO6 and MMO8 through their Color property. Top_RGB sets all six at once from an 18-byte array
 * with three bytes per part. The per-channel properties store one byte and rebuild that part from
 * its three stored fields. The array and the fields are separate, so after Top_RGB a single
 * channel set rebuilds the part from fields that start at 0.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UILib
{
    public partial class NemesisLightTop : UserControl
    {
        /// <summary>
        /// Declared with Wheel before LOGO, but Top_RGB reads LOGO first; declaration order has no
        /// effect on the array layout.
        /// </summary>
        private byte WheelR;
        private byte WheelG;
        private byte WheelB;
        private byte LOGOR;
        private byte LOGOG;
        private byte LOGOB;
        private byte MMO2R;
        private byte MMO2G;
        private byte MMO2B;
        private byte MMO4R;
        private byte MMO4G;
        private byte MMO4B;
        private byte MMO8R;
        private byte MMO8G;
        private byte MMO8B;
        private byte MMO6R;
        private byte MMO6G;
        private byte MMO6B;

        /// <summary>
        /// Holds 18 zero bytes until Top_RGB is set, then refers to the caller's array.
        /// </summary>
        private byte[] TopRGB = new byte[18];

        public NemesisLightTop()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout: LOGO 0–2, Wheel 3–5, MMO2 6–8, MMO4 9–11, MMO6 12–14, MMO8 15–17. A shorter
        /// array throws after the earlier parts are painted.
        /// </summary>
        public byte[] Top_RGB
        {
            get => TopRGB;
            set
            {
                TopRGB = value;
                // A new SolidColorBrush is built on each set instead of changing the colour of the
                // existing one.
                LOGO.Background = new SolidColorBrush(Color.FromRgb(TopRGB[0], TopRGB[1], TopRGB[2]));
                Wheel.Background = new SolidColorBrush(Color.FromRgb(TopRGB[3], TopRGB[4], TopRGB[5]));
                MMO2.Color = Color.FromRgb(TopRGB[6], TopRGB[7], TopRGB[8]);
                MMO4.Color = Color.FromRgb(TopRGB[9], TopRGB[10], TopRGB[11]);
                MMO6.Color = Color.FromRgb(TopRGB[12], TopRGB[13], TopRGB[14]);
                MMO8.Color = Color.FromRgb(TopRGB[15], TopRGB[16], TopRGB[17]);
            }
        }

        /// <summary>
        /// Wheel's three channels keep the brush colour, so changing one channel keeps the other
        /// two that were last set.
        /// </summary>
        public byte WheelRed
        {
            get => WheelR;
            set
            {
                WheelR = value;
                Wheel.Background = new SolidColorBrush(Color.FromRgb(WheelR, WheelG, WheelB));
            }
        }

        public byte WheelGreen
        {
            get => WheelG;
            set
            {
                WheelG = value;
                Wheel.Background = new SolidColorBrush(Color.FromRgb(WheelR, WheelG, WheelB));
            }
        }

        public byte WheelBlue
        {
            get => WheelB;
            set
            {
                WheelB = value;
                Wheel.Background = new SolidColorBrush(Color.FromRgb(WheelR, WheelG, WheelB));
            }
        }

        /// <summary>
        /// Setting LOGO by channel leaves the first three bytes of Top_RGB unchanged.
        /// </summary>
        public byte LOGORed
        {
            get => LOGOR;
            set
            {
                LOGOR = value;
                LOGO.Background = new SolidColorBrush(Color.FromRgb(LOGOR, LOGOG, LOGOB));
            }
        }

        public byte LOGOGreen
        {
            get => LOGOG;
            set
            {
                LOGOG = value;
                LOGO.Background = new SolidColorBrush(Color.FromRgb(LOGOR, LOGOG, LOGOB));
            }
        }

        public byte LOGOBlue
        {
            get => LOGOB;
            set
            {
                LOGOB = value;
                LOGO.Background = new SolidColorBrush(Color.FromRgb(LOGOR, LOGOG, LOGOB));
            }
        }

        /// <summary>
        /// These fields belong to this control alone; they are separate from the MMO2 channels of
        /// NemesisLightSide.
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

        /// <summary>
        /// Declared before MMO6, yet MMO8 comes last in Top_RGB, at indexes 15 to 17.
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

        /// <summary>
        /// Repaints only MMO6 from its three stored channels.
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
    }
}
