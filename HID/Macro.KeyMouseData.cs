using System;
using System.Windows;
using System.Windows.Controls;

namespace HID
{
    public partial class Macro
    {
        /// <summary>
        /// Maps one macro byte to { name, state }. Bit 0x80 picks the state: clear gives S75 and
        /// set gives S76. The low seven bits pick the same name in both halves, so 0x84 and 0x04
        /// both yield B04[0]. The result always has two entries. Codes with no case, such as
        /// 0x00–0x03, 0x32, 0x66–0x6F and 0x7D, leave both entries as string.Empty.
        /// </summary>
        public static string[] GetKeyData(byte Data)
        {
            // The Y/Z swap below is keyed to the system default language ID, not to the input
            // language passed to LanguageSelect. A user with a German keyboard on a non-German
            // system default language gets no swap.
            ushort LangID = GetSystemDefaultLangID();
            System.Windows.Forms.InputLanguageCollection installedLanguages = System.Windows.Forms.InputLanguage.InstalledInputLanguages;

            // This runs on every lookup, before the switch, so names reflect the input language
            // current at the moment of the call.
            LanguageSelect(System.Windows.Forms.InputLanguage.CurrentInputLanguage.Handle);

            string Text = string.Empty;
            string Text2 = string.Empty;

            // Only element [0] of each B-array is read here.
            switch (Data)
            {
                case 0x04: Text = B04[0]; Text2 = S75; break;
                case 0x05: Text = B05[0]; Text2 = S75; break;
                case 0x06: Text = B06[0]; Text2 = S75; break;
                case 0x07: Text = B07[0]; Text2 = S75; break;
                case 0x08: Text = B08[0]; Text2 = S75; break;
                case 0x09: Text = B09[0]; Text2 = S75; break;
                case 0x0A: Text = B0A[0]; Text2 = S75; break;
                case 0x0B: Text = B0B[0]; Text2 = S75; break;
                case 0x0C: Text = B0C[0]; Text2 = S75; break;
                case 0x0D: Text = B0D[0]; Text2 = S75; break;
                case 0x0E: Text = B0E[0]; Text2 = S75; break;
                case 0x0F: Text = B0F[0]; Text2 = S75; break;
                case 0x10: Text = B10[0]; Text2 = S75; break;
                case 0x11: Text = B11[0]; Text2 = S75; break;
                case 0x12: Text = B12[0]; Text2 = S75; break;
                case 0x13: Text = B13[0]; Text2 = S75; break;
                case 0x14: Text = B14[0]; Text2 = S75; break;
                case 0x15: Text = B15[0]; Text2 = S75; break;
                case 0x16: Text = B16[0]; Text2 = S75; break;
                case 0x17: Text = B17[0]; Text2 = S75; break;
                case 0x18: Text = B18[0]; Text2 = S75; break;
                case 0x19: Text = B19[0]; Text2 = S75; break;
                case 0x1A: Text = B1A[0]; Text2 = S75; break;
                case 0x1B: Text = B1B[0]; Text2 = S75; break;

                // German layouts swap the Y and Z keys, so 0x1C and 0x1D trade names when the
                // system default language is German. The five IDs checked all share primary
                // language 0x07 (German) and differ only in sublanguage. Any other LangID,
                // including other layouts that swap these keys, takes the default branch.
                case 0x1C:
                    switch (LangID)
                    {
                        case 0x0407: Text = B1D[0]; Text2 = S75; break;
                        case 0x0807: Text = B1D[0]; Text2 = S75; break;
                        case 0x0C07: Text = B1D[0]; Text2 = S75; break;
                        case 0x1007: Text = B1D[0]; Text2 = S75; break;
                        case 0x1407: Text = B1D[0]; Text2 = S75; break;
                        default: Text = B1C[0]; Text2 = S75; break;
                    }
                    break;
                case 0x1D:
                    switch (LangID)
                    {
                        case 0x0407: Text = B1C[0]; Text2 = S75; break;
                        case 0x0807: Text = B1C[0]; Text2 = S75; break;
                        case 0x0C07: Text = B1C[0]; Text2 = S75; break;
                        case 0x1007: Text = B1C[0]; Text2 = S75; break;
                        case 0x1407: Text = B1C[0]; Text2 = S75; break;
                        default: Text = B1D[0]; Text2 = S75; break;
                    }
                    break;


                case 0x1E: Text = B1E[0]; Text2 = S75; break;
                case 0x1F: Text = B1F[0]; Text2 = S75; break;
                case 0x20: Text = B20[0]; Text2 = S75; break;
                case 0x21: Text = B21[0]; Text2 = S75; break;
                case 0x22: Text = B22[0]; Text2 = S75; break;
                case 0x23: Text = B23[0]; Text2 = S75; break;
                case 0x24: Text = B24[0]; Text2 = S75; break;
                case 0x25: Text = B25[0]; Text2 = S75; break;
                case 0x26: Text = B26[0]; Text2 = S75; break;
                case 0x27: Text = B27[0]; Text2 = S75; break;

                case 0x28: Text = B28[0]; Text2 = S75; break;
                case 0x29: Text = B29[0]; Text2 = S75; break;
                case 0x2A: Text = B2A[0]; Text2 = S75; break;
                case 0x2B: Text = B2B[0]; Text2 = S75; break;
                case 0x2C: Text = B2C[0]; Text2 = S75; break;
                case 0x2D: Text = B2D[0]; Text2 = S75; break;
                case 0x2E: Text = B2E[0]; Text2 = S75; break;
                case 0x2F: Text = B2F[0]; Text2 = S75; break;
                case 0x30: Text = B30[0]; Text2 = S75; break;
                case 0x31: Text = B31[0]; Text2 = S75; break;
                case 0x33: Text = B33[0]; Text2 = S75; break;
                case 0x34: Text = B34[0]; Text2 = S75; break;
                case 0x35: Text = B35[0]; Text2 = S75; break;
                case 0x36: Text = B36[0]; Text2 = S75; break;
                case 0x37: Text = B37[0]; Text2 = S75; break;
                case 0x38: Text = B38[0]; Text2 = S75; break;
                case 0x39: Text = B39[0]; Text2 = S75; break;
                case 0x3A: Text = B3A[0]; Text2 = S75; break;
                case 0x3B: Text = B3B[0]; Text2 = S75; break;
                case 0x3C: Text = B3C[0]; Text2 = S75; break;

                case 0x3D: Text = B3D[0]; Text2 = S75; break;
                case 0x3E: Text = B3E[0]; Text2 = S75; break;
                case 0x3F: Text = B3F[0]; Text2 = S75; break;
                case 0x40: Text = B40[0]; Text2 = S75; break;
                case 0x41: Text = B41[0]; Text2 = S75; break;
                case 0x42: Text = B42[0]; Text2 = S75; break;
                case 0x43: Text = B43[0]; Text2 = S75; break;
                case 0x44: Text = B44[0]; Text2 = S75; break;
                case 0x45: Text = B45[0]; Text2 = S75; break;
                case 0x46: Text = B46[0]; Text2 = S75; break;
                case 0x47: Text = B47[0]; Text2 = S75; break;
                case 0x48: Text = B48[0]; Text2 = S75; break;
                case 0x49: Text = B49[0]; Text2 = S75; break;
                case 0x4A: Text = B4A[0]; Text2 = S75; break;
                case 0x4B: Text = B4B[0]; Text2 = S75; break;
                case 0x4C: Text = B4C[0]; Text2 = S75; break;
                case 0x4D: Text = B4D[0]; Text2 = S75; break;
                case 0x4E: Text = B4E[0]; Text2 = S75; break;
                case 0x4F: Text = B4F[0]; Text2 = S75; break;
                case 0x50: Text = B50[0]; Text2 = S75; break;
                case 0x51: Text = B51[0]; Text2 = S75; break;
                case 0x52: Text = B52[0]; Text2 = S75; break;
                case 0x53: Text = B53[0]; Text2 = S75; break;

                case 0x54: Text = B54[0]; Text2 = S75; break;
                case 0x55: Text = B55[0]; Text2 = S75; break;
                case 0x56: Text = B56[0]; Text2 = S75; break;
                case 0x57: Text = B57[0]; Text2 = S75; break;
                case 0x58: Text = B58[0]; Text2 = S75; break;
                case 0x59: Text = B59[0]; Text2 = S75; break;
                case 0x5A: Text = B5A[0]; Text2 = S75; break;
                case 0x5B: Text = B5B[0]; Text2 = S75; break;
                case 0x5C: Text = B5C[0]; Text2 = S75; break;
                case 0x5D: Text = B5D[0]; Text2 = S75; break;
                case 0x5E: Text = B5E[0]; Text2 = S75; break;
                case 0x5F: Text = B5F[0]; Text2 = S75; break;
                case 0x60: Text = B60[0]; Text2 = S75; break;
                case 0x61: Text = B61[0]; Text2 = S75; break;
                case 0x62: Text = B62[0]; Text2 = S75; break;
                case 0x63: Text = B63[0]; Text2 = S75; break;
                case 0x64: Text = B64[0]; Text2 = S75; break;
                case 0x65: Text = B65[0]; Text2 = S75; break;


                // These codes do not follow the B-array naming. 0x70–0x77 use S77–S84 and
                // 0x78–0x7C use Text001–Text005, and the 0xF0–0xFC block below repeats the same
                // names with S76.
                case 0x70: Text = S77; Text2 = S75; break;
                case 0x71: Text = S78; Text2 = S75; break;
                case 0x72: Text = S79; Text2 = S75; break;
                case 0x73: Text = S80; Text2 = S75; break;
                case 0x74: Text = S81; Text2 = S75; break;

                case 0x75: Text = S82; Text2 = S75; break;
                case 0x76: Text = S83; Text2 = S75; break;
                case 0x77: Text = S84; Text2 = S75; break;
                case 0x78: Text = Text001; Text2 = S75; break;
                case 0x79: Text = Text002; Text2 = S75; break;
                case 0x7A: Text = Text003; Text2 = S75; break;
                case 0x7B: Text = Text004; Text2 = S75; break;
                case 0x7C: Text = Text005; Text2 = S75; break;

                // 0x7E is the only press-range code in its block, and it is paired with S85.
                case 0x7E: Text = S85; Text2 = S76; break;
                case 0x84: Text = B04[0]; Text2 = S76; break;
                case 0x85: Text = B05[0]; Text2 = S76; break;
                case 0x86: Text = B06[0]; Text2 = S76; break;
                case 0x87: Text = B07[0]; Text2 = S76; break;
                case 0x88: Text = B08[0]; Text2 = S76; break;
                case 0x89: Text = B09[0]; Text2 = S76; break;
                case 0x8A: Text = B0A[0]; Text2 = S76; break;
                case 0x8B: Text = B0B[0]; Text2 = S76; break;
                case 0x8C: Text = B0C[0]; Text2 = S76; break;
                case 0x8D: Text = B0D[0]; Text2 = S76; break;
                case 0x8E: Text = B0E[0]; Text2 = S76; break;
                case 0x8F: Text = B0F[0]; Text2 = S76; break;
                case 0x90: Text = B10[0]; Text2 = S76; break;
                case 0x91: Text = B11[0]; Text2 = S76; break;
                case 0x92: Text = B12[0]; Text2 = S76; break;
                case 0x93: Text = B13[0]; Text2 = S76; break;
                case 0x94: Text = B14[0]; Text2 = S76; break;
                case 0x95: Text = B15[0]; Text2 = S76; break;
                case 0x96: Text = B16[0]; Text2 = S76; break;
                case 0x97: Text = B17[0]; Text2 = S76; break;
                case 0x98: Text = B18[0]; Text2 = S76; break;
                case 0x99: Text = B19[0]; Text2 = S76; break;
                case 0x9A: Text = B1A[0]; Text2 = S76; break;
                case 0x9B: Text = B1B[0]; Text2 = S76; break;
                // This is the release-range copy of the Y/Z swap at 0x1C/0x1D. A new language
                // added to one of the four swap blocks must also be added to the other three, or
                // press and release will show different letters.
                case 0x9C:
                    switch (LangID)
                    {
                        case 0x0407: Text = B1D[0]; Text2 = S76; break;
                        case 0x0807: Text = B1D[0]; Text2 = S76; break;
                        case 0x0C07: Text = B1D[0]; Text2 = S76; break;
                        case 0x1007: Text = B1D[0]; Text2 = S76; break;
                        case 0x1407: Text = B1D[0]; Text2 = S76; break;
                        default: Text = B1C[0]; Text2 = S76; break;
                    }
                    break;
                case 0x9D:
                    switch (LangID)
                    {
                        case 0x0407: Text = B1C[0]; Text2 = S76; break;
                        case 0x0807: Text = B1C[0]; Text2 = S76; break;
                        case 0x0C07: Text = B1C[0]; Text2 = S76; break;
                        case 0x1007: Text = B1C[0]; Text2 = S76; break;
                        case 0x1407: Text = B1C[0]; Text2 = S76; break;
                        default: Text = B1D[0]; Text2 = S76; break;
                    }
                    break;
                case 0x9E: Text = B1E[0]; Text2 = S76; break;
                case 0x9F: Text = B1F[0]; Text2 = S76; break;
                case 0xA0: Text = B20[0]; Text2 = S76; break;
                case 0xA1: Text = B21[0]; Text2 = S76; break;
                case 0xA2: Text = B22[0]; Text2 = S76; break;
                case 0xA3: Text = B23[0]; Text2 = S76; break;
                case 0xA4: Text = B24[0]; Text2 = S76; break;
                case 0xA5: Text = B25[0]; Text2 = S76; break;
                case 0xA6: Text = B26[0]; Text2 = S76; break;
                case 0xA7: Text = B27[0]; Text2 = S76; break;

                case 0xA8: Text = B28[0]; Text2 = S76; break;
                case 0xA9: Text = B29[0]; Text2 = S76; break;
                case 0xAA: Text = B2A[0]; Text2 = S76; break;
                case 0xAB: Text = B2B[0]; Text2 = S76; break;
                case 0xAC: Text = B2C[0]; Text2 = S76; break;
                case 0xAD: Text = B2D[0]; Text2 = S76; break;
                case 0xAE: Text = B2E[0]; Text2 = S76; break;
                case 0xAF: Text = B2F[0]; Text2 = S76; break;
                case 0xB0: Text = B30[0]; Text2 = S76; break;
                case 0xB1: Text = B31[0]; Text2 = S76; break;
                case 0xB3: Text = B33[0]; Text2 = S76; break;
                case 0xB4: Text = B34[0]; Text2 = S76; break;
                case 0xB5: Text = B35[0]; Text2 = S76; break;
                case 0xB6: Text = B36[0]; Text2 = S76; break;
                case 0xB7: Text = B37[0]; Text2 = S76; break;
                case 0xB8: Text = B38[0]; Text2 = S76; break;
                case 0xB9: Text = B39[0]; Text2 = S76; break;
                case 0xBA: Text = B3A[0]; Text2 = S76; break;
                case 0xBB: Text = B3B[0]; Text2 = S76; break;
                case 0xBC: Text = B3C[0]; Text2 = S76; break;

                case 0xBD: Text = B3D[0]; Text2 = S76; break;
                case 0xBE: Text = B3E[0]; Text2 = S76; break;
                case 0xBF: Text = B3F[0]; Text2 = S76; break;
                case 0xC0: Text = B40[0]; Text2 = S76; break;
                case 0xC1: Text = B41[0]; Text2 = S76; break;
                case 0xC2: Text = B42[0]; Text2 = S76; break;
                case 0xC3: Text = B43[0]; Text2 = S76; break;
                case 0xC4: Text = B44[0]; Text2 = S76; break;
                case 0xC5: Text = B45[0]; Text2 = S76; break;
                case 0xC6: Text = B46[0]; Text2 = S76; break;
                case 0xC7: Text = B47[0]; Text2 = S76; break;
                case 0xC8: Text = B48[0]; Text2 = S76; break;
                case 0xC9: Text = B49[0]; Text2 = S76; break;
                case 0xCA: Text = B4A[0]; Text2 = S76; break;
                case 0xCB: Text = B4B[0]; Text2 = S76; break;
                case 0xCC: Text = B4C[0]; Text2 = S76; break;
                case 0xCD: Text = B4D[0]; Text2 = S76; break;
                case 0xCE: Text = B4E[0]; Text2 = S76; break;
                case 0xCF: Text = B4F[0]; Text2 = S76; break;
                case 0xD0: Text = B50[0]; Text2 = S76; break;
                case 0xD1: Text = B51[0]; Text2 = S76; break;
                case 0xD2: Text = B52[0]; Text2 = S76; break;
                case 0xD3: Text = B53[0]; Text2 = S76; break;

                case 0xD4: Text = B54[0]; Text2 = S76; break;
                case 0xD5: Text = B55[0]; Text2 = S76; break;
                case 0xD6: Text = B56[0]; Text2 = S76; break;
                case 0xD7: Text = B57[0]; Text2 = S76; break;
                case 0xD8: Text = B58[0]; Text2 = S76; break;
                case 0xD9: Text = B59[0]; Text2 = S76; break;
                case 0xDA: Text = B5A[0]; Text2 = S76; break;
                case 0xDB: Text = B5B[0]; Text2 = S76; break;
                case 0xDC: Text = B5C[0]; Text2 = S76; break;
                case 0xDD: Text = B5D[0]; Text2 = S76; break;
                case 0xDE: Text = B5E[0]; Text2 = S76; break;
                case 0xDF: Text = B5F[0]; Text2 = S76; break;
                case 0xE0: Text = B60[0]; Text2 = S76; break;
                case 0xE1: Text = B61[0]; Text2 = S76; break;
                case 0xE2: Text = B62[0]; Text2 = S76; break;
                case 0xE3: Text = B63[0]; Text2 = S76; break;
                case 0xE4: Text = B64[0]; Text2 = S76; break;
                case 0xE5: Text = B65[0]; Text2 = S76; break;


                case 0xF0: Text = S77; Text2 = S76; break;
                case 0xF1: Text = S78; Text2 = S76; break;
                case 0xF2: Text = S79; Text2 = S76; break;
                case 0xF3: Text = S80; Text2 = S76; break;
                case 0xF4: Text = S81; Text2 = S76; break;

                case 0xF5: Text = S82; Text2 = S76; break;
                case 0xF6: Text = S83; Text2 = S76; break;
                case 0xF7: Text = S84; Text2 = S76; break;
                case 0xF8: Text = Text001; Text2 = S76; break;
                case 0xF9: Text = Text002; Text2 = S76; break;
                case 0xFA: Text = Text003; Text2 = S76; break;
                case 0xFB: Text = Text004; Text2 = S76; break;
                case 0xFC: Text = Text005; Text2 = S76; break;

                // 0xFE is paired with S100, while its low-bit counterpart 0x7E uses S85.
                case 0xFE: Text = S100; Text2 = S76; break;

            }

            // Text and Text2 are always non-null here, because every case assigns both from the
            // tables and unmatched codes keep string.Empty.
            return new string[] { Text, Text2 };
        }

