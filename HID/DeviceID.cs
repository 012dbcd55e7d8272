/*
 * Finds which entry of PIDAry a raw-input device belongs to by reading the device's name and
 * searching it for a "PID_" tag. VIDAry and PIDAry are also read by HIDFunction when it filters
 * HID device paths.
 */
using System;
using System.Linq;
using System.Collections;
using System.Runtime.InteropServices;

namespace HID
{
    public class DeviceID
    {
        public static string GetDeviceRawInputPID(ArrayList[] RawData)
        {
            uint size = 0;
            // The first call passes a null buffer so that only the required size is written to
            // size; the second call fills a buffer of exactly that size.
            Rawinput.GetRawInputDeviceInfo((IntPtr)RawData[0][2], Rawinput.RIDI_DEVICENAME, IntPtr.Zero, ref size);
            IntPtr pData = Marshal.AllocHGlobal((int)size);
            Rawinput.GetRawInputDeviceInfo((IntPtr)RawData[0][2], Rawinput.RIDI_DEVICENAME, pData, ref size);
            string Device = Marshal.PtrToStringAnsi(pData);
            Marshal.FreeHGlobal(pData);
            // The name is upper-cased so the match ignores case. For a name containing "pid_0405",
            // the loop returns "0405"; if nothing matches, the result is "".
            Device = Device.ToUpper();

            for (int i = 0; i < PIDAry.Length; i++)
            {
                if (Device.Contains("PID_" + PIDAry[i].ToUpper()))
                {
                    return PIDAry[i];
                }
            }

            return "";
        }

        public static string[] VIDAry =
        {
            "0738" 
        };

        public static string[] PIDAry =    
        { 
            "0405"
        };

        public static int[] SNAry =    
        { 
            29953,30193
        };

    }
}
