using System;
using System.IO;
using System.Reflection;

namespace Main
{
    /// <summary>
    /// The current profile, the product's names and folders, and the byte offsets inside one
    /// profile of ProfileLength bytes, the layout of Resources.ProfileDefault.
    /// </summary>
    static class Define
    {
        public static byte Profile = 0;

        public static readonly string Company = HID.Language.Company;
        public static readonly string Product = HID.Language.Product;
        public static readonly string SoftWareVer = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);

        public static readonly string MYPROFILES = UserFolder("MyProfiles");
        public static readonly string MYCUSTOM = UserFolder("MyCustom");
        public static readonly string MYFAVORITES = UserFolder("MyFavorites");

        /// <summary>
        /// Seconds between two scans for the device.
        /// </summary>
        public const int TM_DF_Systick = 1;

        public const int ProfileLength = 0x80;
        public const int DPILEVEL = 0x00;
        public const int DPI1 = 0x01;
        public const int DPI2 = DPI1 + 2;
        public const int DPI3 = DPI1 + 4;
        public const int DPI4 = DPI1 + 6;
        public const int DPI_SNIPER_X = 0x09;
        public const int DPI_SNIPER_Y = 0x0A;
        public const int POLLING = 0x0B;
        public const int RF_POLLING = 0x0C;
        public const int AngleSnap = 0x0D;
        public const int LiftOff_Det = 0x0E;
        public const int LOGOLED = 0x10;
        public const int LED_BRIGHT = LOGOLED;
        public const int LED_LOGO_R = 0x11;
        public const int LED_LOGO_G = 0x12;
        public const int LED_LOGO_B = 0x13;
        public const int LED_SPEED = 0x14;
        public const int LED_RAINBOWSTEP = 0x15;
        public const int LED_TM_HOH = 0x16;
        public const int LED_TM_HOL = 0x17;
        public const int LED_TM_STEP = 0x18;
        /// <summary>
        /// 14 button slots of 6 bytes each.
        /// </summary>
        public const int LBTNFUNC = 0x20;

        private static string UserFolder(string name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Company, Product, name) + Path.DirectorySeparatorChar;
        }
    }
}
