using System.Runtime.InteropServices;

namespace Main
{
    /// <summary>
    /// Native bindings to IcGalraZo.dll. Every entry is StdCall with UTF-16 strings, and a bool
    /// return is marshaled as a 4-byte Win32 BOOL. The DLL is loaded on the first call, which
    /// throws DllNotFoundException if it cannot be found.
    /// </summary>
    internal static class IcGM
    {
        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int scaningConnectedDevices();

        /// <summary>
        /// The position is required here, unlike the queries below that default nDevicePos to -1.
        /// </summary>
        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool activatingDevice(int nDevicePos);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool activatingAIR();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool activatingAIRWireless();

        /// <summary>
        /// pbyCode is a raw pointer, so the firmware image it points to must stay allocated and
        /// unmoved until the call returns; nCodeSize and bEraseExFlash default to 0 and false.
        /// </summary>
        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int updateFirmware(nint hWnd, nint pbyCode, int nCodeSize = 0, bool bEraseExFlash = false);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int getFirmwareVersion(int nType = 0);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int getConnectedDeviceType(int nDevicePos = -1);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int getFirmwareImageVersion(int nType = -1);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool isNewerFirmwareVersionExist();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool isMouseDevicePowerOn(int nDevicePos = -1);

        /// <summary>
        /// nData is passed by reference and filled in by the library.
        /// </summary>
        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool readMemoryByte(int nAddress, ref int nData);

        /// <summary>
        /// Unlike the other setters in this class, writeBack defaults to true here, so omitting it
        /// gives different behaviour from writeRxMemoryDWord or setCurrentDPI.
        /// </summary>
        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool writeMemoryByte(int nAddress, int nData, bool writeBack = true);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool readSensorByte(int nRegNo, ref int nData);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool writeSensorByte(int nRegNo, int nData);

        /// <summary>
        /// The array goes over as a pointer with no length, so the caller must size it for whatever
        /// the library writes; [Out] makes those bytes visible in the array afterwards.
        /// </summary>
        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool readRxMemoryDWord(int nAddress, [Out] byte[] buffer);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool writeRxMemoryDWord(int nAddress, [In] byte[] buffer, bool writeBack = false);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool ledSync();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool writeRxLEDMethod(int nMethod, bool writeBack = false);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool writebackRxMemory();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int getCurrentProfileAddress();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool activatingNewFeatures();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool rebootingDevice();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int getCurrentProfile();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool setCurrentProfile(int nProfile, bool writeBack = false);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int getCurrentDPI();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool setCurrentDPI(int nDpi, bool writeBack = false);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool startSurfaceCalibration();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool stopSurfaceCalibration();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int resetMouseToDefault();

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int resetProfileToDefault(int nProfile);

        /// <summary>
        /// Only nBytes tells the library how much data to handle, since the array length is not
        /// passed; a null szProfileName is sent as a null pointer.
        /// </summary>
        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int readProfile(int nProfile, [Out] byte[] buffer, int nBytes = 0, string szProfileName = null);

        /// <summary>
        /// The same pointer and null-name marshaling as readProfile applies here, and nBytes again
        /// defaults to 0.
        /// </summary>
        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool writeProfile(int nProfile, byte[] buffer, int nBytes = 0, string szProfileName = null);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool setProfileCache(int nProfile, byte[] buffer, int nBytes = 0);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int readMacro(int nMacro, byte[] buffer, int nBytes = 0, string szMacroName = null);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool writeMacro(int nMacro, byte[] buffer, int nBytes = 0, string szMacroName = null);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool monitorInfoReport(nint hWnd);

        /// <summary>
        /// hRawInput and the returned value are pointer-sized, matching the bitness of the process.
        /// </summary>
        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern nint processInfoReport(int nInputCode, nint hRawInput);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool monitorDeviceConnectionStatus(nint hWnd, bool bEnable = true);

        [DllImport("IcGalraZo.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool processDeviceConnectionChanged(uint nEventType, ulong dwData =0);

        /// <summary>
        /// Several codes below share values: C_MSGID_CMD_ENTER_BLD and C_MSGID_RESULT_SUCCESS are
        /// both 1, so a code can only be told apart by whether it arrives as a command or as a
        /// result.
        /// </summary>
        public const int C_MSGID_DLL = 37121;

        /// @brief 設置外部命令輸入模式的函數通知訊息編碼。(Windows message notification code to configure the function of custom command input mode.)
        public const int C_MSGID_CMD_ENTER_BLD = 0x00000001;

        /// @brief 成功回覆的通知訊息編碼。(Windows message notification code with function success status.)
        public const int C_MSGID_RESULT_SUCCESS = 0x00000001;

        /// @brief 失敗回覆的通知訊息編碼。(Windows message notification code with function fail status.)
        public const int C_MSGID_RESULT_FALSE = 0x00000000;

        /// @brief 設置以 64-Byte 資料封包為單位之更新的函數通知訊息編碼。(Windows message notification code to configure the function of update block unit of 64-Byte packets.)
        public const int C_MSGID_CMD_UPDATE_BLOCK = 0x00000002;

        /// @brief 出錯回覆的通知訊息編碼。(Windows message notification code with error status on function return.)
        public const int C_MSGID_RESULT_ERROR = 0x00010000;

        /// @brief 成功回覆的通知訊息編碼 - 完成更新。(Windows message notification code with function success status which indicating the device update finished.)
        public const int C_MSGID_RESULT_UPDATE_FINISH = 32767;

        /// @brief 成功回覆的通知訊息編碼 - 開始更新。(Windows message notification code with function success status which indicating the device update begin.)
        public const int C_MSGID_RESULT_UPDATE_START = 32766;

        /// @brief 設置以 16-Byte EEPROM 寄存器資料封包為單位之寫入的函數通知訊息編碼。(Windows message notification code to configure the function of write block unit of 16-Byte EEPROM register packets.)
        public const int C_MSGID_CMD_WR_EEPROM_BLOCK = 0x00000003;

        /// @brief 設置操作碼在不交換線材的情況下讓微動或觸控被注入之設定檔執行的函數通知訊息編碼。(Windows message notification code to configure the function of profile switch with the opcode of micro-switch button event or touch button event.)
        public const int C_MSGID_CMD_PROFILE_SWITCH = 0x00000004;

        /// @brief 未連接任何周邊(None)。
        public const int C_DEVICE_NONE = 0;

        /// @brief 已設備連接為滑鼠(Mouse)。
        public const int C_DEVICE_MOUSE = 1;

        /// @brief 已連接設備為鍵盤(KeyBoard)。
        public const int C_DEVICE_PAD = 2;
    }
}
