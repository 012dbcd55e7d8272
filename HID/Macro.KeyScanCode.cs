/*
 * Converts a recorded key event, given as a key name, a status string and an integer scan code,
 * into a single byte. The byte is a press code when the status is S75, or the same code with bit 7
 * set when it is S76. GetKeyScanCode walks one long else-if chain over the shared string tables.
 * For each table it parses element [3] as hexadecimal and compares it with the scan code, and for
 * some tables it also compares element [0] with the key name. The first table that matches decides
 * the result, and 0x00 means nothing matched. The other static fields hold the status and mouse
 * names, the recording state, and the Macrox record for one step.
 */
using System;
using System.Windows;

namespace HID
{
    /// <summary>
    /// Holds the key tables and the status strings as public static fields. The strings have
    /// fixed initializers; the tables have none and must be assigned (LanguageSelect does it)
    /// before GetKeyScanCode is called. Because they are shared, reassigning one changes the
    /// mapping for every caller.
    /// </summary>
    public partial class Macro
    {
        /// <summary>
        /// GetKeyScanCode compares Status with this field and with S76 using string ==, which is
        /// ordinal and case-sensitive. "key down" or "Key down " with a trailing space matches
        /// neither, and the event yields 0x00. The field is not readonly, so assigning new text
        /// changes which status string counts as a press for every later lookup.
        /// </summary>
        public static string S75 = "Key down";//down
        /// <summary>
        /// The release status. A match on this string returns the press code with bit 7 set, so
        /// 0x04 becomes 0x84. A Status equal to neither this field nor S75 never reaches a return
        /// inside the chain and ends at the final 0x00.
        /// </summary>
        public static string S76 = "Key up";//up
        /// <summary>
        /// Names for the modifier codes 0x70 to 0x77 and the mouse codes 0x78 to 0x7C, 0x7E and
        /// 0xFE in GetKeyData, equal to element [0] of BE01 to BE71 and BFF1 to BFF7. RecordMacro
        /// drops a step whose name is empty, and the main window compares the mouse names.
        /// </summary>
        public static string S77 = "L-Ctrl";
        /// <summary>
        /// These names live in ordinary mutable statics, like S77 before them. The initializers run
        /// once when the type is first used, and any later assignment replaces the text for every
        /// reader.
        /// </summary>
        public static string S78 = "L-Shift";
        public static string S79 = "L-Alt";
        public static string S80 = "L-Win";
        public static string S81 = "R-Ctrl";
        public static string S82 = "R-Shift";
        public static string S83 = "R-Alt";
        public static string S84 = "R-Win";
        public static string S85 = "Scroll Down";
        public static string S100 = "Scroll Up";
        public static string Text001 = "Left Click";
        public static string Text002 = "Right Click";
        public static string Text003 = "Scroll Click";
        public static string Text004 = "Backward";
        public static string Text005 = "Forward";
        /// <summary>
        /// GetKeyScanCode reads each table at [0] for the key name and at [3] for the scan code as
        /// hex text. Any table the chain reaches must therefore be assigned and hold at least four
        /// elements. A null table throws NullReferenceException, a shorter one throws
        /// IndexOutOfRangeException, and [3] text that is not valid hex throws FormatException from
        /// Convert.ToInt32. Elements [1] and [2] are not read by that method.
        /// </summary>
        public static string[] B04;//A0x04
        public static string[] B05;//B0x05
        public static string[] B06;//C0x06
        public static string[] B07;//D0x07
        public static string[] B08;//E0x08
        public static string[] B09;//F0x09
        public static string[] B0A;//G0x0A
        public static string[] B0B;//H0x0B
        public static string[] B0C;//I0x0C
        public static string[] B0D;//J0x0D
        public static string[] B0E;//K0x0E
        public static string[] B0F;//L0x0F
        public static string[] B10;//M0x10
        public static string[] B11;//N0x11
        public static string[] B12;//O0x12
        public static string[] B13;//P0x13
        public static string[] B14;//Q0x14
        public static string[] B15;//R0x15
        public static string[] B16;//S0x16
        public static string[] B17;//T0x17
        public static string[] B18;//U0x18
        public static string[] B19;//V0x19
        public static string[] B1A;//W0x1A
        public static string[] B1B;//X0x1B
        public static string[] B1C;//Y0x1C
        public static string[] B1D;//Z0x1D
        public static string[] B1E;//10x1E
        public static string[] B1F;//20x1F
        public static string[] B20;//30x20
        public static string[] B21;//40x21
        public static string[] B22;//50x22
        public static string[] B23;//60x23
        public static string[] B24;//70x24
        public static string[] B25;//80x25
        public static string[] B26;//90x26
        /// <summary>
        /// The digit tables B1E to B27 are matched on [3] alone. Their press codes run from 0x1E to
        /// 0x27 and their releases from 0x9E to 0xA7.
        /// </summary>
        public static string[] B27;//00x27
        public static string[] B28;//Return0x28
        public static string[] B29;//Esc0x29
        public static string[] B2A;//Backspace0x2A
        public static string[] B2B;//Tab0x2B
        public static string[] B2C;//Space0x2C
        public static string[] B2D;//-0x2D
        public static string[] B2E;//=0x2E
        public static string[] B2F;//[0x2F
        public static string[] B30;//]0x30
        public static string[] B31;//Backslash0x31
        public static string[] B33;//0x33
        public static string[] B34;//'0x34
        public static string[] B35;//`0x35
        public static string[] B36;//,0x36
        public static string[] B37;//.0x37
        public static string[] B38;///0x38
        /// <summary>
        /// Tables B39 to B45 give press codes 0x39 to 0x45 and releases 0xB9 to 0xC5, matched on
        /// scan code only.
        /// </summary>
        public static string[] B39;//CapsLock0x39
        public static string[] B3A;//F10x3A
        public static string[] B3B;//F20x3B
        public static string[] B3C;//F30x3C
        public static string[] B3D;//F40x3D
        public static string[] B3E;//F50x3E
        public static string[] B3F;//F60x3F
        public static string[] B40;//F70x40
        public static string[] B41;//F80x41
        public static string[] B42;//F90x42
        public static string[] B43;//F100x43
        public static string[] B44;//F110x44
        public static string[] B45;//F120x45
        public static string[] B46;//PrintScreen0x46
        public static string[] B461;//PrintScreen0xC6
        public static string[] B47;//ScrollLock0x47
        public static string[] B48;//Pause0x48
        public static string[] B49;//Insert0x49
        public static string[] B4A;//Home0x4A
        public static string[] B4B;//PageUp0x4B
        public static string[] B4C;//Delete0x4C
        public static string[] B4D;//End0x4D
        public static string[] B4E;//PageDown0x4E
        public static string[] B4F;//Right0x4F
        public static string[] B50;//Left0x50
        public static string[] B51;//Down0x51
        public static string[] B52;//Up0x52
        /// <summary>
        /// B53 to B58 are tested after the navigation tables and take no name check. B59 to B62 do
        /// compare Key with [0] and sit near the top of the chain.
        /// </summary>
        public static string[] B53;//NumLock0x53
        public static string[] B54;//KeypadDivide0x54
        public static string[] B55;//KeypadMultiply0x55
        public static string[] B56;//KeypadMinus0x56
        public static string[] B57;//KeypadAdd0x57
        public static string[] B58;//KeypadEnter0x58
        public static string[] B59;//Keypad10x59
        public static string[] B5A;//Keypad20x5A
        public static string[] B5B;//Keypad30x5B
        public static string[] B5C;//Keypad40x5C
        public static string[] B5D;//Keypad50x5D
        public static string[] B5E;//Keypad60x5E
        public static string[] B5F;//Keypad70x5F
        public static string[] B60;//Keypad80x60
        public static string[] B61;//Keypad90x61
        public static string[] B62;//Keypad00x62
        public static string[] B63;//KeypadDecimal0x63
        public static string[] B64;//NonUSBackslash0x64
        public static string[] B65;//Application0x65
        public static string[] BE0;//LeftControl0xE0
        public static string[] BE1;//LeftShift0xE1
        public static string[] BE2;//LeftAlt0xE2
        public static string[] BE3;//LeftGUI0xE3
        public static string[] BE4;//RightControl0xE4
        public static string[] BE5;//RightShift0xE5
        public static string[] BE6;//RightAlt0xE6
        public static string[] BE7;//RightGUI0xE7
        /// <summary>
        /// GetKeyScanCode matches this set, BE01 to BE71, to press codes 0x70 to 0x77, and each
        /// branch requires both [3] and [0] to agree. Because of the name check, two of these
        /// tables may share a [3] value and still be told apart by Key.
        /// </summary>
        public static string[] BE01;//LeftControl0xE0
        public static string[] BE11;//LeftShift0xE1
        public static string[] BE21;//LeftAlt0xE2
        public static string[] BE31;//LeftGUI0xE3
        public static string[] BE41;//RightControl0xE4
        public static string[] BE51;//RightShift0xE5
        public static string[] BE61;//RightAlt0xE6
        public static string[] BE71;//RightGUI0xE7
        /// <summary>
        /// BFF1 and BFF2 are the last two tables tested, and they ignore direction. Either status
        /// returns 0x7E for BFF1 and 0xFE for BFF2, where 0xFE is 0x7E with bit 7 set.
        /// </summary>
        public static string[] BFF1;//Reset
        public static string[] BFF2;//Reset  
        /// <summary>
        /// BFF3 to BFF7 map in order to press codes 0x78 to 0x7C and release codes 0xF8 to 0xFC.
        /// They are matched on [3] alone.
        /// </summary>
        public static string[] BFF3;//Macro1
        public static string[] BFF4;//Macro2
        public static string[] BFF5;//Macro3
        public static string[] BFF6;//Macro4
        public static string[] BFF7;//Macro5
        /// <summary>
        /// Recording state: the previous raw input (rows of 3, 8 and 6 items, sized by
        /// initKeyDatax), the step counter and the stopwatch that times the delays between steps.
        /// </summary>
        public static System.Collections.ArrayList[] KeyboardDatax = new System.Collections.ArrayList[3];
        /// <summary>
        /// The stopwatch is created stopped. It only accumulates time after Start, and Reset or
        /// Restart is needed before it measures from zero again.
        /// </summary>
        public static System.Diagnostics.Stopwatch Watchtime = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Time1 and Time2 are zero when the type loads. Nothing in this method reads or resets
        /// them, so they keep their values between recordings unless a caller assigns them.
        /// </summary>
        public static long Time1;
        public static long Time2;
        /// <summary>
        /// The counter starts at 0 when the type loads and is shared by every user of Macro. It is
        /// not set back automatically when a new recording begins.
        /// </summary>
        public static int MacroCount;
        /// <summary>
        /// A static short that starts at 0. GetKeyScanCode does not read it; its result depends
        /// only on the tables and the two status strings.
        /// </summary>
        public static short lan;

