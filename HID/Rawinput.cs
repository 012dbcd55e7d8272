using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace HID
{
    public static class Rawinput
    {
        public const uint RIDI_DEVICENAME = 0x20000007;

        private const uint RIM_TYPEMOUSE = 0;
        private const uint RIM_TYPEKEYBOARD = 1;
        private const uint RIM_TYPEHID = 2;

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWINPUTDEVICE
        {
            public ushort usUsagePage;
            public ushort usUsage;
            public uint dwFlags;
            public IntPtr hwndTarget;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWINPUTHEADER
        {
            public uint dwType;
            public uint dwSize;
            public IntPtr hDevice;
            public IntPtr wParam;
        }

        [StructLayout(LayoutKind.Explicit)]
        private struct RAWMOUSE
        {
            [FieldOffset(0)] public ushort usFlags;
            [FieldOffset(4)] public uint ulButtons;
            [FieldOffset(4)] public ushort usButtonFlags;
            [FieldOffset(6)] public ushort usButtonData;
            [FieldOffset(8)] public uint ulRawButtons;
            [FieldOffset(12)] public int lLastX;
            [FieldOffset(16)] public int lLastY;
            [FieldOffset(20)] public uint ulExtraInformation;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWKEYBOARD
        {
            public ushort MakeCode;
            public ushort Flags;
            public ushort Reserved;
            public ushort VKey;
            public uint Message;
            public uint ExtraInformation;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterRawInputDevices(RAWINPUTDEVICE[] pRawInputDevices, uint uiNumDevices, uint cbSize);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetRawInputData(IntPtr hRawInput, uint uiCommand, IntPtr pData, ref uint pcbSize, uint cbSizeHeader);

        /// <summary>
        /// ANSI entry point: with RIDI_DEVICENAME, size counts bytes and the name is read back
        /// with Marshal.PtrToStringAnsi.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetRawInputDeviceInfoA", SetLastError = true)]
        public static extern uint GetRawInputDeviceInfo(IntPtr hDevice, uint uiCommand, IntPtr pData, ref uint pcbSize);

        /// <summary>
        /// Mouse and keyboard input for macro recording, only while the window is in the
        /// foreground and without taking legacy input away from WPF.
        /// </summary>
        public static void RegMouseKeyboardRawInput(IntPtr hWnd)
        {
            RAWINPUTDEVICE[] Rid =
            {
                new RAWINPUTDEVICE { usUsagePage = 0x01, usUsage = 0x02, hwndTarget = hWnd },
                new RAWINPUTDEVICE { usUsagePage = 0x01, usUsage = 0x06, hwndTarget = hWnd }
            };
            RegisterRawInputDevices(Rid, (uint)Rid.Length, (uint)Marshal.SizeOf(typeof(RAWINPUTDEVICE)));
        }

        /// <summary>
        /// Registers the usage page and usage of each config collection found by ListForHidDevice,
        /// with RIDEV_INPUTSINK so the device's reports arrive while the window is in the
        /// background. If no device is connected at the time of the call, nothing is registered.
        /// </summary>
        public static void RegHIDRawInput(IntPtr hWnd)
        {
            ArrayList[] Devices = HIDFunction.ListForHidDevice();
            for (int i = 0; i < Devices[0].Count; i++)
            {
                HIDFunction.GetDevice(Devices[0][i], 2);
                RAWINPUTDEVICE[] Rid =
                {
                    new RAWINPUTDEVICE { usUsagePage = HIDFunction.OpenCapabilities.UsagePage, usUsage = HIDFunction.OpenCapabilities.Usage, dwFlags = Win32Sets.RIDEV_INPUTSINK, hwndTarget = hWnd }
                };
                RegisterRawInputDevices(Rid, 1, (uint)Marshal.SizeOf(typeof(RAWINPUTDEVICE)));
            }
        }

        /// <summary>
        /// Reads the WM_INPUT block into four lists, numbers as int:
        /// [0] header { dwSize, dwType (0 mouse, 1 keyboard, 2 HID), hDevice as IntPtr };
        /// [1] mouse { (short)usButtonData, usButtonFlags, usFlags, ulButtons, ulRawButtons,
        /// lLastX, lLastY, ulExtraInformation };
        /// [2] keyboard { Reserved, Flags, MakeCode, Message, ExtraInformation, VKey };
        /// [3] HID report bytes, report ID first.
        /// Only the row of the input's type is filled. If the block cannot be read, the header is
        /// { 0, -1, IntPtr.Zero } and the other rows are empty.
        /// </summary>
        public static ArrayList[] GetRawData(IntPtr lParam)
        {
            ArrayList[] RawData = { new ArrayList(), new ArrayList(), new ArrayList(), new ArrayList() };
            uint HeaderSize = (uint)Marshal.SizeOf(typeof(RAWINPUTHEADER));
            uint Size = 0;
            GetRawInputData(lParam, Win32Sets.RID_INPUT, IntPtr.Zero, ref Size, HeaderSize);
            IntPtr pData = Marshal.AllocHGlobal((int)Size);
            try
            {
                if (GetRawInputData(lParam, Win32Sets.RID_INPUT, pData, ref Size, HeaderSize) != Size)
                {
                    RawData[0].AddRange(new object[] { 0, -1, IntPtr.Zero });
                    return RawData;
                }
                RAWINPUTHEADER Header = Marshal.PtrToStructure<RAWINPUTHEADER>(pData);
                IntPtr pBody = pData + (int)HeaderSize;
                RawData[0].AddRange(new object[] { (int)Header.dwSize, (int)Header.dwType, Header.hDevice });
                switch (Header.dwType)
                {
                    case RIM_TYPEMOUSE:
                        RAWMOUSE Mouse = Marshal.PtrToStructure<RAWMOUSE>(pBody);
                        RawData[1].AddRange(new object[] { (int)(short)Mouse.usButtonData, (int)Mouse.usButtonFlags, (int)Mouse.usFlags, (int)Mouse.ulButtons, (int)Mouse.ulRawButtons, Mouse.lLastX, Mouse.lLastY, (int)Mouse.ulExtraInformation });
                        break;
                    case RIM_TYPEKEYBOARD:
                        RAWKEYBOARD Keyboard = Marshal.PtrToStructure<RAWKEYBOARD>(pBody);
                        RawData[2].AddRange(new object[] { (int)Keyboard.Reserved, (int)Keyboard.Flags, (int)Keyboard.MakeCode, (int)Keyboard.Message, (int)Keyboard.ExtraInformation, (int)Keyboard.VKey });
                        break;
                    case RIM_TYPEHID:
                        // RAWHID: dwSizeHid and dwCount, then dwCount reports of dwSizeHid bytes.
                        byte[] Report = new byte[Marshal.ReadInt32(pBody) * Marshal.ReadInt32(pBody, 4)];
                        Marshal.Copy(pBody + 8, Report, 0, Report.Length);
                        foreach (byte b in Report)
                        {
                            RawData[3].Add((int)b);
                        }
                        break;
                }
                return RawData;
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }
    }
}
