/*
 * Static helpers for talking to a HID device and for related desktop tasks. Each device call opens
 * a handle to the given path, sends a feature or output report or reads a feature report, and
 * closes the handle before returning. The higher-level calls (GetProfileNum, GetProfileData,
 * EnableSetting, GetFirmwareVer) build short command buffers that start with 0x0C, pad them to
 * 2053 bytes and read status and data bytes out of the reply. Other helpers convert bytes to and
 * from eight-digit binary strings, map virtual-key codes to scan-code pairs held in Language
 * according to Language.Lan, show file pickers and run an updater. OSRegistry stores and looks up
 * a program path and name for each profile under the current user's registry hive.
 */
using System;
using System.Linq;
using System.Text;

namespace HID
{
    public class Functions
    {
        private static System.Diagnostics.Stopwatch WatchTime = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Holds the return value of the last HidD_SetFeature or HidD_SetOutputReport call. It is
        /// shared by every caller and overwritten on each write.
        /// </summary>
        private static bool result = false;

        /// <summary>
        /// GetMName and GetPName decode with BIG5, which .NET provides only after this provider
        /// is registered.
        /// </summary>
        static Functions()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// Any exception from File.Delete, such as a missing directory or denied access, is
        /// swallowed, so the caller gets no sign that the delete failed.
        /// </summary>
        public static void DeleteFile(string Path)
        {
            try
            {
                System.IO.File.Delete(Path);
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Builds the binary string of a byte and left-pads it with zeros to exactly eight
        /// characters. For example, 5 gives "101", which becomes "00000101".
        /// </summary>
        public static string GetBinary(Byte Data)
        {
            string strData = "";

            strData = System.Convert.ToString(Data, 2);// 轉換10進位成2進位

            int i = 0;
            // Convert.ToString drops leading zeros, so the loop prepends them until the length
            // reaches eight. A byte of 0 yields "0" and ends as "00000000".
            while (8 > strData.Length)
            {
                strData = "0" + strData;
                i++;
            }

            return strData;
        }

        /// <summary>
        /// A 127-byte buffer shared by GetMName and GetPName. The length field below gives its size
        /// to the native call, so the two must stay in step.
        /// </summary>
        private static byte[] Pstr = new byte[127];
        private static string ShowPStr = "";
        private static uint length = 127;
        internal static string GetMName()
        {
            // Replacing the buffer with a fresh zeroed array stops bytes from an earlier, longer
            // string from turning up in this result.
            Pstr = new Byte[Pstr.Length];
            NativeMethods.HidD_GetManufacturerString(HIDFunction.OpenHIDHandle, Pstr, length);
            ShowPStr = string.Empty;
            // The loop stops at Pstr.Length - 1, so the final byte (index 126) is never read.
            for (int i = 0; i < Pstr.Length - 1; i++)
            {
                // Zero bytes are skipped wherever they occur, not only at the end. Each remaining
                // byte is decoded on its own through the BIG5 encoding registered in the static
                // constructor.
                if (Convert.ToInt32(Pstr[i]) != 0)
                {
                    ShowPStr += Encoding.GetEncoding("BIG5").GetString(Pstr, i, 1);
                }
            }

            if (ShowPStr.Length > 0)
            {
                // A decoded string equal to this fixed two-character value is reported as an empty
                // name, the same as when no bytes were found.
                if (ShowPStr.CompareTo("\t\x4") != 0)
                {
                    return ShowPStr;
                }
                else
                {
                    return "";
                }

            }
            return "";
        }
        /// <summary>
        /// Works like GetMName but queries the product string. It reuses the same shared buffer and
        /// result string, so each call replaces what the other produced.
        /// </summary>
        internal static string GetPName()
        {
            Pstr = new Byte[Pstr.Length];
            NativeMethods.HidD_GetProductString(HIDFunction.OpenHIDHandle, Pstr, length);
            ShowPStr = string.Empty;
            for (int i = 0; i < Pstr.Length - 1; i++)
            {
                if (Convert.ToInt32(Pstr[i]) != 0)
                {
                    ShowPStr += Encoding.GetEncoding("BIG5").GetString(Pstr, i, 1);
                }
            }

            if (ShowPStr.Length > 0)
            {
                if (ShowPStr.CompareTo("\t\x4") != 0)
                {
                    return ShowPStr;
                }
                else
                {
                    return "";
                }

            }
            return "";
        }
        /// <summary>
        /// Blocks the calling thread for Delay milliseconds. Thread.Sleep treats -1 as an infinite
        /// wait and throws ArgumentOutOfRangeException for other negative values.
        /// </summary>
        public static void DelayTime(int Delay)
        {
            System.Threading.Thread.Sleep(Delay);//等多久
        }

        /// <summary>
        /// Reads one feature report of ByteLength bytes from DevicePath through a handle that is
        /// opened and closed within this call. DevicePath must not be null, because ToString is
        /// called on it directly.
        /// </summary>
        public static byte[] GetFeature(byte ID, object DevicePath, Int32 ByteLength)
        {
            if (DevicePath.ToString().Length > 0)
            {
                byte[] GetFeatureData;
                IntPtr handle = NativeMethods.CreateFile(DevicePath.ToString(), 0, NativeMethods.OPEN_EXISTING, IntPtr.Zero, NativeMethods.OPEN_EXISTING, 0xC0000000, IntPtr.Zero);
                // A negative ByteLength makes this allocation throw OverflowException. A
                // ByteLength of 0 skips the read and falls through to the one-byte failure result.
                GetFeatureData = new byte[ByteLength];

                if (GetFeatureData.Length != 0)
                {
                    // The first byte selects which report ID the device returns. The rest of the
                    // buffer is zero when the native call starts.
                    GetFeatureData[0] = ID;
                    bool success = NativeMethods.HidD_GetFeature(handle, GetFeatureData, (uint)ByteLength);
                    CloseHandle(handle);
                    if (success)
                    {
                        return GetFeatureData;
                    }
                    else                    //* 回傳失敗
                    {
                        // On a failed read, byte 0 is overwritten with 0xFF as the failure marker.
                        // The rest of the array keeps whatever the call left there and still has
                        // ByteLength bytes.
                        GetFeatureData[0] = 0xFF;
                        return GetFeatureData;
                    }
                }
            }

            // An empty path or zero length yields a single-byte { 0xFF } array. Callers that index
            // past byte 0 without checking the length will throw IndexOutOfRangeException.
            return new Byte[1] { 0xFF };
        }


        /// <summary>
        /// Only SEHException from the native close is swallowed. Any other exception reaches the
        /// caller.
        /// </summary>
        internal static void CloseHandle(IntPtr Handle)
        {
            try
            {
                NativeMethods.CloseHandle(Handle);
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
        }

        /// <summary>
        /// 取得該byte裡面相對應的bit數值
        /// </summary>
        /// <param name="Data">byte</param>
        /// <param name="startadd">01234567, four bits = 0123</param>
        /// <param name="length">1~8</param>
        /// <returns>BitValue</returns>
        public static byte GetBitData(byte Data, byte startadd, byte length)
        {
            // Bits are counted from the left of the padded string, so startadd 0 is the most
            // significant bit. For example, 0xB4 is "10110100", and startadd 2 with length 3 takes
            // "110", which returns 6.
            string strData = Convert.ToString(Data, 2);
            if (strData.Length < 8)
            {
                int i = 0;
                while (strData.Length < 8)
                {
                    strData = "0" + strData;
                    i++;
                }
            }
            // startadd + length must not exceed 8, or Substring throws
            // ArgumentOutOfRangeException. A length of 0 throws as well, because Convert.ToByte
            // cannot parse an empty string.
            return Convert.ToByte(strData.Substring(startadd, length), 2);
        }

        /// <summary>
        /// 設定該byte裡面相對應的bit數值
        /// </summary>
        /// <param name="Data">byte</param>
        /// <param name="add">byte index</param>
        /// <param name="D">string</param>
        /// <returns>byte</returns>
        public static byte SetBitData(byte Data, byte add, string D)
        {
            // As in GetBitData, position 0 is the most significant bit. For example, Data 0x0F
            // ("00001111") with add 0 and D "1" becomes "10001111", which is 0x8F.
            string strData = Convert.ToString(Data, 2);
            if (strData.Length < 8)
            {
                int i = 0;
                while (strData.Length < 8)
                {
                    strData = "0" + strData;
                    i++;
                }
            }
            // Each case rebuilds the string from the digits before position add, then D, then the
            // digits after it. The total stays eight characters only when D is a single character.
            switch (add)
            {
                case 0:
                    strData = D + strData.Substring(1, 7);
                    break;
                case 1:
                    strData = strData.Substring(0, 1) + D + strData.Substring(2, 6);
                    break;
                case 2:
                    strData = strData.Substring(0, 2) + D + strData.Substring(3, 5);
                    break;
                case 3:
                    strData = strData.Substring(0, 3) + D + strData.Substring(4, 4);
                    break;
                case 4:
                    strData = strData.Substring(0, 4) + D + strData.Substring(5, 3);
                    break;
                case 5:
                    strData = strData.Substring(0, 5) + D + strData.Substring(6, 2);
                    break;
                case 6:
                    strData = strData.Substring(0, 6) + D + strData.Substring(7, 1);
                    break;
                case 7:
                    strData = strData.Substring(0, 7) + D;
                    break;
                // An add above 7 leaves the string unchanged, so the original byte is returned.
                default:
                    break;
            }

            // D is spliced in as text. A character other than '0' or '1' makes Convert.ToByte
            // throw FormatException. A longer D adds digits and throws OverflowException once the
            // value goes past 255.
            return Convert.ToByte(strData, 2);

        }


        /// <summary>
        /// 傳入virtual key，回傳Hardware Scan Code
        /// </summary>
        /// <param name="VirtualKeyCode">virtual key</param>
        /// <param name="Code1">Hardware Scan Code 1</param>
        /// <param name="Code2">Hardware Scan Code 0~3</param>
        /// <param name="Code3">255 or 257 special Key for zh-tw or ja-jp</param>
        /// <returns>Hardware Scan Code</returns>
        internal static string[] ReturnKeyboardHScanCode(int VirtualKeyCode, int Code1, int Code2, int Code3)
        {
            // Most virtual-key codes map straight to one Language array. Shift, Ctrl, Alt, the
            // Windows key, 0x2C and 0xFF are chosen by Code1 or Code2. Several punctuation keys
            // and 243/244 depend on whether Language.Lan is 1041, and 0x59 and 0x5A depend on the
            // German LCIDs.
            switch (VirtualKeyCode)
            {
                case 0x08:
                    return Language.B2A;
                case 0x09:
                    return Language.B2B;
                case 0x0C:
                    return Language.B67;
                case 0x0D:
                    return Language.B28;
                // The left or right variant is chosen by Code1 (0x2A or 0x36) together with Code2
                // (0 or 1). Any other combination breaks out and returns the two-null default.
                case 0x10:
                    if (Convert.ToInt16(Code1) == 0x2A)
                    {
                        if (Convert.ToInt16(Code2) == 0)
                        {
                            return Language.BE1;
                        }
                        if (Convert.ToInt16(Code2) == 1)
                        {
                            return Language.BE11;
                        }
                    }
                    if (Convert.ToInt16(Code1) == 0x36)
                    {
                        if (Convert.ToInt16(Code2) == 0)
                        {
                            return Language.BE5;
                        }
                        if (Convert.ToInt16(Code2) == 1)
                        {
                            return Language.BE51;
                        }
                    }
                    break;
                // Code2 values 0 to 3 select four different arrays. Any other Code2 falls to the
                // default result.
                case 0x11:
                    if (Convert.ToInt16(Code2) == 0)
                    {
                        return Language.BE0;
                    }
                    if (Convert.ToInt16(Code2) == 1)
                    {
                        return Language.BE01;
                    }
                    if (Convert.ToInt16(Code2) == 2)
                    {
                        return Language.BE4;
                    }
                    if (Convert.ToInt16(Code2) == 3)
                    {
                        return Language.BE41;
                    }
                    break;
                case 0x12:
                    if (Convert.ToInt16(Code2) == 0)
                    {
                        return Language.BE2;
                    }
                    if (Convert.ToInt16(Code2) == 1)
                    {
                        return Language.BE21;
                    }
                    if (Convert.ToInt16(Code2) == 2)
                    {
                        return Language.BE6;
                    }
                    if (Convert.ToInt16(Code2) == 3)
                    {
                        return Language.BE61;
                    }
                    break;
                case 0x14:
                    return Language.B39;
                case 0x1B:
                    return Language.B29;
                case 0x20:
                    return Language.B2C;
                case 0x21:
                    return Language.B4B;
                case 0x22:
                    return Language.B4E;
                case 0x23:
                    return Language.B4D;
                case 0x24:
                    return Language.B4A;
                case 0x25:
                    return Language.B50;
                case 0x26:
                    return Language.B52;
                case 0x27:
                    return Language.B4F;
                case 0x28:
                    return Language.B51;
                // Only Code2 2 or 3 produce a mapping for this key. Code2 0 or 1 return the
                // default.
                case 0x2C:
                    if (Code2 == 2)
                    {
                        return Language.B46;
                    }
                    if (Code2 == 3)
                    {
                        return Language.B461;
                    }
                    break;
                case 0x2D:
                    return Language.B49;
                case 0x2E:
                    return Language.B4C;
                case 0x30:
                    return Language.B27;
                case 0x31:
                    return Language.B1E;
                case 0x32:
                    return Language.B1F;
                case 0x33:
                    return Language.B20;
                case 0x34:
                    return Language.B21;
                case 0x35:
                    return Language.B22;
                case 0x36:
                    return Language.B23;
                case 0x37:
                    return Language.B24;
                case 0x38:
                    return Language.B25;
                case 0x39:
                    return Language.B26;
                case 0x41:
                    return Language.B04;
                case 0x42:
                    return Language.B05;
                case 0x43:
                    return Language.B06;
                case 0x44:
                    return Language.B07;
                case 0x45:
                    return Language.B08;
                case 0x46:
                    return Language.B09;
                case 0x47:
                    return Language.B0A;
                case 0x48:
                    return Language.B0B;
                case 0x49:
                    return Language.B0C;
                case 0x4A:
                    return Language.B0D;
                case 0x4B:
                    return Language.B0E;
                case 0x4C:
                    return Language.B0F;
                case 0x4D:
                    return Language.B10;
                case 0x4E:
                    return Language.B11;
                case 0x4F:
                    return Language.B12;
                case 80:
                    return Language.B13;
                case 0x51:
                    return Language.B14;
                case 0x52:
                    return Language.B15;
                case 0x53:
                    return Language.B16;
                case 0x54:
                    return Language.B17;
                case 0x55:
                    return Language.B18;
                case 0x56:
                    return Language.B19;
                case 0x57:
                    return Language.B1A;
                case 0x58:
                    return Language.B1B;
                case 0x59:
                    // For the five German LCIDs listed, 0x59 and 0x5A return each other's arrays:
                    // B1D here and B1C for 0x5A. Every other language gets the reverse.
                    switch (Language.Lan)
                    {
                        case 1031: //de-DE LCID 1031 0x0407 de-DE German - Germany
                        case 2055: //de-CH LCID 2055 0x0807 de-CH German - Switzerland
                        case 3079: //de-AT LCID 3079 0x0C07 de-AT German - Austria
                        case 4103: //de-LU LCID 4103 0x1007 de-LU German - Luxembourg
                        case 5127: //de-LI LCID 5127 0x1407 de-LI German - Liechtenstein
                            return Language.B1D;
                        default:
                            return Language.B1C;
                    } 
                case 90:
                    switch (Language.Lan)
                    {
                        case 1031: //de-DE LCID 1031 0x0407 de-DE German - Germany
                        case 2055: //de-CH LCID 2055 0x0807 de-CH German - Switzerland
                        case 3079: //de-AT LCID 3079 0x0C07 de-AT German - Austria
                        case 4103: //de-LU LCID 4103 0x1007 de-LU German - Luxembourg
                        case 5127: //de-LI LCID 5127 0x1407 de-LI German - Liechtenstein
                            return Language.B1C;
                        default:
                                return Language.B1D;
                    }
                case 0x5B:
                    // Code2 2 and 3 give distinct arrays, while 0 and 1 both return BE71.
                    if (Convert.ToInt16(Code2) == 2)
                    {
                        return Language.BE3;
                    }
                    if (Convert.ToInt16(Code2) == 3)
                    {
                        return Language.BE31;
                    }
                    if (Convert.ToInt16(Code2) == 0)
                    {
                        return Language.BE71;
                    }
                    if (Convert.ToInt16(Code2) == 1)
                    {
                        return Language.BE71;
                    }
                    break;
                case 0x5d:
                    return Language.B65;
                case 0x60:
                    return Language.B62;
                case 0x61:
                    return Language.B59;
                case 0x62:
                    return Language.B5A;
                case 0x63:
                    return Language.B5B;
                case 100:
                    return Language.B5C;
                case 0x65:
                    return Language.B5D;
                case 0x66:
                    return Language.B5E;
                case 0x67:
                    return Language.B5F;
                case 0x68:
                    return Language.B60;
                case 0x69:
                    return Language.B61;
                case 0x6a:
                    return Language.B55;
                case 0x6b:
                    return Language.B57;
                case 0x6d:
                    return Language.B56;
                case 110:
                    return Language.B63;
                case 0x6f:
                    return Language.B54;
                case 0x70:
                    return Language.B3A;
                case 0x71:
                    return Language.B3B;
                case 0x72:
                    return Language.B3C;
                case 0x73:
                    return Language.B3D;
                case 0x74:
                    return Language.B3E;
                case 0x75:
                    return Language.B3F;
                case 0x76:
                    return Language.B40;
                case 0x77:
                    return Language.B41;
                case 120:
                    return Language.B42;
                case 0x79:
                    return Language.B43;
                case 0x7a:
                    return Language.B44;
                case 0x7b:
                    return Language.B45;
                case 0x7c:
                    return Language.B68;
                case 0x7d:
                    return Language.B69;
                case 0x7e:
                    return Language.B6A;
                case 0x7f:
                    return Language.B6B;
                case 0x80:
                    return Language.B6C;
                case 0x81:
                    return Language.B6D;
                case 130:
                    return Language.B6E;
                case 0x83:
                    return Language.B6F;
                case 0x84:
                    return Language.B70;
                case 0x85:
                    return Language.B71;
                case 0x86:
                    return Language.B72;
                case 0x87:
                    return Language.B73;
                case 0x90:
                    return Language.B53;
                case 0x91:
                    return Language.B47;
                case 0xba:
                    // For LCID 1041 the punctuation keys 0xBA to 0xDE map to a different set of
                    // arrays than for every other language.
                    if (Language.Lan == 1041)
                    {
                        return Language.B34;
                    }
                    else
                    {
                        return Language.B33;
                    }
                case 0xbb:
                    if (Language.Lan == 1041)
                    {
                        return Language.B33;
                    }
                    else
                    {
                        return Language.B2E;
                    }
                case 0xbc:
                    return Language.B36;
                case 0xbd:
                    return Language.B2D;
                case 190:
                    return Language.B37;
                case 191:
                    return Language.B38;
                case 0xc0:
                    if (Language.Lan == 1041)
                    {
                        return Language.B2F;
                    }
                    else
                    {
                        return Language.B35;
                    }
                case 0xdb:
                    if (Language.Lan == 1041)
                    {
                        return Language.B30;
                    }
                    else
                    {
                        return Language.B2F;
                    }
                case 220:
                    if (Language.Lan == 1041)
                    {
                        // Under LCID 1041 this key returns the two-null array, the same result as
                        // an unmapped key.
                        return new String[2];
                    }
                    return Language.B31;
                case 0xdd:
                    if (Language.Lan == 1041)
                    {
                        return Language.B31;
                    }
                    else
                    {
                        return Language.B30;
                    }
                case 0xde:
                    if (Language.Lan == 1041)
                    {
                        return Language.B2E;
                    }
                    return Language.B34;
                case 0xe2:
                    if (Language.Lan == 1041)
                    {
                        return new String[2];
                    }
                    return Language.B64;
                case 243:
                    // Under LCID 1041, Code3 257 returns B35 as it is. Any other Code3 keeps
                    // B35[0] and replaces the second entry with its hex value plus 0x80, written
                    // as two hex digits, so "1A" would become "9A".
                    if (Language.Lan == 1041)
                    {
                        if (Code3 == 257)
                        {
                            return Language.B35;
                        }
                        else
                        {
                            return new String[2] { Language.B35[0], String.Format("{0:X2}", Convert.ToInt16(Language.B35[1], 16) + 0x80) };
                        }
                    }
                    // Outside LCID 1041 keys 243 and 244 have no mapping.
                    return new String[2];
                case 244:
                    if (Language.Lan == 1041)
                    {
                        if (Code3 == 257)
                        {
                            return Language.B35;
                        }
                        else
                        {
                            return new String[2] { Language.B35[0], String.Format("{0:X2}", Convert.ToInt16(Language.B35[1], 16) + 0x80) };
                        }
                    }
                    return new String[2];
                case 0xff:
                    // For virtual key 0xFF the mapping is chosen by Code1 alone. Only 0x45 and
                    // 0x5E produce a result.
                    switch (Code1)
                    {
                        case 0x45:
                            return Language.B48;
                        case 0x5e:
                            return Language.B66;
                    }
                    break;
            }
            // Unmatched keys return a two-element array whose entries are null, not empty strings.
            return new String[2];
        }



        /// <summary>
        /// Sends a profile query to HIDDEVICE and reads byte 5 of the 2053-byte reply. Its high
        /// nibble is the active profile ID and its low nibble is the profile count.
        /// </summary>
        public static Byte GetProfileNum(string HIDDEVICE, string MOUSEDEVICE)
        {
            try
            {
                Byte[] ReceivedProfileNumData = Functions.HIDSetFeature(new Byte[] { 0x0C, 0xDF, 0x19, 0, 0, 0 }, HIDDEVICE, HIDDEVICE, 2053, 0x0C, 0, 2053, 25);
                int ActivedProfileID = (ReceivedProfileNumData[5] >> 4) & 0x0F;
                int NumOfProfileID = (ReceivedProfileNumData[5] & 0x0F);
                
                // The count is returned only when it is smaller than the active ID. For example,
                // 0x31 gives active 3 and count 1, so 1 is returned, while 0x23 gives active 2 and
                // count 3, so 0 is returned.
                if (NumOfProfileID >= ActivedProfileID)
                {
                    return 0;
                }
                return (Byte)NumOfProfileID;
            }
            catch
            {

                // Any exception returns 0. This includes an IndexOutOfRangeException when the
                // reply is the one-byte failure array from GetFeature.
                return 0;
            }

        }//* FuncEnd：取得Profile的數量

        /// <summary>
        /// Writes SFBuffer as a feature report to DevicePath, waits delay milliseconds, then reads
        /// report ReturnID with ReturnLength bytes from HIDDevicePath. Checkbyte is the index of
        /// the byte compared against 0xB0 in the loop condition.
        /// </summary>
        public static Byte[] HIDSetFeature(Byte[] SFBuffer, object DevicePath, object HIDDevicePath, Int32 ReturnLength, byte ReturnID, Int32 Checkbyte, uint Length, int delay)
        {
            int i = 0;//初始值:0
            // When DevicePath is empty, this zero-filled array of Length bytes is what the caller
            // receives.
            Byte[] RETURNBUFFER = new Byte[Length];
            if (DevicePath.ToString().Length > 0)//* 判斷Device 裝置名稱是否為空
            {
                // HidD_SetFeature reads Length bytes, so the command is padded with zeros to that size.
                Array.Resize(ref SFBuffer, (int)Length);
                // Each pass opens and closes its own handle for the write. The read inside
                // GetFeature opens a separate handle.
                do
                {
                    IntPtr handle = NativeMethods.CreateFile(DevicePath.ToString(), 0, NativeMethods.OPEN_EXISTING, IntPtr.Zero, NativeMethods.OPEN_EXISTING, 0xC0000000, IntPtr.Zero);
                    result = NativeMethods.HidD_SetFeature(handle, SFBuffer, Length);//* 外部呼叫- Set Feature
                    CloseHandle(handle);//* 關閉目前HID-Mounse裝置位置
                    i++;
                    System.Threading.Thread.Sleep(delay);
                    // Delay milliseconds pass between the write and this read.
                    RETURNBUFFER = GetFeature(ReturnID, HIDDevicePath, ReturnLength);
                }
                while (i != 1 && RETURNBUFFER[Checkbyte] != 0xB0);
                return RETURNBUFFER;
            }

            return RETURNBUFFER;
        }

        /// <summary>
        /// MouseInterface中，呼叫報表透過HID傳送封包給鎂光
        /// </summary>
        /// <param name="SFBuffer">封包內容</param>
        /// <param name="DevicePath">傳送HID路徑</param>
        /// <param name="Length">封包Size</param>
        /// <returns>成功傳送為true，否則為false</returns>
        public static bool SetFeature(Byte[] SFBuffer, object DevicePath, uint Length, int nDelayTime = -1)
        {
            // Returns false for a null or empty path. Otherwise it returns the native result,
            // which is also stored in the shared result field.
            if (DevicePath == null)
            {
                return false;
            }//* 如果Device Path為null，回傳false

            if (DevicePath.ToString().Length > 0)//* 判斷Device 裝置名稱是否為空
            {
                // Array.Resize pads the buffer with zeros up to Length, or truncates it. It gives
                // the local parameter a new array and leaves the caller's array untouched.
                Array.Resize(ref SFBuffer, (int)Length);
                IntPtr handle = NativeMethods.CreateFile(
                    DevicePath.ToString(), 0,
                    NativeMethods.OPEN_EXISTING,
                    IntPtr.Zero,
                    NativeMethods.OPEN_EXISTING,
                    0xC0000000,
                    IntPtr.Zero);
                result = NativeMethods.HidD_SetFeature(handle, SFBuffer, Length);//* 外部呼叫- Set Feature
                // A non-negative delay is slept while the handle is still open, before it is
                // closed. The default of -1 closes the handle at once.
                if (nDelayTime >= 0)
                {
                    System.Threading.Thread.Sleep(nDelayTime);
                }
                CloseHandle(handle);//* 關閉目前HID-Mounse裝置位置
                return result;
            }
            return false;//* Return 失敗
        }

        /// <summary>
        /// MouseInterface中，呼叫報表透過HID傳送封包給鎂光
        /// </summary>
        /// <param name="SFBuffer">封包內容</param>
        /// <param name="DevicePath">傳送HID路徑</param>
        /// <param name="Length">封包Size</param>
        /// <returns>成功傳送為true，否則為false</returns>
        public static bool SetOutputReport(Byte[] SFBuffer, object DevicePath, uint Length, int nDelayTime = -1)
        {
            // Unlike SetFeature, the buffer is not resized. SFBuffer goes to HidD_SetOutputReport
            // together with the caller's Length exactly as passed.
            if (DevicePath == null)
            {
                return false;
            }//* 如果Device Path為null，回傳false

            if (DevicePath.ToString().Length > 0)//* 判斷Device 裝置名稱是否為空
            {
                IntPtr handle = NativeMethods.CreateFile(DevicePath.ToString(), 0,
                                                                    NativeMethods.OPEN_EXISTING,
                                                                    IntPtr.Zero, NativeMethods.OPEN_EXISTING,
                                                                    0xC0000000,
                                                                    IntPtr.Zero);
                result = NativeMethods.HidD_SetOutputReport(handle, SFBuffer, Length);//* 外部呼叫- Set Output Report
                if (nDelayTime >= 0)
                {
                    System.Threading.Thread.Sleep(nDelayTime);
                }
                CloseHandle(handle);//* 關閉目前HID-Mounse裝置位置
                return result;
            }
            return false;//* 回傳失敗
        }

        /// <summary>
        /// 寫入Bootloader模式
        /// </summary>
        /// <param name="HIDDEVICE">裝置位置</param>
        /// <returns>成功傳送為true，否則為false</returns>
        internal static bool EnableSetting(string HIDDEVICE)
        {
            // Sends the five-byte 0x0C 0xC4 command. SetFeature pads it to 2053 bytes and holds
            // the handle open for 300 ms before closing it.
            return Functions.SetFeature(
                    new Byte[] { 0x0C, 
                                 0xc4, 
                                 0, 
                                 0, 
                                 0}, 
                    HIDDEVICE, 
                    2053, 300);
        }

        /// <summary>
        /// 取得閃光版本
        /// </summary>
        /// <param name="HIDDevicePath">裝置位置</param>
        /// <returns>值:閃光版本大小int:版本值, 0:無法取得閃光版本</returns>
        public static Byte GetFirmwareVer(object HIDDevicePath)
        {
            // Repeats the 0x0C 0xC4 0x08 query, with 15 ms pauses around it, and reads report 0x0C
            // until the version byte at index 4 is confirmed. Returns 0 only when the path is
            // empty.
            int i = 0;//初始值:0
            Byte[] GetFirmwareVerValue = new Byte[9];
            if (HIDDevicePath.ToString().Length > 0)
            {
                int i1stFirmwareVerValue = -1;
                int i2ndFirmwareVerValue = -1;
                int iTryResetSetFeatureValue = 0;
                do
                {
                    i++;//* 每調整一次值就加1
                    Functions.DelayTime(15);//* 外部自定義延時函式
                    result = SetFeature(new Byte[] { 0x0C, 0xc4, 0x08, 0, 0 }, HIDDevicePath, 2053);//* 外部呼叫- Set Feature
                    Functions.DelayTime(15);//* 外部自定義延時函式
                    GetFirmwareVerValue = GetFeature(0x0C, HIDDevicePath, 2053);
                    // During the first four attempts a reply without 0xB0 at index 1 is simply
                    // retried. continue jumps to the loop test, where iTryResetSetFeatureValue is
                    // still below 2.
                    if (i < 5 && GetFirmwareVerValue[1] != 0xB0)
                    {
                        continue;
                    }
                    // Replies that lack 0xB0 at index 1 or 0x55 at index 2 feed the confirmation
                    // logic. Index 4 is recorded first into the first slot and then into the
                    // second.
                    if ((GetFirmwareVerValue[1] != 0xB0) || (GetFirmwareVerValue[2] != 0x55))
                    {
                        if (i1stFirmwareVerValue == -1 && i2ndFirmwareVerValue == -1)
                        {
                            i1stFirmwareVerValue = GetFirmwareVerValue[4];
                        }
                        else if (i1stFirmwareVerValue != -1 && i2ndFirmwareVerValue == -1)
                        {
                            i2ndFirmwareVerValue = GetFirmwareVerValue[4];
                        }
                        if (i1stFirmwareVerValue != -1 && i2ndFirmwareVerValue != -1)
                        {
                            // When two recorded readings disagree, both slots are cleared and the
                            // counter is set to -1. The increment below brings it back to 0, so
                            // the loop goes on as long as successive pairs keep disagreeing.
                            if (i1stFirmwareVerValue != i2ndFirmwareVerValue)
                            {
                                i1stFirmwareVerValue = -1;
                                i2ndFirmwareVerValue = -1;
                                iTryResetSetFeatureValue = -1;
                            }
                            else
                            {
                                // Two matching readings are confirmed. For example, index 4
                                // reading 7 on two recorded replies returns 7.
                                return GetFirmwareVerValue[4];
                            }
                        }
                    }
                    // A reply with 0xB0 at index 1 and 0x55 at index 2 only advances this counter.
                    // Two such replies in a row end the loop.
                    iTryResetSetFeatureValue++;
                }
                while (2 > iTryResetSetFeatureValue);
                // Reached when the counter hits 2. It returns index 4 of the last reply read,
                // whether or not that value was confirmed.
                return GetFirmwareVerValue[4];
            }
            return 0;//* 回傳失敗
        }

        /// <summary>
        /// 讀取該Profile的設定值
        /// </summary>
        /// <param name="HIDDEVICE">HID-Mouse路徑名字</param>
        /// <param name="MOUSEDEVICE">Mouse路徑名字</param>
        /// <param name="ProfileNum">Profile序號</param>
        /// <returns>Profile資料</returns>
        public static Byte[] GetProfileData(string HIDDEVICE, string MOUSEDEVICE, Byte ProfileNum)
        {
            // Sends the 0x0C 0xC4 0x0C command with ProfileNum at index 3. After 200 ms it reads
            // report 0x05 with 2053 bytes from the same path.
            return Functions.HIDSetFeature(new Byte[] { 0x0C,
                                                                        0xc4, 
                                                                        0x0C, 
                                                                        ProfileNum, 
                                                                        0}, 
                                                  HIDDEVICE, 
                                                  HIDDEVICE, 
                                                  2053,
                                                  0x05, 
                                                  1, 
                                                  2053, 
                                                  200);//* 取得Profile1的內容
        }

        /// <summary>
        /// 選擇連結Program檔
        /// </summary>
        /// <returns>路徑名稱,檔案名稱,檔案副檔名</returns>
        public static string[] SelectLinkFile(bool DereferenceLinks)
        {
            // Returns { full path, file name without extension, short name }. A cancelled dialog
            // or a caught SystemException gives three empty strings.
            try
            {
                Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();

                ofd.DereferenceLinks = DereferenceLinks;
                ofd.Filter = "EXE File (*.exe)|*.exe|COM File (*.com)|*.com";
                ofd.ValidateNames = true;

                // ShowDialog returns bool?. A null result makes .Value throw
                // InvalidOperationException, which the SystemException handler turns into three
                // empty strings.
                bool dResult = ofd.ShowDialog().Value;
                string dShortName = "";

                if (dResult && ofd.FileName != "")
                {
                    // The short name is filled in only when DereferenceLinks is true. Otherwise
                    // the third entry stays empty.
                    if (DereferenceLinks)
                    {
                        // A selected file whose directory path contains both "Windows" and
                        // "Installer" (case-sensitive) is looked up in a fixed table of file
                        // names, each mapped to a fixed short name. Names not in the table leave
                        // the short name empty.
                        if (System.IO.Path.GetDirectoryName(ofd.FileName).Contains("Windows") &&
                            System.IO.Path.GetDirectoryName(ofd.FileName).Contains("Installer"))
                        {
                            if (System.IO.Path.GetFileNameWithoutExtension(ofd.FileName) == "_E0F0F46487D781D752E746")
                            {
                                dShortName = "bushound";
                            }
                            else if (System.IO.Path.GetFileNameWithoutExtension(ofd.FileName) == "accicons")
                            {
                                dShortName = "MSACCESS";
                            }
                            else if (System.IO.Path.GetFileNameWithoutExtension(ofd.FileName) == "xlicons")
                            {
                                dShortName = "EXCEL";
                            }
                            else if (System.IO.Path.GetFileNameWithoutExtension(ofd.FileName) == "inficon")
                            {
                                dShortName = "INFOPATH";
                            }
                            else if (System.IO.Path.GetFileNameWithoutExtension(ofd.FileName) == "joticon")
                            {
                                dShortName = "ONENOTE";
                            }
                            else if (System.IO.Path.GetFileNameWithoutExtension(ofd.FileName) == "outicon")
                            {
                                dShortName = "OUTLOOK";
                            }
                            else if (System.IO.Path.GetFileNameWithoutExtension(ofd.FileName) == "pptico")
                            {
                                dShortName = "POWERPNT";
                            }
                            else if (System.IO.Path.GetFileNameWithoutExtension(ofd.FileName) == "pubs")
                            {
                                dShortName = "MSPUB";
                            }
                            else if (System.IO.Path.GetFileNameWithoutExtension(ofd.FileName) == "grvicons")
                            {
                                dShortName = "GROOVE";
                            }
                            else if (System.IO.Path.GetFileNameWithoutExtension(ofd.FileName) == "wordicon")
                            {
                                dShortName = "WINWORD";
                            }
                        }
                        else
                        {
                            // Outside such directories the short name is the file name without
                            // extension. For example, C:\Tools\app.exe yields {
                            // "C:\Tools\app.exe", "app", "app" }.
                            dShortName = System.IO.Path.GetFileNameWithoutExtension(ofd.FileName);
                        }
                    }
                }
                else
                {
                    return new string[] { "", "", "" };
                }
                return new string[] { ofd.FileName, System.IO.Path.GetFileNameWithoutExtension(ofd.FileName), dShortName };
            }
            catch (System.SystemException)
            {
                return new string[] { "", "", "" };
            }
        }

        /// <summary>
        /// Same flow and return shape as SelectLinkFile, but it offers only PNG files and has no
        /// name table. The third entry equals the second when DereferenceLinks is true.
        /// </summary>
        public static string[] SelectPNGFile(bool DereferenceLinks)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();

                ofd.DereferenceLinks = DereferenceLinks;
                ofd.Filter = "PNG File (*.png)|*.png";
                ofd.ValidateNames = true;

                bool dResult = ofd.ShowDialog().Value;
                string dShortName = "";

                if (dResult && ofd.FileName != "")
                {
                    if (DereferenceLinks)
                    {
                        dShortName = System.IO.Path.GetFileNameWithoutExtension(ofd.FileName);
                    }
                }
                else
                {

                    return new string[] { "", "", "" };
                }
                return new string[] { ofd.FileName, System.IO.Path.GetFileNameWithoutExtension(ofd.FileName), dShortName };
            }
            catch (System.SystemException)
            {
                return new string[] { "", "", "" };
            }
        }

        /// <summary>
        /// 呼叫外部 - UpdateFirmware.exe
        /// </summary>
        public static bool CallUpdateFirmwareEXE()
        {
            // The path is built from Environment.CurrentDirectory, which is the process's working
            // directory and can differ from the folder of the executable.
            string strPath = Environment.CurrentDirectory + @"\UpdateFirmware.exe";
            System.Diagnostics.ProcessStartInfo StartInfo = new System.Diagnostics.ProcessStartInfo();
            StartInfo.FileName = strPath;
            StartInfo.UseShellExecute = true;
            using System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
            myProcess.StartInfo = StartInfo;
            // Exceptions from Start, such as a missing file, are not caught and reach the caller.
            myProcess.Start();
            // The calling thread blocks until the updater exits, and ExitCode can only be read
            // after that.
            myProcess.WaitForExit();//This will wait the process to exit
            if (myProcess.ExitCode == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Keeps one program path and one program name per profile number under
    /// HKEY_CURRENT_USER\Software\{company}\{Model}.
    /// </summary>
    public class OSRegistry
    {
        /// <summary>
        /// Writes two string values. For example, nProfile 2 gives "Profile2App" holding the path
        /// from ProgramInfo[0] and "Profile2AppName" holding the name from ProgramInfo[1]. It
        /// returns true whenever no exception is thrown.
        /// </summary>
        public static bool writeLinkProgram(int nProfile, string[] ProgramInfo, string Model, string company)
        {
            using Microsoft.Win32.RegistryKey profiles = openModel(Model, company);

            string regKey = "Profile" + nProfile.ToString() + "App";
            profiles.SetValue(regKey, ProgramInfo[0]);
            profiles.SetValue(regKey + "Name", ProgramInfo[1]);
            return true;
        }

        /// <summary>
        /// CreateSubKey opens the key if it exists or creates it, and the true argument makes it
        /// writable. Callers are responsible for disposing the returned key.
        /// </summary>
        internal static Microsoft.Win32.RegistryKey openModel(string Model, string company)
        {
            return Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\" + company + @"\" + Model, true);
        }

        /// <summary>
        /// Checks profiles 0 to 3 in order. It returns { path, name, profile index } in the first
        /// three slots of a 15-slot array for the first profile whose name matches, or for the
        /// first complete profile when ForceReturn is set.
        /// </summary>
        public static string[] GetLinkProfileData(string AppName, bool ForceReturn, string Model, string company)
        {
            using Microsoft.Win32.RegistryKey profiles = openModel(Model, company);

            string[] profilesdata = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };


            for (int n = 0; n < 4; n++)
            {
                try
                {
                    // A missing value makes GetValue return null, and the ToString call then
                    // throws. The handler below catches this and the profile is skipped.
                    profilesdata[0] = profiles.GetValue("Profile" + n.ToString() + "App").ToString();
                    profilesdata[1] = profiles.GetValue("Profile" + n.ToString() + "AppName").ToString();
                    profilesdata[2] = n.ToString();
                    if (ForceReturn)
                        return profilesdata;
                    // The stored name must equal AppName exactly or its upper-case form. With
                    // AppName "notepad", the stored names "notepad" and "NOTEPAD" match but
                    // "Notepad" does not.
                    if (profilesdata[1] == AppName ||
                       profilesdata[1] == AppName.ToUpper())
                    {
                        return profilesdata;
                    }
                }
                catch (System.SystemException)
                {

                }
            }

            // The array is rebuilt so that data from the last non-matching profile, or from one
            // that failed partway through, is not returned. When nothing matches, all 15 entries
            // are empty.
            profilesdata = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            return profilesdata;
        }
    }
}