        /// <summary>
        /// One recorded step. Button stays null when RecordMacro records nothing.
        /// </summary>
        public class Macrox
        {
            /// <summary>
            /// All six members are strings that start null. Values such as the step number or delay
            /// are therefore held as text and must be parsed before any arithmetic, and a freshly
            /// constructed step has every field null.
            /// </summary>
            public string VisualKcode;
            public string Kcode;
            public string Button;
            public string Action;
            public string No;
            /// <summary>
            /// Because the delay is text, comparing two steps by this field compares strings rather
            /// than numbers, so "100" orders before "20".
            /// </summary>
            public string Delay;
        }

        /// <summary>
        /// Returns the first matching table's press code when Status equals S75, the same code plus
        /// 0x80 when it equals S76, and 0x00 otherwise. Every press code is at most 0x7E and every
        /// release code is at least 0x84, so bit 7 alone tells the direction. No branch returns
        /// 0x00, so 0x00 always means no result. Each returned byte is a literal in its branch: the
        /// tables decide which branch matches, never the value it returns. Example: released, with
        /// ScanCode equal to the parsed B05[3] and no earlier match, the result is 0x85.
        /// </summary>
        public static Byte GetKeyScanCode(string Key, string Status, int ScanCode)
        {
            // Branches are tried top to bottom, and the first condition that holds is final. If
            // that branch's Status test then fails, later tables are not tried and the method
            // returns 0x00. B04 comes first and checks no name, so it always takes a scan code it
            // shares with any later table. Each test parses its [3] again, with "2A" giving 42, so
            // reaching a late entry parses every earlier table's [3] first. A malformed or null
            // earlier table therefore throws even for a key that would match further down.
            if (ScanCode == Convert.ToInt32(B04[3], 16))
            {

                if (Status == S75)
                {
                    // Press returns the branch's own code, 0x04, which is the lowest press code in
                    // the chain.
                    return 0x04;
                }
                else if (Status == S76)
                {
                    // Release is the press code with bit 7 set: 0x04 + 0x80 = 0x84. A Status equal
                    // to neither string skips both returns, leaves the chain and reaches the final
                    // return of 0x00.
                    return 0x84;
                }
            }
            else if (ScanCode == Convert.ToInt32(B59[3], 16)&& Key == B59[0])
            {
                if (Status == S75)
                {
                    return 0x59;
                }
                else if (Status == S76)
                {
                    // 0x59 + 0x80 = 0xD9. The nine keypad branches that follow keep this rule up
                    // to 0x62, which releases as 0xE2.
                    return 0xD9;
                }
            }
            else if (ScanCode == Convert.ToInt32(B5A[3], 16) && Key == B5A[0])
            {
                if (Status == S75)
                {
                    return 0x5A;
                }
                else if (Status == S76)
                {
                    return 0xDA;
                }
            }
            else if (ScanCode == Convert.ToInt32(B5B[3], 16) && Key == B5B[0])
            {
                if (Status == S75)
                {
                    return 0x5B;
                }
                else if (Status == S76)
                {
                    return 0xDB;
                }
            }
            else if (ScanCode == Convert.ToInt32(B5C[3], 16) && Key == B5C[0])
            {
                if (Status == S75)
                {
                    return 0x5C;
                }
                else if (Status == S76)
                {
                    return 0xDC;
                }
            }
            else if (ScanCode == Convert.ToInt32(B5D[3], 16) && Key == B5D[0])
            {
                if (Status == S75)
                {
                    return 0x5D;
                }
                else if (Status == S76)
                {
                    return 0xDD;
                }
            }
            else if (ScanCode == Convert.ToInt32(B5E[3], 16) && Key == B5E[0])
            {
                if (Status == S75)
                {
                    return 0x5E;
                }
                else if (Status == S76)
                {
                    return 0xDE;
                }
            }
            else if (ScanCode == Convert.ToInt32(B5F[3], 16) && Key == B5F[0])
            {
                if (Status == S75)
                {
                    return 0x5F;
                }
                else if (Status == S76)
                {
                    return 0xDF;
                }
            }
            else if (ScanCode == Convert.ToInt32(B60[3], 16) && Key == B60[0])
            {
                if (Status == S75)
                {
                    return 0x60;
                }
                else if (Status == S76)
                {
                    // Release of 0x60 is 0xE0, that is 0x60 + 0x80. A caller decoding the byte
                    // must read 0xE0 as a release, since no press code reaches 0x80.
                    return 0xE0;
                }
            }
            else if (ScanCode == Convert.ToInt32(B61[3], 16) && Key == B61[0])
            {
                if (Status == S75)
                {
                    return 0x61;
                }
                else if (Status == S76)
                {
                    return 0xE1;
                }
            }
            else if (ScanCode == Convert.ToInt32(B62[3], 16) && Key == B62[0])
            {
                if (Status == S75)
                {
                    return 0x62;
                }
                else if (Status == S76)
                {
                    // 0x62 + 0x80 = 0xE2, the last keypad digit release. The chain then resumes
                    // with the letter tables at B05.
                    return 0xE2;
                }
            }
            else if (ScanCode == Convert.ToInt32(B05[3], 16))
            {
                if (Status == S75)
                {
                    return 0x05;
                }
                else if (Status == S76)
                {
                    // Release of the second letter table: 0x05 + 0x80 = 0x85. Every release in
                    // this run adds 0x80 the same way.
                    return 0x85;
                }
            }
            else if (ScanCode == Convert.ToInt32(B06[3], 16))
            {
                if (Status == S75)
                {
                    return 0x06;
                }
                else if (Status == S76)
                {
                    return 0x86;
                }
            }
            else if (ScanCode == Convert.ToInt32(B07[3], 16))
            {
                if (Status == S75)
                {
                    return 0x07;
                }
                else if (Status == S76)
                {
                    return 0x87;
                }
            }
            else if (ScanCode == Convert.ToInt32(B08[3], 16))
            {
                if (Status == S75)
                {
                    return 0x08;
                }
                else if (Status == S76)
                {
                    return 0x88;
                }
            }
            else if (ScanCode == Convert.ToInt32(B09[3], 16))
            {
                if (Status == S75)
                {
                    return 0x09;
                }
                else if (Status == S76)
                {
                    return 0x89;
                }
            }
            else if (ScanCode == Convert.ToInt32(B0A[3], 16))
            {
                if (Status == S75)
                {
                    return 0x0A;
                }
                else if (Status == S76)
                {
                    return 0x8A;
                }
            }
            else if (ScanCode == Convert.ToInt32(B0B[3], 16))
            {
                if (Status == S75)
                {
                    return 0x0B;
                }
                else if (Status == S76)
                {
                    return 0x8B;
                }
            }
            else if (ScanCode == Convert.ToInt32(B0C[3], 16))
            {
                if (Status == S75)
                {
                    return 0x0C;
                }
                else if (Status == S76)
                {
                    return 0x8C;
                }
            }
            else if (ScanCode == Convert.ToInt32(B0D[3], 16))
            {
                if (Status == S75)
                {
                    return 0x0D;
                }
                else if (Status == S76)
                {
                    return 0x8D;
                }
            }
            else if (ScanCode == Convert.ToInt32(B0E[3], 16))
            {
                if (Status == S75)
                {
                    return 0x0E;
                }
                else if (Status == S76)
                {
                    return 0x8E;
                }
            }
            else if (ScanCode == Convert.ToInt32(B0F[3], 16))
            {
                if (Status == S75)
                {
                    return 0x0F;
                }
                else if (Status == S76)
                {
                    return 0x8F;
                }
            }
            else if (ScanCode == Convert.ToInt32(B10[3], 16))
            {
                if (Status == S75)
                {
                    return 0x10;
                }
                else if (Status == S76)
                {
                    // 0x10 + 0x80 = 0x90. Releases for the letter tables B04 to B1D fall between
                    // 0x84 and 0x9D.
                    return 0x90;
                }
            }
            else if (ScanCode == Convert.ToInt32(B11[3], 16))
            {
                if (Status == S75)
                {
                    return 0x11;
                }
                else if (Status == S76)
                {
                    return 0x91;
                }
            }
            else if (ScanCode == Convert.ToInt32(B12[3], 16))
            {
                if (Status == S75)
                {
                    return 0x12;
                }
                else if (Status == S76)
                {
                    return 0x92;
                }
            }
            else if (ScanCode == Convert.ToInt32(B13[3], 16))
            {
                if (Status == S75)
                {
                    return 0x13;
                }
                else if (Status == S76)
                {
                    return 0x93;
                }
            }
            else if (ScanCode == Convert.ToInt32(B14[3], 16))
            {
                if (Status == S75)
                {
                    return 0x14;
                }
                else if (Status == S76)
                {
                    return 0x94;
                }
            }
            else if (ScanCode == Convert.ToInt32(B15[3], 16))
            {
                if (Status == S75)
                {
                    return 0x15;
                }
                else if (Status == S76)
                {
                    return 0x95;
                }
            }
            else if (ScanCode == Convert.ToInt32(B16[3], 16))
            {
                if (Status == S75)
                {
                    return 0x16;
                }
                else if (Status == S76)
                {
                    return 0x96;
                }
            }
            else if (ScanCode == Convert.ToInt32(B17[3], 16))
            {
                if (Status == S75)
                {
                    return 0x17;
                }
                else if (Status == S76)
                {
                    return 0x97;
                }
            }
            else if (ScanCode == Convert.ToInt32(B18[3], 16))
            {
                if (Status == S75)
                {
                    return 0x18;
                }
                else if (Status == S76)
                {
                    return 0x98;
                }
            }
            else if (ScanCode == Convert.ToInt32(B19[3], 16))
            {
                if (Status == S75)
                {
                    return 0x19;
                }
                else if (Status == S76)
                {
                    return 0x99;
                }
            }
            else if (ScanCode == Convert.ToInt32(B1A[3], 16))
            {
                if (Status == S75)
                {
                    return 0x1A;
                }
                else if (Status == S76)
                {
                    return 0x9A;
                }
            }
            else if (ScanCode == Convert.ToInt32(B1B[3], 16))
            {
                if (Status == S75)
                {
                    return 0x1B;
                }
                else if (Status == S76)
                {
                    return 0x9B;
                }
            }
            else if (ScanCode == Convert.ToInt32(B1C[3], 16))
            {
                if (Status == S75)
                {
                    return 0x1C;
                }
                else if (Status == S76)
                {
                    return 0x9C;
                }
            }
            else if (ScanCode == Convert.ToInt32(B1D[3], 16))
            {
                if (Status == S75)
                {
                    return 0x1D;
                }
                else if (Status == S76)
                {
                    return 0x9D;
                }
            }
            else if (ScanCode == Convert.ToInt32(B1E[3], 16))
            {
                // The first digit table. Its press code 0x1E continues directly after the letter
                // codes, and its release is 0x9E.
                if (Status == S75)
                {
                    return 0x1E;
                }
                else if (Status == S76)
                {
                    return 0x9E;
                }
            }
            else if (ScanCode == Convert.ToInt32(B1F[3], 16))
            {
                if (Status == S75)
                {
                    return 0x1F;
                }
                else if (Status == S76)
                {
                    return 0x9F;
                }
            }
            else if (ScanCode == Convert.ToInt32(B20[3], 16))
            {
                if (Status == S75)
                {
                    return 0x20;
                }
                else if (Status == S76)
                {
                    // 0x20 + 0x80 = 0xA0. The digit and symbol releases that follow stay between
                    // 0xA0 and 0xB7.
                    return 0xA0;
                }
            }
            else if (ScanCode == Convert.ToInt32(B21[3], 16))
            {
                if (Status == S75)
                {
                    return 0x21;
                }
                else if (Status == S76)
                {
                    return 0xA1;
                }
            }
            else if (ScanCode == Convert.ToInt32(B22[3], 16))
            {
                if (Status == S75)
                {
                    return 0x22;
                }
                else if (Status == S76)
                {
                    return 0xA2;
                }
            }
            else if (ScanCode == Convert.ToInt32(B23[3], 16))
            {
                if (Status == S75)
                {
                    return 0x23;
                }
                else if (Status == S76)
                {
                    return 0xA3;
                }
            }
            else if (ScanCode == Convert.ToInt32(B24[3], 16))
            {
                if (Status == S75)
                {
                    return 0x24;
                }
                else if (Status == S76)
                {
                    return 0xA4;
                }
            }
            else if (ScanCode == Convert.ToInt32(B25[3], 16))
            {
                if (Status == S75)
                {
                    return 0x25;
                }
                else if (Status == S76)
                {
                    return 0xA5;
                }
            }
            else if (ScanCode == Convert.ToInt32(B26[3], 16))
            {
                if (Status == S75)
                {
                    return 0x26;
                }
                else if (Status == S76)
                {
                    return 0xA6;
                }
            }
            else if (ScanCode == Convert.ToInt32(B27[3], 16))
            {
                if (Status == S75)
                {
                    return 0x27;
                }
                else if (Status == S76)
                {
                    return 0xA7;
                }
            }
            else if (ScanCode == Convert.ToInt32(B28[3], 16))
            {
                // Matched on scan code alone, so any Key name paired with this table's [3] value
                // returns 0x28 on press or 0xA8 on release.
                if (Status == S75)
                {
                    return 0x28;
                }
                else if (Status == S76)
                {
                    return 0xA8;
                }
            }
            else if (ScanCode == Convert.ToInt32(B29[3], 16))
            {
                if (Status == S75)
                {
                    return 0x29;
                }
                else if (Status == S76)
                {
                    return 0xA9;
                }
            }
            else if (ScanCode == Convert.ToInt32(B2A[3], 16))
            {
                if (Status == S75)
                {
                    return 0x2A;
                }
                else if (Status == S76)
                {
                    return 0xAA;
                }
            }
            else if (ScanCode == Convert.ToInt32(B2B[3], 16))
            {
                if (Status == S75)
                {
                    return 0x2B;
                }
                else if (Status == S76)
                {
                    return 0xAB;
                }
            }
            else if (ScanCode == Convert.ToInt32(B2C[3], 16))
            {
                if (Status == S75)
                {
                    return 0x2C;
                }
                else if (Status == S76)
                {
                    return 0xAC;
                }
            }
            else if (ScanCode == Convert.ToInt32(B2D[3], 16))
            {
                if (Status == S75)
                {
                    return 0x2D;
                }
                else if (Status == S76)
                {
                    return 0xAD;
                }
            }
            else if (ScanCode == Convert.ToInt32(B2E[3], 16))
            {
                if (Status == S75)
                {
                    return 0x2E;
                }
                else if (Status == S76)
                {
                    return 0xAE;
                }
            }
            else if (ScanCode == Convert.ToInt32(B2F[3], 16))
            {
                if (Status == S75)
                {
                    return 0x2F;
                }
                else if (Status == S76)
                {
                    return 0xAF;
                }
            }
            else if (ScanCode == Convert.ToInt32(B30[3], 16))
            {
                if (Status == S75)
                {
                    return 0x30;
                }
                else if (Status == S76)
                {
                    return 0xB0;
                }
            }
            else if (ScanCode == Convert.ToInt32(B31[3], 16))
            {
                if (Status == S75)
                {
                    return 0x31;
                }
                else if (Status == S76)
                {
                    return 0xB1;
                }
            }
            else if (ScanCode == Convert.ToInt32(B33[3], 16))
            {
                if (Status == S75)
                {
                    return 0x33;
                }
                else if (Status == S76)
                {
                    return 0xB3;
                }
            }
            else if (ScanCode == Convert.ToInt32(B34[3], 16))
            {
                if (Status == S75)
                {
                    return 0x34;
                }
                else if (Status == S76)
                {
                    return 0xB4;
                }
            }
            else if (ScanCode == Convert.ToInt32(B35[3], 16))
            {
                if (Status == S75)
                {
                    return 0x35;
                }
                else if (Status == S76)
                {
                    return 0xB5;
                }
            }
            else if (ScanCode == Convert.ToInt32(B36[3], 16))
            {
                if (Status == S75)
                {
                    return 0x36;
                }
                else if (Status == S76)
                {
                    return 0xB6;
                }
            }
            else if (ScanCode == Convert.ToInt32(B37[3], 16))
            {
                if (Status == S75)
                {
                    return 0x37;
                }
                else if (Status == S76)
                {
                    return 0xB7;
                }
            }
            else if (ScanCode == Convert.ToInt32(B38[3], 16) && Key == B38[0])
            {
                if (Status == S75)
                {
                    return 0x38;
                }
                else if (Status == S76)
                {
                    return 0xB8;
                }
            }
            else if (ScanCode == Convert.ToInt32(B39[3], 16))
            {
                if (Status == S75)
                {
                    return 0x39;
                }
                else if (Status == S76)
                {
                    return 0xB9;
                }
            }
            else if (ScanCode == Convert.ToInt32(B3A[3], 16))
            {
                if (Status == S75)
                {
                    return 0x3A;
                }
                else if (Status == S76)
                {
                    return 0xBA;
                }
            }
            else if (ScanCode == Convert.ToInt32(B3B[3], 16))
            {
                if (Status == S75)
                {
                    return 0x3B;
                }
                else if (Status == S76)
                {
                    return 0xBB;
                }
            }
            else if (ScanCode == Convert.ToInt32(B3C[3], 16))
            {
                if (Status == S75)
                {
                    return 0x3C;
                }
                else if (Status == S76)
                {
                    return 0xBC;
                }
            }
            else if (ScanCode == Convert.ToInt32(B3D[3], 16))
            {
                if (Status == S75)
                {
                    return 0x3D;
                }
                else if (Status == S76)
                {
                    return 0xBD;
                }
            }
            else if (ScanCode == Convert.ToInt32(B3E[3], 16))
            {
                if (Status == S75)
                {
                    return 0x3E;
                }
                else if (Status == S76)
                {
                    return 0xBE;
                }
            }
            else if (ScanCode == Convert.ToInt32(B3F[3], 16))
            {
                if (Status == S75)
                {
                    return 0x3F;
                }
                else if (Status == S76)
                {
                    return 0xBF;
                }
            }
            else if (ScanCode == Convert.ToInt32(B40[3], 16))
            {
                if (Status == S75)
                {
                    return 0x40;
                }
                else if (Status == S76)
                {
                    return 0xC0;
                }
            }
            else if (ScanCode == Convert.ToInt32(B41[3], 16))
            {
                if (Status == S75)
                {
                    return 0x41;
                }
                else if (Status == S76)
                {
                    return 0xC1;
                }
            }
            else if (ScanCode == Convert.ToInt32(B42[3], 16))
            {
                if (Status == S75)
                {
                    return 0x42;
                }
                else if (Status == S76)
                {
                    return 0xC2;
                }
            }
            else if (ScanCode == Convert.ToInt32(B43[3], 16))
            {
                if (Status == S75)
                {
                    return 0x43;
                }
                else if (Status == S76)
                {
                    return 0xC3;
                }
            }
            else if (ScanCode == Convert.ToInt32(B44[3], 16))
            {
                if (Status == S75)
                {
                    return 0x44;
                }
                else if (Status == S76)
                {
                    return 0xC4;
                }
            }
            else if (ScanCode == Convert.ToInt32(B45[3], 16))
            {
                if (Status == S75)
                {
                    return 0x45;
                }
                else if (Status == S76)
                {
                    // 0x45 + 0x80 = 0xC5, the release code for the last of the twelve function key
                    // tables.
                    return 0xC5;
                }
            }
            else if (ScanCode == Convert.ToInt32(B46[3], 16) && Key == B46[0])
            {
                if (Status == S75)
                {
                    return 0x46;
                }
                else if (Status == S76)
                {
                    // 0x46 + 0x80 = 0xC6. This value is produced only through this branch; no
                    // table field is read to build it.
                    return 0xC6;
                }
            }
            else if (ScanCode == Convert.ToInt32(B47[3], 16))
            {
                if (Status == S75)
                {
                    return 0x47;
                }
                else if (Status == S76)
                {
                    return 0xC7;
                }
            }
            else if (ScanCode == Convert.ToInt32(B48[3], 16) && Key == B48[0])
            {
                if (Status == S75)
                {
                    return 0x48;
                }
                else if (Status == S76)
                {
                    return 0xC8;
                }
            }
            else if (ScanCode == Convert.ToInt32(B49[3], 16))
            {
                if (Status == S75)
                {
                    return 0x49;
                }
                else if (Status == S76)
                {
                    return 0xC9;
                }
            }
            else if (ScanCode == Convert.ToInt32(B4A[3], 16))
            {
                if (Status == S75)
                {
                    return 0x4A;
                }
                else if (Status == S76)
                {
                    return 0xCA;
                }
            }
            else if (ScanCode == Convert.ToInt32(B4B[3], 16))
            {
                if (Status == S75)
                {
                    return 0x4B;
                }
                else if (Status == S76)
                {
                    return 0xCB;
                }
            }
            else if (ScanCode == Convert.ToInt32(B4C[3], 16) && Key == B4C[0])
            {
                if (Status == S75)
                {
                    return 0x4C;
                }
                else if (Status == S76)
                {
                    return 0xCC;
                }
            }
            else if (ScanCode == Convert.ToInt32(B4D[3], 16))
            {
                if (Status == S75)
                {
                    return 0x4D;
                }
                else if (Status == S76)
                {
                    return 0xCD;
                }
            }
            else if (ScanCode == Convert.ToInt32(B4E[3], 16))
            {
                if (Status == S75)
                {
                    return 0x4E;
                }
                else if (Status == S76)
                {
                    return 0xCE;
                }
            }
            else if (ScanCode == Convert.ToInt32(B4F[3], 16))
            {
                if (Status == S75)
                {
                    return 0x4F;
                }
                else if (Status == S76)
                {
                    return 0xCF;
                }
            }
            else if (ScanCode == Convert.ToInt32(B50[3], 16))
            {
                if (Status == S75)
                {
                    return 0x50;
                }
                else if (Status == S76)
                {
                    return 0xD0;
                }
            }
            else if (ScanCode == Convert.ToInt32(B51[3], 16))
            {
                if (Status == S75)
                {
                    return 0x51;
                }
                else if (Status == S76)
                {
                    return 0xD1;
                }
            }
            else if (ScanCode == Convert.ToInt32(B52[3], 16))
            {
                if (Status == S75)
                {
                    return 0x52;
                }
                else if (Status == S76)
                {
                    return 0xD2;
                }
            }
            else if (ScanCode == Convert.ToInt32(B53[3], 16))
            {
                if (Status == S75)
                {
                    return 0x53;
                }
                else if (Status == S76)
                {
                    return 0xD3;
                }
            }
            else if (ScanCode == Convert.ToInt32(B54[3], 16))
            {
                if (Status == S75)
                {
                    return 0x54;
                }
                else if (Status == S76)
                {
                    return 0xD4;
                }
            }
            else if (ScanCode == Convert.ToInt32(B55[3], 16))
            {
                if (Status == S75)
                {
                    return 0x55;
                }
                else if (Status == S76)
                {
                    return 0xD5;
                }
            }
            else if (ScanCode == Convert.ToInt32(B56[3], 16))
            {
                if (Status == S75)
                {
                    return 0x56;
                }
                else if (Status == S76)
                {
                    return 0xD6;
                }
            }
            else if (ScanCode == Convert.ToInt32(B57[3], 16))
            {
                if (Status == S75)
                {
                    return 0x57;
                }
                else if (Status == S76)
                {
                    return 0xD7;
                }
            }
            else if (ScanCode == Convert.ToInt32(B58[3], 16))
            {
                if (Status == S75)
                {
                    return 0x58;
                }
                else if (Status == S76)
                {
                    return 0xD8;
                }
            }
            else if (ScanCode == Convert.ToInt32(B63[3], 16))
            {
                if (Status == S75)
                {
                    return 0x63;
                }
                else if (Status == S76)
                {
                    return 0xE3;
                }
            }
            else if (ScanCode == Convert.ToInt32(B64[3], 16))
            {
                if (Status == S75)
                {
                    return 0x64;
                }
                else if (Status == S76)
                {
                    return 0xE4;
                }
            }
            else if (ScanCode == Convert.ToInt32(B65[3], 16))
            {
                if (Status == S75)
                {
                    return 0x65;
                }
                else if (Status == S76)
                {
                    return 0xE5;
                }
            }
            else if (ScanCode == Convert.ToInt32(BE01[3], 16) && Key == BE01[0])
            {
                if (Status == S75)
                {
                    return 0x70;
                }
                else if (Status == S76)
                {
                    // 0x70 + 0x80 = 0xF0. The modifier releases run from 0xF0 to 0xF7 in the same
                    // order as the tables.
                    return 0xF0;
                }
            }
            else if (ScanCode == Convert.ToInt32(BE11[3], 16) && Key == BE11[0])
            {
                if (Status == S75)
                {
                    return 0x71;
                }
                else if (Status == S76)
                {
                    return 0xF1;
                }
            }
            else if (ScanCode == Convert.ToInt32(BE21[3], 16) && Key == BE21[0])
            {
                if (Status == S75)
                {
                    return 0x72;
                }
                else if (Status == S76)
                {
                    return 0xF2;
                }
            }
            else if (ScanCode == Convert.ToInt32(BE31[3], 16) && Key == BE31[0])
            {
                if (Status == S75)
                {
                    return 0x73;
                }
                else if (Status == S76)
                {
                    return 0xF3;
                }
            }
            else if (ScanCode == Convert.ToInt32(BE41[3], 16) && Key == BE41[0])
            {
                if (Status == S75)
                {
                    return 0x74;
                }
                else if (Status == S76)
                {
                    return 0xF4;
                }
            }
            else if (ScanCode == Convert.ToInt32(BE51[3], 16) && Key == BE51[0])
            {
                if (Status == S75)
                {
                    return 0x75;
                }
                else if (Status == S76)
                {
                    return 0xF5;
                }
            }
            else if (ScanCode == Convert.ToInt32(BE61[3], 16) && Key == BE61[0])
            {
                if (Status == S75)
                {
                    return 0x76;
                }
                else if (Status == S76)
                {
                    return 0xF6;
                }
            }
            else if (ScanCode == Convert.ToInt32(BE71[3], 16) && Key == BE71[0])
            {
                if (Status == S75)
                {
                    return 0x77;
                }
                else if (Status == S76)
                {
                    return 0xF7;
                }
            }
            else if (ScanCode == Convert.ToInt32(BFF3[3], 16))
            {
                if (Status == S75)
                {
                    return 0x78;
                }
                else if (Status == S76)
                {
                    return 0xF8;
                }
            }
            else if (ScanCode == Convert.ToInt32(BFF4[3], 16))
            {
                if (Status == S75)
                {
                    return 0x79;
                }
                else if (Status == S76)
                {
                    return 0xF9;
                }
            }
            else if (ScanCode == Convert.ToInt32(BFF5[3], 16))
            {
                if (Status == S75)
                {
                    return 0x7A;
                }
                else if (Status == S76)
                {
                    return 0xFA;
                }
            }
            else if (ScanCode == Convert.ToInt32(BFF6[3], 16))
            {
                if (Status == S75)
                {
                    return 0x7B;
                }
                else if (Status == S76)
                {
                    return 0xFB;
                }
            }
            else if (ScanCode == Convert.ToInt32(BFF7[3], 16))
            {
                if (Status == S75)
                {
                    return 0x7C;
                }
                else if (Status == S76)
                {
                    // 0x7C + 0x80 = 0xFC, the highest release code tied to a status. The two
                    // tables after this one ignore the status direction.
                    return 0xFC;
                }
            }
            else if (ScanCode == Convert.ToInt32(BFF1[3], 16))
            {
                if (Status == S76|| Status == S75)
                {
                    return 0x7E;
                }
            }
            else if (ScanCode == Convert.ToInt32(BFF2[3], 16))
            {
                // 0xFE is 0x7E with bit 7 set. It is returned for both statuses, so by the bit-7
                // rule a BFF2 event always reads as a release.
                if (Status == S76 || Status == S75)
                {
                    return 0xFE;
                }
            }
            // Reached when no table's [3] equals ScanCode, or when a branch that needs a name sees
            // a different Key and no later table matches. It is also reached when the matching
            // branch's Status is neither S75 nor S76, and callers cannot tell these cases apart
            // from the byte. Example: ScanCode matches B05 but Status is "pressed", so both inner
            // tests fail and 0x00 is returned.
            return 0x00;
        }
    }
}