        /// <summary>
        /// Maps a mouse macro code to a four-entry array. Entries [0], [2] and [3] come from the
        /// matching BFF array, and entry [1] is replaced by S75 or S76, so element [1] of a BFF
        /// array is never returned.
        /// </summary>
        public static string[] GetMouseData(int Data, int Data2)
        {
            string Text = string.Empty;
            string Text2 = string.Empty;

            // Datax is written before the switch, so every call overwrites it, even when Data
            // matches nothing. It holds the base-2 text of Data without leading zeros, for example
            // 16 becomes "10000" and 1024 becomes "10000000000".
            Datax = Convert.ToString(Data, 2);

            // Each button uses two adjacent single-bit codes. The lower bit gives S75 and the next
            // bit gives S76, for example 4 and 8 both name BFF4[0]. A value with more than one bit
            // set, such as 3, matches no case and falls through to the empty result.
            switch (Data)
            {
                case Win32Sets.WM_MouseLeftDown: return new string[] { BFF3[0], S75, BFF3[2], BFF3[3] };
                case Win32Sets.WM_MouseLeftUp: return new string[] { BFF3[0], S76, BFF3[2], BFF3[3] };
                case Win32Sets.WM_MouseRightDown: return new string[] { BFF4[0], S75, BFF4[2], BFF4[3] };
                case Win32Sets.WM_MouseRightUp: return new string[] { BFF4[0], S76, BFF4[2], BFF4[3] };
                case Win32Sets.WM_MouseWheelDown: return new string[] { BFF5[0], S75, BFF5[2], BFF5[3] };
                case Win32Sets.WM_MouseWheelUp: return new string[] { BFF5[0], S76, BFF5[2], BFF5[3] };
                case Win32Sets.WM_MouseX1Down: return new string[] { BFF6[0], S75, BFF6[2], BFF6[3] };
                case Win32Sets.WM_MouseX1Up: return new string[] { BFF6[0], S76, BFF6[2], BFF6[3] };
                case Win32Sets.WM_MouseX2Down: return new string[] { BFF7[0], S75, BFF7[2], BFF7[3] };
                case Win32Sets.WM_MouseX2Up: return new string[] { BFF7[0], S76, BFF7[2], BFF7[3] };
                // Code 1024 is decided by Data2. Exactly -120 gives BFF1 and exactly 120 gives
                // BFF2, both with S76. Any other Data2, including multiples of 120, breaks out to
                // the null result.
                case 1024:
                    if (Data2 == -120) return new string[] { BFF1[0], S76, BFF1[2], BFF1[3] };
                    if (Data2 == 120) return new string[] { BFF2[0], S76, BFF2[2], BFF2[3] };
                    break;
                default: break;
            }

            // Unmatched codes return four null entries, not empty strings as GetKeyData does.
            // Callers must null-check every slot.
            return new string[4];
        }

    }
}
