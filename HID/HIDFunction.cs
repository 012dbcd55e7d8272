/*
 * Lists the HID interfaces that are present through SetupDi and keeps their paths in the shared
 * DevicePaths list. It narrows that list in place by VID substring, then by PID substring, then by
 * input report length. It then splits the remaining paths into a config group and an mi_00 group,
 * and reads the attributes and names of each config path. GetDevice stores the handle it opens in
 * OpenHIDHandle, and GetDeviceCapabilities queries that field, so the field must be set before
 * GetDeviceCapabilities runs. Every public result is held in static lists that each
 * ListForHidDevice call clears and refills.
 */
using System;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace HID
{
    public class HIDFunction
    {
        /// <summary>
        /// This interface class GUID is passed to both SetupDiGetClassDevs and
        /// SetupDiEnumDeviceInterfaces, so only HID interfaces are enumerated.
        /// </summary>
        static Guid HID_GUID = new System.Guid("{0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30}}");
        /// <summary>
        /// After ListForHidDevice returns, this list holds only the paths that went into neither
        /// returned group.
        /// </summary>
        internal static ArrayList DevicePaths = new ArrayList();// 原始Device list
        internal static ArrayList KBstr = new ArrayList();
        /// <summary>
        /// Holds the handle last opened by GetDevice; a value of -1 means CreateFile failed.
        /// </summary>
        internal static IntPtr OpenHIDHandle = System.IntPtr.Zero;
        /// <summary>
        /// Every GetDeviceCapabilities call overwrites this, and the report-length filter reads it
        /// right after GetDevice.
        /// </summary>
        internal static NativeMethods.HidCaps OpenCapabilities;
        internal static NativeMethods.HIDD_ATTRIBUTES Attributes;
        /// <summary>
        /// DeviceVID, DevicePID, DeviceVersion, DeviceName and DeviceMName are filled in step, one
        /// entry per config path, so index i in each list refers to ConfigPaths[i].
        /// </summary>
        internal static ArrayList DeviceVID = new ArrayList();
        internal static ArrayList DevicePID = new ArrayList();
        internal static ArrayList DeviceVersion = new ArrayList();
        internal static ArrayList DeviceName = new ArrayList();
        internal static ArrayList DeviceMName = new ArrayList();
        private static IntPtr PreparsedData = IntPtr.Zero;
        private static NativeMethods.HIDD_ATTRIBUTES DeviceAttributes = new NativeMethods.HIDD_ATTRIBUTES();


        /// <summary>
        /// Returns seven lists in this order: config paths, product names, manufacturer names,
        /// VIDs, PIDs, versions and mi_00 paths. Returns null when the pointer size is neither 4
        /// nor 8.
        /// </summary>
        public static ArrayList[] ListForHidDevice()
        {

            string _DevicePathName = "";
            bool _Success;
            IntPtr _DeviceInfoSet;
            int _MemberIndex = 0; //记录Inpterface 数量
            NativeMethods.DeviceInterfaceData InterfaceData = new NativeMethods.DeviceInterfaceData();

            _DevicePathName = "";
            _Success = false;
            _DeviceInfoSet = IntPtr.Zero;
            _MemberIndex = 0; 
            InterfaceData = new NativeMethods.DeviceInterfaceData();

            // Obtain a list of HID device information (to be accessed via the device interface)
            // HID_GUID: HIDClassGuid, null, NULL, DIGCF_PRESENT(0x00000002) | DIGCF_DEVICEINTERFACE(0x00000010)
            _DeviceInfoSet = NativeMethods.SetupDiGetClassDevs(ref HID_GUID, null, IntPtr.Zero, Win32Sets.DIGCF_DEVICEINTERFACE | Win32Sets.DIGCF_PRESENT);

            // Determine the interface size
            // 確認介面的大小
            if (IntPtr.Size == 8)
                InterfaceData.Size = 32;
            else if (IntPtr.Size == 4)
                InterfaceData.Size = 28;
            else
                return null;

            // Enumerate the interface
            // _DeviceInfoSet = compose a list of device information sets
            // 枚舉介面搜索所有相应的设备
            _Success = NativeMethods.SetupDiEnumDeviceInterfaces(_DeviceInfoSet, 0, ref HID_GUID, (uint)_MemberIndex, ref InterfaceData);
            // The list is cleared so that paths from an earlier call are dropped. The loop then
            // adds one path per interface index until SetupDiEnumDeviceInterfaces fails.
            DevicePaths.Clear();// 清空 DevicePaths 原始Device list

            // Search the interface
            // 枚舉介面
            do
            {
                // If the first enumeration call failed, the loop runs once, adds nothing and ends.
                if (_Success)
                {
                    _DevicePathName = GetDevicePath(_DeviceInfoSet, ref InterfaceData);
                    DevicePaths.Add(_DevicePathName);
                    _MemberIndex++;
                    _Success = NativeMethods.SetupDiEnumDeviceInterfaces(_DeviceInfoSet, 0, ref HID_GUID, (uint)_MemberIndex, ref InterfaceData);
                }
            }
            while (_Success);

            // The info set is destroyed only after the loop, because GetDevicePath needs it while
            // each path is read.
            NativeMethods.SetupDiDestroyDeviceInfoList(_DeviceInfoSet);
            ArrayList Mi00Paths;
            ArrayList ConfigPaths;

            //篩選出所有VID裝置
            for (int i = 0; i < DevicePaths.Count; i++)
            {
                // A path stays if any VIDAry entry appears anywhere in it as a substring. When the
                // last entry also misses, the path is removed and i steps back, so the path that
                // moved into slot i is not skipped.
                for (int j = 0; j < DeviceID.VIDAry.Length; j++) 
                { 
                    if (DevicePaths[i].ToString().Contains(DeviceID.VIDAry[j])) 
                    {
                        break;
                    }
                    else if(j+1 == DeviceID.VIDAry.Length)
                    {
                        DevicePaths.RemoveAt(i);
                        i--;
                        break;
                    }
                }
            }

            //篩選出指定PID裝置
            for (int k = 0; k < DevicePaths.Count; k++)
            {
                // Uses the same scheme and the same plain substring test, this time with PIDAry.
                for (int j = 0; j < DeviceID.PIDAry.Length; j++) 
                { 
                    if (DevicePaths[k].ToString().Contains(DeviceID.PIDAry[j])) 
                    {
                        break;
                    }
                    else if (j + 1 == DeviceID.PIDAry.Length)
                    {
                        DevicePaths.RemoveAt(k);
                        k--;
                        break;
                    }
                }                
            }


            //過濾出要的device
            for (int i = 0; i < DevicePaths.Count; i++)
            {
                // Mode 2 opens the path only to fill OpenCapabilities. Paths whose input report
                // length is neither 64 nor 37 bytes are dropped.
                DeviceAttributes = GetDevice(DevicePaths[i],  2);

                if (OpenCapabilities.InputReportByteLength != 64 && OpenCapabilities.InputReportByteLength != 37) 
                {
                    DevicePaths.RemoveAt(i);
                    // Both branches leave i one lower, so after continue's i++ the loop rereads
                    // the slot that now holds the next path.
                    if (i == 0)
                    {
                        i = -1;
                    }
                    else
                    {
                        i--;
                    }

                    continue;
                }
            }

            // These lists are cleared because GetDevice mode 1 appends to DeviceName and
            // DeviceMName, and the loop below appends VID, PID and version.
            DeviceVID.Clear();
            DevicePID.Clear();
            DeviceVersion.Clear();
            DeviceName.Clear();
            DeviceMName.Clear();

            //config，專屬
            ConfigPaths = new ArrayList();

            // The test is case-sensitive and uses lowercase tags, and it checks only the first
            // VIDAry and PIDAry entries.
            for (int i = 0; i < DevicePaths.Count; i++)
            {
                // A path goes into the config group if it has the mi_01&col03 collection of the
                // first vendor and product pair.
                if (DevicePaths[i].ToString().Contains("mi_01&col03") && (DevicePaths[i].ToString().Contains("pid_" + DeviceID.PIDAry[0]) && DevicePaths[i].ToString().Contains("vid_" + DeviceID.VIDAry[0])))
                {
                    ConfigPaths.Add(DevicePaths[i]);
                    DevicePaths.RemoveAt(i);
                    i--;
                }
            }

            Mi00Paths = new ArrayList();

            // Every remaining path containing "mi_00" moves to Mi00Paths.
            for (int i = 0; i < DevicePaths.Count; i++)
            {
                if (DevicePaths[i].ToString().Contains("mi_00"))
                {
                    Mi00Paths.Add(DevicePaths[i]);
                    DevicePaths.RemoveAt(i);
                    i--;
                }
            }

            // Mode 1 appends the names inside GetDevice before the VID, PID and version are
            // appended here, which keeps the five lists aligned with ConfigPaths.
            for (int i = 0; i < ConfigPaths.Count; i++)
            {
                DeviceAttributes = GetDevice(ConfigPaths[i], 1);
                DeviceVID.Add(DeviceAttributes.VendorID);
                DevicePID.Add(DeviceAttributes.ProductID);
                DeviceVersion.Add(DeviceAttributes.VersionNumber);
            }            
            return new ArrayList[7] { ConfigPaths, DeviceName, DeviceMName, DeviceVID, DevicePID, DeviceVersion, Mi00Paths };
        }
        
        //取得裝置代碼
        internal static string GetDevicePath(IntPtr hInfoSet,ref NativeMethods.DeviceInterfaceData oInterface)
        {
            uint Size = 0;
            NativeMethods.DeviceInterfaceDetailData oDetail = new NativeMethods.DeviceInterfaceDetailData();
            // _DeviceInfoSet: same as handle
            // DeviceInterfaceData: device interface data type
            // Because _DeviceInfoSet, contains only the HID device interface.
            // HID device interface =  'HID_GUID'.
            // Device Detail data type:  DevicePath
            // 32-bit process: detail size = 5, 64-bit process: detail size = 8
            if (IntPtr.Size == 4)
                oDetail.Size = 5;
            else if (IntPtr.Size == 8)
                oDetail.Size = 8;

            // Get the Device interface detail data
            // Size is 'DeviceInterfaceDetailDataSize'
            if ((NativeMethods.SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, IntPtr.Zero, 0, ref Size, IntPtr.Zero) == false))
            {
                // The first call has no buffer and is expected to fail while reporting the
                // required size in Size. The detail is fetched only after that. If the first call
                // succeeds or the second fails, the result is null.
                if (NativeMethods.SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, ref oDetail, Size, ref Size, IntPtr.Zero))
                    return oDetail.DevicePath;
            }

            return null;


        }

        /// <summary>
        /// Opens the path with share mode 3 (read plus write). Mode 1 also records names, and mode
        /// 2 reads only attributes and capabilities. Mode 0, or any other number, leaves the handle
        /// open and returns the previous Attributes.
        /// </summary>
        internal static NativeMethods.HIDD_ATTRIBUTES GetDevice(object DevicePath,int FunctionNum)
        {
            if (DevicePath.ToString().Length > 0)
            {
                OpenHIDHandle = NativeMethods.CreateFile(DevicePath.ToString(), 0, 3, IntPtr.Zero, Win32Sets.OPEN_EXISTING, Win32Sets.FILE_FLAG_OVERLAPPED | Win32Sets.GENERIC_READ, IntPtr.Zero);
                switch (FunctionNum)
                {
                    case 1:
                        Attributes = new NativeMethods.HIDD_ATTRIBUTES();
                        Attributes.Size = Marshal.SizeOf(Attributes);
                        NativeMethods.HidD_GetAttributes(OpenHIDHandle, out Attributes);
                        GetDeviceCapabilities(OpenHIDHandle);
                        // The names are read while OpenHIDHandle is still open, before it is
                        // closed.
                        DeviceName.Add(Functions.GetPName());
                        DeviceMName.Add(Functions.GetMName());
                        Functions.CloseHandle(OpenHIDHandle);
                        break;
                    case 2:
                        Attributes = new NativeMethods.HIDD_ATTRIBUTES();
                        Attributes.Size = Marshal.SizeOf(Attributes);
                        NativeMethods.HidD_GetAttributes(OpenHIDHandle, out Attributes);
                        GetDeviceCapabilities(OpenHIDHandle);
                        Functions.CloseHandle(OpenHIDHandle);
                        break;
                    case 0:
                        break;
                }
                return Attributes;
            }
            else
            {
                // An empty path yields a zeroed struct and leaves OpenHIDHandle and
                // OpenCapabilities untouched, so the length filter would see the previous device's
                // capabilities.
                return new NativeMethods.HIDD_ATTRIBUTES();
            }
        }

        internal static void GetDeviceCapabilities(IntPtr DeviceHandle)
        {
            // OpenCapabilities is reset first, so a failed open (handle -1) leaves the input
            // length at 0 and the filter drops that path. An AccessViolationException from the
            // native calls is caught and leaves whatever was written so far.
            OpenCapabilities = new NativeMethods.HidCaps();
            PreparsedData = IntPtr.Zero;
            try
            {
                if ((int)OpenHIDHandle != -1)
                {
                    NativeMethods.HidD_GetPreparsedData(OpenHIDHandle, ref PreparsedData);
                    NativeMethods.HidP_GetCaps(PreparsedData, ref OpenCapabilities);
                    // The preparsed data is freed right after HidP_GetCaps has copied the
                    // capabilities out.
                    NativeMethods.HidD_FreePreparsedData(ref PreparsedData);
                }
            }
            catch (AccessViolationException)
            {

            }
        }

        /// <summary>
        /// Removes one index from DevicePaths and the five attribute lists together. Every list
        /// needs more than Address entries, or RemoveAt throws.
        /// </summary>
        private static void RemoveAtDevice(int Address)
        {
            DevicePaths.RemoveAt(Address);
            DeviceName.RemoveAt(Address);
            DeviceMName.RemoveAt(Address);
            DeviceVID.RemoveAt(Address);
            DevicePID.RemoveAt(Address);
            DeviceVersion.RemoveAt(Address);
        }

    }
}
