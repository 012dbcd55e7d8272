/*
 * Turns recorded input codes into display strings for a macro, using static string tables and
 * fields of Macro. GetKeyData takes one byte: its low seven bits pick a key name and its top bit
 * picks status S75 or S76, with a few codes outside that pattern. The names for two codes, and for
 * their top-bit twins, swap when the system default language ID is one of five listed values.
 * GetMouseData maps a mouse message code to a four-string array from the BFF tables; for code 1024
 * the wheel delta decides the result. It also stores the code in binary in the shared static
 * Datax.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace HID
{
    public partial class Macro
    {
        /// <summary>
        /// Returns a two-element array {name, status}. Codes 0x04–0x7C pair a name with S75, and
        /// the same code plus 0x80 (0x84–0xFC) gives the same name with S76. For example, 0x05
        /// gives {B05[0], S75} and 0x85 gives {B05[0], S76}. Codes with no case, such as 0x00–0x03,
        /// 0x32, 0x66–0x6F, 0x7D or 0x80–0x83, return two empty strings rather than throwing, so
        /// any byte is accepted.
        /// </summary>
        public static string[] GetKeyData(byte Data)
        {
            // Read again on every call, so a change to the system default language shows on the
            // next call. It is only consulted for 0x1C, 0x1D, 0x9C and 0x9D.
            ushort LangID = GetSystemDefaultLangID();
            System.Windows.Forms.InputLanguageCollection installedLanguages = System.Windows.Forms.InputLanguage.InstalledInputLanguages;

            // Runs on every call with the current input language's handle, before the switch reads
            // any table.
            LanguageSelect(System.Windows.Forms.InputLanguage.CurrentInputLanguage.Handle);

            // Both start empty, so a code that matches no case leaves the switch with {"", ""}.
            string KeyName = string.Empty;
            string Status = string.Empty;

            switch (Data)
            {
                // Only element 0 of each B table is read here, so each of these tables needs at
                // least one entry.
                case 0x04: KeyName = B04[0]; Status = S75; break;
                case 0x05: KeyName = B05[0]; Status = S75; break;
                case 0x06: KeyName = B06[0]; Status = S75; break;
                case 0x07: KeyName = B07[0]; Status = S75; break;
                case 0x08: KeyName = B08[0]; Status = S75; break;
                case 0x09: KeyName = B09[0]; Status = S75; break;
                case 0x0A: KeyName = B0A[0]; Status = S75; break;
                case 0x0B: KeyName = B0B[0]; Status = S75; break;
                case 0x0C: KeyName = B0C[0]; Status = S75; break;
                case 0x0D: KeyName = B0D[0]; Status = S75; break;
                case 0x0E: KeyName = B0E[0]; Status = S75; break;
                case 0x0F: KeyName = B0F[0]; Status = S75; break;
                case 0x10: KeyName = B10[0]; Status = S75; break;
                case 0x11: KeyName = B11[0]; Status = S75; break;
                case 0x12: KeyName = B12[0]; Status = S75; break;
                case 0x13: KeyName = B13[0]; Status = S75; break;
                case 0x14: KeyName = B14[0]; Status = S75; break;
                case 0x15: KeyName = B15[0]; Status = S75; break;
                case 0x16: KeyName = B16[0]; Status = S75; break;
                case 0x17: KeyName = B17[0]; Status = S75; break;
                case 0x18: KeyName = B18[0]; Status = S75; break;
                case 0x19: KeyName = B19[0]; Status = S75; break;
                case 0x1A: KeyName = B1A[0]; Status = S75; break;
                case 0x1B: KeyName = B1B[0]; Status = S75; break;

                // For LangID 0x0407, 0x0807, 0x0C07, 0x1007 or 0x1407, code 0x1C shows B1D's name
                // instead of B1C's. Any other LangID keeps the direct mapping. Example: LangID
                // 0x0807 with Data 0x1C gives {B1D[0], S75}, while LangID 0x0409 gives {B1C[0],
                // S75}.
                case 0x1C:
                    switch (LangID)
                    {
                        case 0x0407: KeyName = B1D[0]; Status = S75; break;
                        case 0x0807: KeyName = B1D[0]; Status = S75; break;
                        case 0x0C07: KeyName = B1D[0]; Status = S75; break;
                        case 0x1007: KeyName = B1D[0]; Status = S75; break;
                        case 0x1407: KeyName = B1D[0]; Status = S75; break;
                        default: KeyName = B1C[0]; Status = S75; break;
                    }
                    break;
                // Mirror of the 0x1C case, so the two codes swap names rather than both showing
                // one name. Editing the language list in one case without the other would make
                // both codes show the same name for that language.
                case 0x1D:
                    switch (LangID)
                    {
                        case 0x0407: KeyName = B1C[0]; Status = S75; break;
                        case 0x0807: KeyName = B1C[0]; Status = S75; break;
                        case 0x0C07: KeyName = B1C[0]; Status = S75; break;
                        case 0x1007: KeyName = B1C[0]; Status = S75; break;
                        case 0x1407: KeyName = B1C[0]; Status = S75; break;
                        default: KeyName = B1D[0]; Status = S75; break;
                    }
                    break;


                case 0x1E: KeyName = B1E[0]; Status = S75; break;
                case 0x1F: KeyName = B1F[0]; Status = S75; break;
                case 0x20: KeyName = B20[0]; Status = S75; break;
                case 0x21: KeyName = B21[0]; Status = S75; break;
                case 0x22: KeyName = B22[0]; Status = S75; break;
                case 0x23: KeyName = B23[0]; Status = S75; break;
                case 0x24: KeyName = B24[0]; Status = S75; break;
                case 0x25: KeyName = B25[0]; Status = S75; break;
                case 0x26: KeyName = B26[0]; Status = S75; break;
                case 0x27: KeyName = B27[0]; Status = S75; break;

                case 0x28: KeyName = B28[0]; Status = S75; break;
                case 0x29: KeyName = B29[0]; Status = S75; break;
                case 0x2A: KeyName = B2A[0]; Status = S75; break;
                case 0x2B: KeyName = B2B[0]; Status = S75; break;
                case 0x2C: KeyName = B2C[0]; Status = S75; break;
                case 0x2D: KeyName = B2D[0]; Status = S75; break;
                case 0x2E: KeyName = B2E[0]; Status = S75; break;
                case 0x2F: KeyName = B2F[0]; Status = S75; break;
                case 0x30: KeyName = B30[0]; Status = S75; break;
                case 0x31: KeyName = B31[0]; Status = S75; break;
                // There is no case for 0x32 here, nor for 0xB2 below, so both return empty
                // strings.
                case 0x33: KeyName = B33[0]; Status = S75; break;
                case 0x34: KeyName = B34[0]; Status = S75; break;
                case 0x35: KeyName = B35[0]; Status = S75; break;
                case 0x36: KeyName = B36[0]; Status = S75; break;
                case 0x37: KeyName = B37[0]; Status = S75; break;
                case 0x38: KeyName = B38[0]; Status = S75; break;
                case 0x39: KeyName = B39[0]; Status = S75; break;
                case 0x3A: KeyName = B3A[0]; Status = S75; break;
                case 0x3B: KeyName = B3B[0]; Status = S75; break;
                case 0x3C: KeyName = B3C[0]; Status = S75; break;

                case 0x3D: KeyName = B3D[0]; Status = S75; break;
                case 0x3E: KeyName = B3E[0]; Status = S75; break;
                case 0x3F: KeyName = B3F[0]; Status = S75; break;
                case 0x40: KeyName = B40[0]; Status = S75; break;
                case 0x41: KeyName = B41[0]; Status = S75; break;
                case 0x42: KeyName = B42[0]; Status = S75; break;
                case 0x43: KeyName = B43[0]; Status = S75; break;
                case 0x44: KeyName = B44[0]; Status = S75; break;
                case 0x45: KeyName = B45[0]; Status = S75; break;
                case 0x46: KeyName = B46[0]; Status = S75; break;
                case 0x47: KeyName = B47[0]; Status = S75; break;
                case 0x48: KeyName = B48[0]; Status = S75; break;
                case 0x49: KeyName = B49[0]; Status = S75; break;
                case 0x4A: KeyName = B4A[0]; Status = S75; break;
                case 0x4B: KeyName = B4B[0]; Status = S75; break;
                case 0x4C: KeyName = B4C[0]; Status = S75; break;
                case 0x4D: KeyName = B4D[0]; Status = S75; break;
                case 0x4E: KeyName = B4E[0]; Status = S75; break;
                case 0x4F: KeyName = B4F[0]; Status = S75; break;
                case 0x50: KeyName = B50[0]; Status = S75; break;
                case 0x51: KeyName = B51[0]; Status = S75; break;
                case 0x52: KeyName = B52[0]; Status = S75; break;
                case 0x53: KeyName = B53[0]; Status = S75; break;

                case 0x54: KeyName = B54[0]; Status = S75; break;
                case 0x55: KeyName = B55[0]; Status = S75; break;
                case 0x56: KeyName = B56[0]; Status = S75; break;
                case 0x57: KeyName = B57[0]; Status = S75; break;
                case 0x58: KeyName = B58[0]; Status = S75; break;
                case 0x59: KeyName = B59[0]; Status = S75; break;
                case 0x5A: KeyName = B5A[0]; Status = S75; break;
                case 0x5B: KeyName = B5B[0]; Status = S75; break;
                case 0x5C: KeyName = B5C[0]; Status = S75; break;
                case 0x5D: KeyName = B5D[0]; Status = S75; break;
                case 0x5E: KeyName = B5E[0]; Status = S75; break;
                case 0x5F: KeyName = B5F[0]; Status = S75; break;
                case 0x60: KeyName = B60[0]; Status = S75; break;
                case 0x61: KeyName = B61[0]; Status = S75; break;
                case 0x62: KeyName = B62[0]; Status = S75; break;
                case 0x63: KeyName = B63[0]; Status = S75; break;
                case 0x64: KeyName = B64[0]; Status = S75; break;
                case 0x65: KeyName = B65[0]; Status = S75; break;


                // Codes 0x70–0x77 take their names straight from the string fields S77–S84, and
                // 0x78–0x7C from Text001–Text005, with no array indexing. The same fields serve
                // 0xF0–0xFC with S76.
                case 0x70: KeyName = S77; Status = S75; break;
                case 0x71: KeyName = S78; Status = S75; break;
                case 0x72: KeyName = S79; Status = S75; break;
                case 0x73: KeyName = S80; Status = S75; break;
                case 0x74: KeyName = S81; Status = S75; break;

                case 0x75: KeyName = S82; Status = S75; break;
                case 0x76: KeyName = S83; Status = S75; break;
                case 0x77: KeyName = S84; Status = S75; break;
                case 0x78: KeyName = Text001; Status = S75; break;
                case 0x79: KeyName = Text002; Status = S75; break;
                case 0x7A: KeyName = Text003; Status = S75; break;
                case 0x7B: KeyName = Text004; Status = S75; break;
                case 0x7C: KeyName = Text005; Status = S75; break;

                // 0x7E is the only code below 0x80 paired with S76 instead of S75. Its neighbours
                // 0x7D and 0x7F have no case.
                case 0x7E: KeyName = S85; Status = S76; break;
                // This half repeats the first with 0x80 added: the name comes from the table for
                // Data minus 0x80, and the status is S76. Example: 0xA0 − 0x80 = 0x20, so 0xA0
                // gives {B20[0], S76}.
                case 0x84: KeyName = B04[0]; Status = S76; break;
                case 0x85: KeyName = B05[0]; Status = S76; break;
                case 0x86: KeyName = B06[0]; Status = S76; break;
                case 0x87: KeyName = B07[0]; Status = S76; break;
                case 0x88: KeyName = B08[0]; Status = S76; break;
                case 0x89: KeyName = B09[0]; Status = S76; break;
                case 0x8A: KeyName = B0A[0]; Status = S76; break;
                case 0x8B: KeyName = B0B[0]; Status = S76; break;
                case 0x8C: KeyName = B0C[0]; Status = S76; break;
                case 0x8D: KeyName = B0D[0]; Status = S76; break;
                case 0x8E: KeyName = B0E[0]; Status = S76; break;
                case 0x8F: KeyName = B0F[0]; Status = S76; break;
                case 0x90: KeyName = B10[0]; Status = S76; break;
                case 0x91: KeyName = B11[0]; Status = S76; break;
                case 0x92: KeyName = B12[0]; Status = S76; break;
                case 0x93: KeyName = B13[0]; Status = S76; break;
                case 0x94: KeyName = B14[0]; Status = S76; break;
                case 0x95: KeyName = B15[0]; Status = S76; break;
                case 0x96: KeyName = B16[0]; Status = S76; break;
                case 0x97: KeyName = B17[0]; Status = S76; break;
                case 0x98: KeyName = B18[0]; Status = S76; break;
                case 0x99: KeyName = B19[0]; Status = S76; break;
                case 0x9A: KeyName = B1A[0]; Status = S76; break;
                case 0x9B: KeyName = B1B[0]; Status = S76; break;
                // Same language-dependent swap as 0x1C, paired with S76. It must list the same
                // five LangIDs as the 0x1C case, or the two halves would disagree.
                case 0x9C:
                    switch (LangID)
                    {
                        case 0x0407: KeyName = B1D[0]; Status = S76; break;
                        case 0x0807: KeyName = B1D[0]; Status = S76; break;
                        case 0x0C07: KeyName = B1D[0]; Status = S76; break;
                        case 0x1007: KeyName = B1D[0]; Status = S76; break;
                        case 0x1407: KeyName = B1D[0]; Status = S76; break;
                        default: KeyName = B1C[0]; Status = S76; break;
                    }
                    break;
                // Mirror of 0x1D for the S76 half; it keeps the same five-ID list as the other
                // three swap cases.
                case 0x9D:
                    switch (LangID)
                    {
                        case 0x0407: KeyName = B1C[0]; Status = S76; break;
                        case 0x0807: KeyName = B1C[0]; Status = S76; break;
                        case 0x0C07: KeyName = B1C[0]; Status = S76; break;
                        case 0x1007: KeyName = B1C[0]; Status = S76; break;
                        case 0x1407: KeyName = B1C[0]; Status = S76; break;
                        default: KeyName = B1D[0]; Status = S76; break;
                    }
                    break;
                case 0x9E: KeyName = B1E[0]; Status = S76; break;
                case 0x9F: KeyName = B1F[0]; Status = S76; break;
                case 0xA0: KeyName = B20[0]; Status = S76; break;
                case 0xA1: KeyName = B21[0]; Status = S76; break;
                case 0xA2: KeyName = B22[0]; Status = S76; break;
                case 0xA3: KeyName = B23[0]; Status = S76; break;
                case 0xA4: KeyName = B24[0]; Status = S76; break;
                case 0xA5: KeyName = B25[0]; Status = S76; break;
                case 0xA6: KeyName = B26[0]; Status = S76; break;
                case 0xA7: KeyName = B27[0]; Status = S76; break;

                case 0xA8: KeyName = B28[0]; Status = S76; break;
                case 0xA9: KeyName = B29[0]; Status = S76; break;
                case 0xAA: KeyName = B2A[0]; Status = S76; break;
                case 0xAB: KeyName = B2B[0]; Status = S76; break;
                case 0xAC: KeyName = B2C[0]; Status = S76; break;
                case 0xAD: KeyName = B2D[0]; Status = S76; break;
                case 0xAE: KeyName = B2E[0]; Status = S76; break;
                case 0xAF: KeyName = B2F[0]; Status = S76; break;
                case 0xB0: KeyName = B30[0]; Status = S76; break;
                case 0xB1: KeyName = B31[0]; Status = S76; break;
                // As in the lower half, 0xB1 is followed directly by 0xB3, so 0xB2 falls through
                // to empty strings.
                case 0xB3: KeyName = B33[0]; Status = S76; break;
                case 0xB4: KeyName = B34[0]; Status = S76; break;
                case 0xB5: KeyName = B35[0]; Status = S76; break;
                case 0xB6: KeyName = B36[0]; Status = S76; break;
                case 0xB7: KeyName = B37[0]; Status = S76; break;
                case 0xB8: KeyName = B38[0]; Status = S76; break;
                case 0xB9: KeyName = B39[0]; Status = S76; break;
                case 0xBA: KeyName = B3A[0]; Status = S76; break;
                case 0xBB: KeyName = B3B[0]; Status = S76; break;
                case 0xBC: KeyName = B3C[0]; Status = S76; break;

                case 0xBD: KeyName = B3D[0]; Status = S76; break;
                case 0xBE: KeyName = B3E[0]; Status = S76; break;
                case 0xBF: KeyName = B3F[0]; Status = S76; break;
                case 0xC0: KeyName = B40[0]; Status = S76; break;
                case 0xC1: KeyName = B41[0]; Status = S76; break;
                case 0xC2: KeyName = B42[0]; Status = S76; break;
                case 0xC3: KeyName = B43[0]; Status = S76; break;
                case 0xC4: KeyName = B44[0]; Status = S76; break;
                case 0xC5: KeyName = B45[0]; Status = S76; break;
                case 0xC6: KeyName = B46[0]; Status = S76; break;
                case 0xC7: KeyName = B47[0]; Status = S76; break;
                case 0xC8: KeyName = B48[0]; Status = S76; break;
                case 0xC9: KeyName = B49[0]; Status = S76; break;
                case 0xCA: KeyName = B4A[0]; Status = S76; break;
                case 0xCB: KeyName = B4B[0]; Status = S76; break;
                case 0xCC: KeyName = B4C[0]; Status = S76; break;
                case 0xCD: KeyName = B4D[0]; Status = S76; break;
                case 0xCE: KeyName = B4E[0]; Status = S76; break;
                case 0xCF: KeyName = B4F[0]; Status = S76; break;
                case 0xD0: KeyName = B50[0]; Status = S76; break;
                case 0xD1: KeyName = B51[0]; Status = S76; break;
                case 0xD2: KeyName = B52[0]; Status = S76; break;
                case 0xD3: KeyName = B53[0]; Status = S76; break;

                // 0xD4–0xE5 mirror 0x54–0x65. Codes 0xE6–0xEF, like 0x66–0x6F, have no case and
                // return empty strings.
                case 0xD4: KeyName = B54[0]; Status = S76; break;
                case 0xD5: KeyName = B55[0]; Status = S76; break;
                case 0xD6: KeyName = B56[0]; Status = S76; break;
                case 0xD7: KeyName = B57[0]; Status = S76; break;
                case 0xD8: KeyName = B58[0]; Status = S76; break;
                case 0xD9: KeyName = B59[0]; Status = S76; break;
                case 0xDA: KeyName = B5A[0]; Status = S76; break;
                case 0xDB: KeyName = B5B[0]; Status = S76; break;
                case 0xDC: KeyName = B5C[0]; Status = S76; break;
                case 0xDD: KeyName = B5D[0]; Status = S76; break;
                case 0xDE: KeyName = B5E[0]; Status = S76; break;
                case 0xDF: KeyName = B5F[0]; Status = S76; break;
                case 0xE0: KeyName = B60[0]; Status = S76; break;
                case 0xE1: KeyName = B61[0]; Status = S76; break;
                case 0xE2: KeyName = B62[0]; Status = S76; break;
                case 0xE3: KeyName = B63[0]; Status = S76; break;
                case 0xE4: KeyName = B64[0]; Status = S76; break;
                case 0xE5: KeyName = B65[0]; Status = S76; break;


                // 0xF0–0xFC mirror 0x70–0x7C, reusing S77–S84 and Text001–Text005 but with S76.
                case 0xF0: KeyName = S77; Status = S76; break;
                case 0xF1: KeyName = S78; Status = S76; break;
                case 0xF2: KeyName = S79; Status = S76; break;
                case 0xF3: KeyName = S80; Status = S76; break;
                case 0xF4: KeyName = S81; Status = S76; break;

                case 0xF5: KeyName = S82; Status = S76; break;
                case 0xF6: KeyName = S83; Status = S76; break;
                case 0xF7: KeyName = S84; Status = S76; break;
                case 0xF8: KeyName = Text001; Status = S76; break;
                case 0xF9: KeyName = Text002; Status = S76; break;
                case 0xFA: KeyName = Text003; Status = S76; break;
                case 0xFB: KeyName = Text004; Status = S76; break;
                case 0xFC: KeyName = Text005; Status = S76; break;

                // 0xFE gives S100, not the S85 that 0x7E uses, so this pair breaks the add-0x80
                // pattern; both still carry S76. 0xFD and 0xFF have no case.
                case 0xFE: KeyName = S100; Status = S76; break;

            }

            // KeyName and Status are always non-null here, because every case assigns both from the
            // tables and unmatched codes keep string.Empty.
            return new string[] { KeyName, Status };
        }

        /// <summary>
        /// Returns four strings {name, status, third, fourth}. The name and elements 2 and 3 come
        /// from one BFF table, and element 1 is replaced by S75 or S76. An unmatched code returns
        /// an array of four nulls, unlike GetKeyData's empty strings. A caller indexing 0–3
        /// therefore stays in range but may read null.
        /// </summary>
        public static string[] GetMouseData(int Data, int WheelDelta)
        {
            string KeyName = string.Empty;
            string Status = string.Empty;

            // Set before the switch, so Datax changes on every call, including calls that end with
            // the null array. Example: Data 1024 gives "10000000000". A negative Data gives its
            // 32-digit two's-complement form.
            Datax = Convert.ToString(Data, 2);

            // The Win32Sets members must be constants to serve as case labels. C# rejects
            // duplicate labels, so none of them equals 1024 or another label.
            switch (Data)
            {
                // Each button's down and up messages share one table. Down returns S75 and Up
                // returns S76, so the two results differ only in element 1. Element 1 of the table
                // is never read, but the table needs at least four entries for indexes 2 and 3.
                case Win32Sets.WM_MouseLeftDown: return new string[] { BFF3[0], S75, BFF3[2], BFF3[3] };
                case Win32Sets.WM_MouseLeftUp: return new string[] { BFF3[0], S76, BFF3[2], BFF3[3] };
                case Win32Sets.WM_MouseRightDown: return new string[] { BFF4[0], S75, BFF4[2], BFF4[3] };
                case Win32Sets.WM_MouseRightUp: return new string[] { BFF4[0], S76, BFF4[2], BFF4[3] };
                // These two constants use table BFF5. That is separate from the 1024 case below,
                // which draws on BFF1 or BFF2 and only ever pairs them with S76.
                case Win32Sets.WM_MouseWheelDown: return new string[] { BFF5[0], S75, BFF5[2], BFF5[3] };
                case Win32Sets.WM_MouseWheelUp: return new string[] { BFF5[0], S76, BFF5[2], BFF5[3] };
                // The X1 and X2 pairs follow the same down-S75, up-S76 layout, using tables BFF6
                // and BFF7.
                case Win32Sets.WM_MouseX1Down: return new string[] { BFF6[0], S75, BFF6[2], BFF6[3] };
                case Win32Sets.WM_MouseX1Up: return new string[] { BFF6[0], S76, BFF6[2], BFF6[3] };
                case Win32Sets.WM_MouseX2Down: return new string[] { BFF7[0], S75, BFF7[2], BFF7[3] };
                case Win32Sets.WM_MouseX2Up: return new string[] { BFF7[0], S76, BFF7[2], BFF7[3] };
                // Code 1024 is decided by WheelDelta. Exactly -120 gives BFF1 and exactly 120 gives
                // BFF2, both with S76. Any other WheelDelta, including multiples of 120, breaks out to
                // the null result.
                case 1024:
                    if (WheelDelta == -120) return new string[] { BFF1[0], S76, BFF1[2], BFF1[3] };
                    if (WheelDelta == 120) return new string[] { BFF2[0], S76, BFF2[2], BFF2[3] };
                    break;
                default: break;
            }

            // A fresh array of length four, all null, the same length as every matched result.
            return new string[4];
        }

    }
}
