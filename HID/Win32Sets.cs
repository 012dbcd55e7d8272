namespace HID
{
    public static class Win32Sets
    {
        public const int SPI_SETMOUSE = 0x0004;
        public const int SPI_SETMOUSESPEED = 0x0071;
        public const int SPI_GETMOUSESPEED = 0x0070;
        public const int SPIF_SENDCHANGE = 0x0002;
        public const int WM_WINDOWPOSCHANGING = 0x46;
        public const int WM_ACTIVATEAPP = 28;
        public const int WM_USERCHANGED = 84;
        public const int WH_HARDWARE = 8;
        /// <summary>
        /// These wParam values come with WM_DEVICECHANGE: arrival is 0x8000 and removal complete is
        /// 0x8004, the same as the DBT_ constants below.
        /// </summary>
        public const int WM_DEVICECHANGE = 0x0219;       // device change event   
        public const int DEVICE_ARRIVAL = 0x8000;       // wparam   
        public const int DEVICE_REMOVECOMPLETE = 0x8004;       // wparam   
        public const int DIGCF_PRESENT = 0x00000002;
        public const int DIGCF_DEVICEINTERFACE = 0x00000010;
        public const int DEVTYP_DEVICEINTERFACE = 5; // device interface class   
        public const int DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;    // the window handle of your client   

        //Generic read/write access
        public const uint GENERIC_READ = 0x80000000;
        public const uint GENERIC_WRITE = 0x40000000;

        //File share read/write flags
        public const uint FILE_SHARE_WRITE = 2;
        public const uint FILE_SHARE_READ = 1;

        //This is for I/O overlapped
        public const uint FILE_FLAG_OVERLAPPED = 0x40000000;

        //File create flags for opening an existing entity
        public const uint OPEN_EXISTING = 3;

        // Wait until data comes in, return value is number of bytes received
        public const uint INFINITE = 0xFFFFFFFF;

        //General flags
        public const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        public const int DBT_DEVTYP_HANDLE = 6;
        public const int BROADCAST_QUERY_DENY = 0x424D5144;

        // Device events
        public const int DBT_DEVICEARRIVAL = 0x8000;  // System detected a new device        
        public const int DBT_DEVICEQUERYREMOVE = 0x8001;   // Wan to remove, 
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;   // Device is gone 

        public const int DBT_DEVTYP_VOLUME = 0x00000002; //logical volume   

        public const int WS_CLIPCHILDREN = 33554432;

        /// <summary>
        /// WM_INPUT; the message carries a raw input handle that is read with RID_INPUT.
        /// </summary>
        public const int WM_INPUT = 255;
        /// <summary>
        /// Lets a window receive raw input even when it is not in the foreground.
        /// </summary>
        public const int RIDEV_INPUTSINK = 256;

        /// <summary>
        /// RID_INPUT (0x10000003) asks GetRawInputData for the whole RAWINPUT block.
        /// </summary>
        public const int RID_INPUT = 268435459;

        /// <summary>
        /// These are RAWMOUSE button flag bits, not window messages, so they can be combined.
        /// WM_MouseX2Up and WM_MOUSEMOVE are both 0x200.
        /// </summary>
        public const int WM_MouseLeftDown = 1;
        public const int WM_MouseLeftUp = 2;
        public const int WM_MouseRightDown = 4;
        public const int WM_MouseRightUp = 8;
        public const int WM_MouseWheelDown = 16;
        public const int WM_MouseWheelUp = 32;
        public const int WM_MouseX1Down = 0x40;
        public const int WM_MouseX1Up = 0x80;
        public const int WM_MouseX2Down = 0x100;
        public const int WM_MouseX2Up = 0x200;
        public const int WM_MOUSEMOVE = 0x0200;

        //GetDCEx 点阵属性常量
        public const int DCX_WINDOW = 0x00000001;
        public const int DCX_CACHE = 0x00000002;
        public const int DCX_PARENTCLIP = 0x00000020;
        public const int DCX_CLIPSIBLINGS = 0x00000010;
        public const int DCX_CLIPCHILDREN = 0x00000008;
        public const int DCX_NORESETATTRS = 0x00000004;
        public const int DCX_LOCKWINDOWUPDATE = 0x00000400;
        public const int DCX_EXCLUDERGN = 0x00000040;
        public const int DCX_INTERSECTRGN = 0x00000080;
        public const int DCX_INTERSECTUPDATE = 0x00000200;
        public const int DCX_VALIDATE = 0x00200000;

        //分层窗口
        public const uint WS_EX_LAYERED = 0x00080000;

        //穿透属性
        public const int WS_EX_TRANSPARENT = 0x00000020;

        //设置窗体扩展样式
        public const int GWL_EXSTYLE = (-20);

        //工具窗口样式
        public const int WS_EX_TOOLWINDOW = 0x00000080;


    }


}
