/*
 * Fills the shared static string-array fields of Macro with a table of key and mouse-button rows,
 * choosing one of ten table builders from a 16-bit value. LanguageSelect is the entry point: it
 * reduces its IntPtr argument to a short, matches it against fixed case lists and calls exactly
 * one LangN method, with Lang1_US for anything unmatched. Each LangN method assigns the same
 * fields with freshly created arrays, so the most recent call determines every table field, and
 * the table is complete only once the called method returns. Every row uses one column order: a
 * display label, a hex string, a decimal string and, for most rows, a second hex string. The ten
 * builders differ mainly in the labels and decimal values of the letter, punctuation and B64 rows.
 */
namespace HID
{
    public partial class Macro
    {
        /// <summary>
        /// Returns nothing; its whole effect is reassigning the table fields through one LangN
        /// call, so a layout change is visible to readers only after this returns. The int cast
        /// takes the pointer-sized value and the short cast keeps only its low 16 bits in the
        /// default unchecked context. For example, 0x04070407 becomes 0x0407 and selects Lang3_DE,
        /// while 0x0409 matches no case and selects Lang1_US.
        /// </summary>
        public static void LanguageSelect(System.IntPtr Lan)
        {
            // Every case label is below 0x8000, so a low word with its top bit set becomes a
            // negative short, matches nothing and reaches the default branch. Matching compares
            // exact values, not a mask or the low byte alone, so only the values listed here reach
            // a table other than the default one.
            switch ((short)(int)Lan)
            {
                // A single value selects Lang2_UK, whose table differs from the default one only
                // in the label of B31.
                case 0x0809:
                    Lang2_UK();
                    break;
                // Five values with low byte 0x07 select Lang3_DE; another value with the same low
                // byte, such as 0x1807, is not listed and falls through to Lang1_US.
                case 0x0407:
                case 0x0807:
                case 0x0C07:
                case 0x1007:
                case 0x1407:
                    Lang3_DE();
                    break;
                // Two values with low byte 0x1D select Lang4_SE, which keeps the default letter
                // rows and changes only punctuation labels and values.
                case 0x041D:
                case 0x081D:
                    Lang4_SE();
                    break;
                // Five values with low byte 0x0C select Lang5_FR, the only builder that moves
                // letter labels across more than one pair of fields.
                case 0x040C:
                case 0x080C:
                case 0x0C0C:
                case 0x100C:
                case 0x140C:
                    Lang5_FR();
                    break;
                // A single value selects Lang6_HU.
                case 0x040E:
                    Lang6_HU();
                    break;
                // Twenty values share low byte 0x0A, with the upper byte stepping by 0x04 from
                // 0x04 to 0x50, and every one of them selects Lang7_ES. A value such as 0x540A
                // would continue the pattern but is not listed, so it reaches Lang1_US; routing a
                // new value here means adding another case label.
                case 0x040A:
                case 0x080A:
                case 0x0C0A:
                case 0x100A:
                case 0x140A:
                case 0x180A:
                case 0x1C0A:
                case 0x200A:
                case 0x240A:
                case 0x280A:
                case 0x2C0A:
                case 0x300A:
                case 0x340A:
                case 0x380A:
                case 0x3C0A:
                case 0x400A:
                case 0x440A:
                case 0x480A:
                case 0x4C0A:
                case 0x500A:
                    Lang7_ES();
                    break;
                // Two values with low byte 0x16 select Lang8_PT.
                case 0x0416:
                case 0x0816:
                    Lang8_PT();
                    break;
                // A single value selects Lang9_TR.
                case 0x041F:
                    Lang9_TR();
                    break;
                // Two values with low byte 0x10 select Lang10_IT.
                case 0x0410:
                case 0x0810:
                    Lang10_IT();
                    break;
                // Any value not listed above, zero included, ends here, so an unknown value is not
                // rejected and still leaves every table field assigned, with the default rows.
                default:
                    Lang1_US();
                    break;
            }
        }


        // ===========================================================
        // ========================= LANGUAGE ========================
        // ===========================================================

        private static void Lang1_US()
        {
            // Builds the default table that every unmatched value in LanguageSelect receives. In
            // each B row the first element is the label, the second a two-digit hex string
            // repeating the field name's suffix (B04 holds "04"), the third a decimal string and
            // the fourth a two-digit hex string. For letters and digits here the third element
            // equals the label's character code: 'A' is 65 and 'Z' is 90. The other nine builders
            // keep the second and fourth elements of each B field and vary only the label and
            // third element.
            B04 = new string[] { "A", "04", "65", "1E" };
            B05 = new string[] { "B", "05", "66", "30" };
            B06 = new string[] { "C", "06", "67", "2E" };
            B07 = new string[] { "D", "07", "68", "20" };
            B08 = new string[] { "E", "08", "69", "12" };
            B09 = new string[] { "F", "09", "70", "21" };
            B0A = new string[] { "G", "0A", "71", "22" };
            B0B = new string[] { "H", "0B", "72", "23" };
            B0C = new string[] { "I", "0C", "73", "17" };
            B0D = new string[] { "J", "0D", "74", "24" };
            B0E = new string[] { "K", "0E", "75", "25" };
            B0F = new string[] { "L", "0F", "76", "26" };
            // The rows B04 to B1D run through the alphabet in order in this table, so for example
            // B10 is "M" with 77, and each third value is 65 plus the letter's position from zero:
            // M is the twelfth after A, giving 77.
            B10 = new string[] { "M", "10", "77", "32" };
            B11 = new string[] { "N", "11", "78", "31" };
            B12 = new string[] { "O", "12", "79", "18" };
            B13 = new string[] { "P", "13", "80", "19" };
            B14 = new string[] { "Q", "14", "81", "10" };
            B15 = new string[] { "R", "15", "82", "13" };
            B16 = new string[] { "S", "16", "83", "1F" };
            B17 = new string[] { "T", "17", "84", "14" };
            B18 = new string[] { "U", "18", "85", "16" };
            B19 = new string[] { "V", "19", "86", "2F" };
            B1A = new string[] { "W", "1A", "87", "11" };
            B1B = new string[] { "X", "1B", "88", "2D" };
            // B1C "Y" and B1D "Z" are the two rows that Lang3_DE and Lang6_HU swap; the swap moves
            // the label and the 89 or 90 together while the field keeps its 1C/15 or 1D/2C
            // elements.
            B1C = new string[] { "Y", "1C", "89", "15" };
            B1D = new string[] { "Z", "1D", "90", "2C" };
            // The digit row runs from "1" to "0", so B27 holds "0" after B26 "9". The third
            // elements still follow the character codes, 49 for "1" up to 57 for "9" and 48 for
            // "0", which is why the last field of the row has the smallest third value.
            B1E = new string[] { "1", "1E", "49", "02" };
            B1F = new string[] { "2", "1F", "50", "03" };
            B20 = new string[] { "3", "20", "51", "04" };
            B21 = new string[] { "4", "21", "52", "05" };
            B22 = new string[] { "5", "22", "53", "06" };
            B23 = new string[] { "6", "23", "54", "07" };
            B24 = new string[] { "7", "24", "55", "08" };
            B25 = new string[] { "8", "25", "56", "09" };
            B26 = new string[] { "9", "26", "57", "0A" };
            B27 = new string[] { "0", "27", "48", "0B" };
            // Enter, Esc, Backspace, Tab and Space carry word labels rather than single
            // characters. The third elements "08" and "09" keep a leading zero that no other
            // decimal element here has; read as base-10 integers they are 8 and 9.
            B28 = new string[] { "Enter", "28", "13", "1C" };
            B29 = new string[] { "Esc", "29", "27", "01" };
            B2A = new string[] { "Backspace", "2A", "08", "0E" };
            B2B = new string[] { "Tab", "2B", "09", "0F" };
            B2C = new string[] { "Space", "2C", "32", "39" };
            // The rows B2D to B38 are the punctuation block that most other builders relabel.
            // Their third values here lie between 186 and 222 and, unlike the letter rows, do not
            // equal the label's character code; "-" carries 189 although its character code is 45.
            B2D = new string[] { "-", "2D", "189", "0C"};
            B2E = new string[] { "=", "2E", "187", "0D" };
            B2F = new string[] { "[", "2F", "219", "1A" };
            B30 = new string[] { "]", "30", "221", "1B" };
            // B31 and B64 both carry the label "\\" in this table, so a lookup by label finds two
            // rows; their second, third and fourth elements all differ (31, 220, 2B against 64,
            // 226, 56).
            B31 = new string[] { "\\", "31", "220", "2B" };
            B33 = new string[] { ";", "33", "186", "27" };
            B34 = new string[] { "'", "34", "222", "28" };
            B35 = new string[] { "`", "35", "192", "29" };
            B36 = new string[] { ",", "36", "188", "33" };
            B37 = new string[] { ".", "37", "190", "34" };
            B38 = new string[] { "/", "38", "191", "35" };
            // From CapsLock to App the rows are identical in all ten builders apart from the B64
            // label, so a change to a function, navigation or keypad row has to be repeated in
            // every LangN method to keep the tables consistent.
            B39 = new string[] { "CapsLock", "39", "20", "3A" };
            // The F-key second elements rise from 3A to 45 and the third from 112 to 123, one per
            // key (F5 is 3E and 116), but the fourth runs 3B to 44 for F1 to F10 and then jumps to
            // 57 and 58 for F11 and F12, so it cannot be computed from the key number.
            B3A = new string[] { "F1", "3A", "112", "3B" };
            B3B = new string[] { "F2", "3B", "113", "3C" };
            B3C = new string[] { "F3", "3C", "114", "3D" };
            B3D = new string[] { "F4", "3D", "115", "3E" };
            B3E = new string[] { "F5", "3E", "116", "3F" };
            B3F = new string[] { "F6", "3F", "117", "40" };
            B40 = new string[] { "F7", "40", "118", "41" };
            B41 = new string[] { "F8", "41", "119", "42" };
            B42 = new string[] { "F9", "42", "120", "43" };
            B43 = new string[] { "F10", "43", "121", "44" };
            B44 = new string[] { "F11", "44", "122", "57" };
            B45 = new string[] { "F12", "45", "123", "58" };
            // B46 and B461 share the label "PrintScreen" and the third element 44, but their
            // second elements differ by 0x80: 0x46 | 0x80 gives 0xC6. B461 is the only B row whose
            // second element does not repeat its field suffix. B46's fourth element 2A also
            // appears on BE11, and B461's 37 also appears on B55.
            B46 = new string[] { "PrintScreen", "46", "44", "2A" };
            B461 = new string[] { "PrintScreen", "C6", "44", "37" };
            B47 = new string[] { "ScrollLock", "47", "145", "46" };
            // The fourth element 1D on this row is also used by BE01 and BE41, so a search on the
            // fourth column alone can return three different rows.
            B48 = new string[] { "Break/Pause", "48", "19", "1D" };
            // Navigation rows share fourth elements with keypad rows: Insert and KeyPad0 both hold
            // 52, End and KeyPad1 4F, Left and KeyPad4 4B, Delete and KeyPad. 53. Their second and
            // third elements differ, so only the fourth column collides.
            B49 = new string[] { "Insert", "49", "45", "52" };
            B4A = new string[] { "Home", "4A", "36", "47" };
            B4B = new string[] { "PageUp", "4B", "33", "49" };
            B4C = new string[] { "Delete", "4C", "46", "53" };
            B4D = new string[] { "End", "4D", "35", "4F" };
            B4E = new string[] { "PageDown", "4E", "34", "51" };
            B4F = new string[] { "Right", "4F", "39", "4D" };
            B50 = new string[] { "Left", "50", "37", "4B" };
            B51 = new string[] { "Down", "51", "40", "50" };
            B52 = new string[] { "Up", "52", "38", "48" };
            B53 = new string[] { "NumLock", "53", "144", "45" };
            // KeyPad/ shares its fourth element 35 with B38, and KeyPad* shares 37 with B461, so
            // the keypad operators are distinguishable from those rows only by label, second and
            // third elements.
            B54 = new string[] { "KeyPad/", "54", "111", "35" };
            B55 = new string[] { "KeyPad*", "55", "106", "37" };
            B56 = new string[] { "KeyPad-", "56", "109", "4A" };
            B57 = new string[] { "KeyPad+", "57", "107", "4E" };
            // KeyPad Enter repeats both the third element 13 and the fourth element 1C of B28
            // Enter; the two rows differ only in label and second element (58 against 28).
            B58 = new string[] { "KeyPad Enter", "58", "13", "1C" };
            // Keypad digit rows carry third values 96 plus the digit: KeyPad1 is 97, KeyPad7 is
            // 103 and KeyPad0 is 96, although KeyPad0 is placed last in the field order at B62.
            B59 = new string[] { "KeyPad1", "59", "97", "4F" };
            B5A = new string[] { "KeyPad2", "5A", "98", "50" };
            B5B = new string[] { "KeyPad3", "5B", "99", "51" };
            B5C = new string[] { "KeyPad4", "5C", "100", "4B" };
            B5D = new string[] { "KeyPad5", "5D", "101", "4C" };
            B5E = new string[] { "KeyPad6", "5E", "102", "4D" };
            B5F = new string[] { "KeyPad7", "5F", "103", "47" };
            B60 = new string[] { "KeyPad8", "60", "104", "48" };
            B61 = new string[] { "KeyPad9", "61", "105", "49" };
            B62 = new string[] { "KeyPad0", "62", "96", "52" };
            B63 = new string[] { "KeyPad.", "63", "110", "53" };
            // B64 is the only row from B39 on whose label changes between builders: "\\" here and
            // in the UK and SE tables, "<" in the DE, FR, ES, PT, TR and IT tables, and "í" in the
            // HU table; its other elements stay 64, 226 and 56 in all ten.
            B64 = new string[] { "\\", "64", "226", "56" };
            B65 = new string[] { "App", "65", "93", "5D" };

            // BE0 to BE7 hold only three elements, so index 3 is out of range on them; BE01 to
            // BE71 repeat the same first three elements and add a fourth. The second elements run
            // 70 to 77 in the order of the BE suffix rather than repeating the suffix itself.
            BE0 = new string[] { "L-Ctrl", "70", "162" };
            BE1 = new string[] { "L-Shift", "71", "160" };
            BE2 = new string[] { "L-Alt", "72", "164" };
            BE3 = new string[] { "L-Win", "73", "91" };
            BE4 = new string[] { "R-Ctrl", "74", "163" };
            BE5 = new string[] { "R-Shift", "75", "161" };
            BE6 = new string[] { "R-Alt", "76", "165" };
            BE7 = new string[] { "R-Win", "77", "92" };

            // L-Ctrl and R-Ctrl both have fourth element 1D, and L-Alt and R-Alt both 38, so the
            // fourth column cannot tell left from right for those pairs; the Shift pair (2A, 36)
            // and Win pair (5B, 5C) do differ.
            BE01 = new string[] { "L-Ctrl", "70", "162", "1D" };
            BE11 = new string[] { "L-Shift", "71", "160", "2A" };
            BE21 = new string[] { "L-Alt", "72", "164", "38" };
            BE31 = new string[] { "L-Win", "73", "91", "5B" };
            BE41 = new string[] { "R-Ctrl", "74", "163", "1D" };
            BE51 = new string[] { "R-Shift", "75", "161", "36" };
            BE61 = new string[] { "R-Alt", "76", "165", "38" };
            BE71 = new string[] { "R-Win", "77", "92", "5C" };


            // In BFF rows the fourth element has three hex digits and is the third element written
            // in hex: 306 is 0x132 and 307 is 0x133. Scroll Down and Scroll Up differ by 0x80 in
            // the second element, 0x7E against 0xFE, the same relation as between B46 and B461.
            BFF1 = new string[] { "Scroll Down", "7E", "306", "132" };
            BFF2 = new string[] { "Scroll Up", "FE", "307", "133" };

            // The click and side-button rows follow the same pattern: third elements 301 to 305
            // with fourth elements 12D to 131, for example 301 = 0x12D and 305 = 0x131, and second
            // elements 78 to 7C in sequence.
            BFF3 = new string[] { "Left Click", "78", "301", "12D" };
            BFF4 = new string[] { "Right Click", "79", "302", "12E" };
            BFF5 = new string[] { "Scroll Click", "7A", "303", "12F" };
            BFF6 = new string[] { "Backward", "7B", "304", "130" };
            BFF7 = new string[] { "Forward", "7C", "305", "131" };
        }



        /// <summary>
        /// Produces the same rows as Lang1_US with one change, the label of B31; every other
        /// element, including B31's 31, 220 and 2B, matches the default table, so an edit to any
        /// shared row has to be made in both builders.
        /// </summary>
        private static void Lang2_UK()
        {
            B04 = new string[] { "A", "04", "65", "1E" };
            B05 = new string[] { "B", "05", "66", "30" };
            B06 = new string[] { "C", "06", "67", "2E" };
            B07 = new string[] { "D", "07", "68", "20" };
            B08 = new string[] { "E", "08", "69", "12" };
            B09 = new string[] { "F", "09", "70", "21" };
            B0A = new string[] { "G", "0A", "71", "22" };
            B0B = new string[] { "H", "0B", "72", "23" };
            B0C = new string[] { "I", "0C", "73", "17" };
            B0D = new string[] { "J", "0D", "74", "24" };
            B0E = new string[] { "K", "0E", "75", "25" };
            B0F = new string[] { "L", "0F", "76", "26" };
            B10 = new string[] { "M", "10", "77", "32" };
            B11 = new string[] { "N", "11", "78", "31" };
            B12 = new string[] { "O", "12", "79", "18" };
            B13 = new string[] { "P", "13", "80", "19" };
            B14 = new string[] { "Q", "14", "81", "10" };
            B15 = new string[] { "R", "15", "82", "13" };
            B16 = new string[] { "S", "16", "83", "1F" };
            B17 = new string[] { "T", "17", "84", "14" };
            B18 = new string[] { "U", "18", "85", "16" };
            B19 = new string[] { "V", "19", "86", "2F" };
            B1A = new string[] { "W", "1A", "87", "11" };
            B1B = new string[] { "X", "1B", "88", "2D" };
            B1C = new string[] { "Y", "1C", "89", "15" };
            B1D = new string[] { "Z", "1D", "90", "2C" };
            B1E = new string[] { "1", "1E", "49", "02" };
            B1F = new string[] { "2", "1F", "50", "03" };
            B20 = new string[] { "3", "20", "51", "04" };
            B21 = new string[] { "4", "21", "52", "05" };
            B22 = new string[] { "5", "22", "53", "06" };
            B23 = new string[] { "6", "23", "54", "07" };
            B24 = new string[] { "7", "24", "55", "08" };
            B25 = new string[] { "8", "25", "56", "09" };
            B26 = new string[] { "9", "26", "57", "0A" };
            B27 = new string[] { "0", "27", "48", "0B" };
            B28 = new string[] { "Enter", "28", "13", "1C" };
            B29 = new string[] { "Esc", "29", "27", "01" };
            B2A = new string[] { "Backspace", "2A", "08", "0E" };
            B2B = new string[] { "Tab", "2B", "09", "0F" };
            B2C = new string[] { "Space", "2C", "32", "39" };
            B2D = new string[] { "-", "2D", "189", "0C" };
            B2E = new string[] { "=", "2E", "187", "0D" };
            B2F = new string[] { "[", "2F", "219", "1A" };
            B30 = new string[] { "]", "30", "221", "1B" };
            // The single difference from the default: B31's label becomes "#" while B64 keeps
            // "\\", so in this table the label "\\" appears on one row only.
            B31 = new string[] { "#", "31", "220", "2B" };
            B33 = new string[] { ";", "33", "186", "27" };
            B34 = new string[] { "'", "34", "222", "28" };
            B35 = new string[] { "`", "35", "192", "29" };
            B36 = new string[] { ",", "36", "188", "33" };
            B37 = new string[] { ".", "37", "190", "34" };
            B38 = new string[] { "/", "38", "191", "35" };
            B39 = new string[] { "CapsLock", "39", "20", "3A" };
            B3A = new string[] { "F1", "3A", "112", "3B" };
            B3B = new string[] { "F2", "3B", "113", "3C" };
            B3C = new string[] { "F3", "3C", "114", "3D" };
            B3D = new string[] { "F4", "3D", "115", "3E" };
            B3E = new string[] { "F5", "3E", "116", "3F" };
            B3F = new string[] { "F6", "3F", "117", "40" };
            B40 = new string[] { "F7", "40", "118", "41" };
            B41 = new string[] { "F8", "41", "119", "42" };
            B42 = new string[] { "F9", "42", "120", "43" };
            B43 = new string[] { "F10", "43", "121", "44" };
            B44 = new string[] { "F11", "44", "122", "57" };
            B45 = new string[] { "F12", "45", "123", "58" };
            B46 = new string[] { "PrintScreen", "46", "44", "2A" };
            B461 = new string[] { "PrintScreen", "C6", "44", "37" };
            B47 = new string[] { "ScrollLock", "47", "145", "46" };
            B48 = new string[] { "Break/Pause", "48", "19", "1D" };
            B49 = new string[] { "Insert", "49", "45", "52" };
            B4A = new string[] { "Home", "4A", "36", "47" };
            B4B = new string[] { "PageUp", "4B", "33", "49" };
            B4C = new string[] { "Delete", "4C", "46", "53" };
            B4D = new string[] { "End", "4D", "35", "4F" };
            B4E = new string[] { "PageDown", "4E", "34", "51" };
            B4F = new string[] { "Right", "4F", "39", "4D" };
            B50 = new string[] { "Left", "50", "37", "4B" };
            B51 = new string[] { "Down", "51", "40", "50" };
            B52 = new string[] { "Up", "52", "38", "48" };
            B53 = new string[] { "NumLock", "53", "144", "45" };
            B54 = new string[] { "KeyPad/", "54", "111", "35" };
            B55 = new string[] { "KeyPad*", "55", "106", "37" };
            B56 = new string[] { "KeyPad-", "56", "109", "4A" };
            B57 = new string[] { "KeyPad+", "57", "107", "4E" };
            B58 = new string[] { "KeyPad Enter", "58", "13", "1C" };
            B59 = new string[] { "KeyPad1", "59", "97", "4F" };
            B5A = new string[] { "KeyPad2", "5A", "98", "50" };
            B5B = new string[] { "KeyPad3", "5B", "99", "51" };
            B5C = new string[] { "KeyPad4", "5C", "100", "4B" };
            B5D = new string[] { "KeyPad5", "5D", "101", "4C" };
            B5E = new string[] { "KeyPad6", "5E", "102", "4D" };
            B5F = new string[] { "KeyPad7", "5F", "103", "47" };
            B60 = new string[] { "KeyPad8", "60", "104", "48" };
            B61 = new string[] { "KeyPad9", "61", "105", "49" };
            B62 = new string[] { "KeyPad0", "62", "96", "52" };
            B63 = new string[] { "KeyPad.", "63", "110", "53" };
            B64 = new string[] { "\\", "64", "226", "56" };
            B65 = new string[] { "App", "65", "93", "5D" };

            // For each left/right modifier pair the second element differs by 4 and the third by
            // 1, for example L-Ctrl 70/162 against R-Ctrl 74/163, and L-Win 73/91 against R-Win
            // 77/92.
            BE0 = new string[] { "L-Ctrl", "70", "162" };
            BE1 = new string[] { "L-Shift", "71", "160" };
            BE2 = new string[] { "L-Alt", "72", "164" };
            BE3 = new string[] { "L-Win", "73", "91" };
            BE4 = new string[] { "R-Ctrl", "74", "163" };
            BE5 = new string[] { "R-Shift", "75", "161" };
            BE6 = new string[] { "R-Alt", "76", "165" };
            BE7 = new string[] { "R-Win", "77", "92" };

            BE01 = new string[] { "L-Ctrl", "70", "162", "1D" };
            BE11 = new string[] { "L-Shift", "71", "160", "2A" };
            BE21 = new string[] { "L-Alt", "72", "164", "38" };
            BE31 = new string[] { "L-Win", "73", "91", "5B" };
            BE41 = new string[] { "R-Ctrl", "74", "163", "1D" };
            BE51 = new string[] { "R-Shift", "75", "161", "36" };
            BE61 = new string[] { "R-Alt", "76", "165", "38" };
            BE71 = new string[] { "R-Win", "77", "92", "5C" };

            BFF1 = new string[] { "Scroll Down", "7E", "306", "132" };
            BFF2 = new string[] { "Scroll Up", "FE", "307", "133" };

            BFF3 = new string[] { "Left Click", "78", "301", "12D" };
            BFF4 = new string[] { "Right Click", "79", "302", "12E" };
            BFF5 = new string[] { "Scroll Click", "7A", "303", "12F" };
            BFF6 = new string[] { "Backward", "7B", "304", "130" };
            BFF7 = new string[] { "Forward", "7C", "305", "131" };
        }



        /// <summary>
        /// Keeps the default rows outside the letters, the punctuation block and B64, swaps the Y
        /// and Z rows, and relabels B2D to B38 with a reordering of the default set of third values
        /// (186 to 222). The second and fourth elements stay bound to each field, so only labels
        /// and third values move.
        /// </summary>
        private static void Lang3_DE()
        {
            B04 = new string[] { "A", "04", "65", "1E" };
            B05 = new string[] { "B", "05", "66", "30" };
            B06 = new string[] { "C", "06", "67", "2E" };
            B07 = new string[] { "D", "07", "68", "20" };
            B08 = new string[] { "E", "08", "69", "12" };
            B09 = new string[] { "F", "09", "70", "21" };
            B0A = new string[] { "G", "0A", "71", "22" };
            B0B = new string[] { "H", "0B", "72", "23" };
            B0C = new string[] { "I", "0C", "73", "17" };
            B0D = new string[] { "J", "0D", "74", "24" };
            B0E = new string[] { "K", "0E", "75", "25" };
            B0F = new string[] { "L", "0F", "76", "26" };
            B10 = new string[] { "M", "10", "77", "32" };
            B11 = new string[] { "N", "11", "78", "31" };
            B12 = new string[] { "O", "12", "79", "18" };
            B13 = new string[] { "P", "13", "80", "19" };
            B14 = new string[] { "Q", "14", "81", "10" };
            B15 = new string[] { "R", "15", "82", "13" };
            B16 = new string[] { "S", "16", "83", "1F" };
            B17 = new string[] { "T", "17", "84", "14" };
            B18 = new string[] { "U", "18", "85", "16" };
            B19 = new string[] { "V", "19", "86", "2F" };
            B1A = new string[] { "W", "1A", "87", "11" };
            B1B = new string[] { "X", "1B", "88", "2D" };
            // B1C now holds "Z" with 90 and B1D holds "Y" with 89, while the fields keep 1C/15 and
            // 1D/2C; the third element follows the label, so it still equals the label's character
            // code.
            B1C = new string[] { "Z", "1C", "90", "15" };
            B1D = new string[] { "Y", "1D", "89", "2C" };
            B1E = new string[] { "1", "1E", "49", "02" };
            B1F = new string[] { "2", "1F", "50", "03" };
            B20 = new string[] { "3", "20", "51", "04" };
            B21 = new string[] { "4", "21", "52", "05" };
            B22 = new string[] { "5", "22", "53", "06" };
            B23 = new string[] { "6", "23", "54", "07" };
            B24 = new string[] { "7", "24", "55", "08" };
            B25 = new string[] { "8", "25", "56", "09" };
            B26 = new string[] { "9", "26", "57", "0A" };
            B27 = new string[] { "0", "27", "48", "0B" };
            B28 = new string[] { "Enter", "28", "13", "1C" };
            B29 = new string[] { "Esc", "29", "27", "01" };
            B2A = new string[] { "Backspace", "2A", "08", "0E" };
            B2B = new string[] { "Tab", "2B", "09", "0F" };
            B2C = new string[] { "Space", "2C", "32", "39" };
            // "ß" takes 219 on B2D and "-" moves to B38 together with 189, so the third value 189
            // stays with the "-" label rather than with the field that held it in the default
            // table.
            B2D = new string[] { "ß", "2D", "219", "0C" };
            B2E = new string[] { "´", "2E", "221", "0D" };
            B2F = new string[] { "Ü", "2F", "186", "1A" };
            // B35 "^" takes 220, which the default puts on B31, and B31 "#" takes 191, the default
            // value of "/" on B38; each value appears once in the block, just on a different
            // field.
            B30 = new string[] { "+", "30", "187", "1B" };
            B31 = new string[] { "#", "31", "191", "2B" };
            B33 = new string[] { "Ö", "33", "192", "27" };
            B34 = new string[] { "Ä", "34", "222", "28" };
            B35 = new string[] { "^", "35", "220", "29" };
            B36 = new string[] { ",", "36", "188", "33" };
            B37 = new string[] { ".", "37", "190", "34" };
            B38 = new string[] { "-", "38", "189", "35" };
            B39 = new string[] { "CapsLock", "39", "20", "3A" };
            B3A = new string[] { "F1", "3A", "112", "3B" };
            B3B = new string[] { "F2", "3B", "113", "3C" };
            B3C = new string[] { "F3", "3C", "114", "3D" };
            B3D = new string[] { "F4", "3D", "115", "3E" };
            B3E = new string[] { "F5", "3E", "116", "3F" };
            B3F = new string[] { "F6", "3F", "117", "40" };
            B40 = new string[] { "F7", "40", "118", "41" };
            B41 = new string[] { "F8", "41", "119", "42" };
            B42 = new string[] { "F9", "42", "120", "43" };
            B43 = new string[] { "F10", "43", "121", "44" };
            B44 = new string[] { "F11", "44", "122", "57" };
            B45 = new string[] { "F12", "45", "123", "58" };
            B46 = new string[] { "PrintScreen", "46", "44", "2A" };
            B461 = new string[] { "PrintScreen", "C6", "44", "37" };
            B47 = new string[] { "ScrollLock", "47", "145", "46" };
            B48 = new string[] { "Break/Pause", "48", "19", "1D" };
            B49 = new string[] { "Insert", "49", "45", "52" };
            B4A = new string[] { "Home", "4A", "36", "47" };
            B4B = new string[] { "PageUp", "4B", "33", "49" };
            B4C = new string[] { "Delete", "4C", "46", "53" };
            B4D = new string[] { "End", "4D", "35", "4F" };
            B4E = new string[] { "PageDown", "4E", "34", "51" };
            B4F = new string[] { "Right", "4F", "39", "4D" };
            B50 = new string[] { "Left", "50", "37", "4B" };
            B51 = new string[] { "Down", "51", "40", "50" };
            B52 = new string[] { "Up", "52", "38", "48" };
            B53 = new string[] { "NumLock", "53", "144", "45" };
            B54 = new string[] { "KeyPad/", "54", "111", "35" };
            B55 = new string[] { "KeyPad*", "55", "106", "37" };
            B56 = new string[] { "KeyPad-", "56", "109", "4A" };
            B57 = new string[] { "KeyPad+", "57", "107", "4E" };
            B58 = new string[] { "KeyPad Enter", "58", "13", "1C" };
            B59 = new string[] { "KeyPad1", "59", "97", "4F" };
            B5A = new string[] { "KeyPad2", "5A", "98", "50" };
            B5B = new string[] { "KeyPad3", "5B", "99", "51" };
            B5C = new string[] { "KeyPad4", "5C", "100", "4B" };
            B5D = new string[] { "KeyPad5", "5D", "101", "4C" };
            B5E = new string[] { "KeyPad6", "5E", "102", "4D" };
            B5F = new string[] { "KeyPad7", "5F", "103", "47" };
            B60 = new string[] { "KeyPad8", "60", "104", "48" };
            B61 = new string[] { "KeyPad9", "61", "105", "49" };
            B62 = new string[] { "KeyPad0", "62", "96", "52" };
            B63 = new string[] { "KeyPad.", "63", "110", "53" };
            // With "<" on B64 the label "\\" does not occur anywhere in this table.
            B64 = new string[] { "<", "64", "226", "56" };
            B65 = new string[] { "App", "65", "93", "5D" };

            BE0 = new string[] { "L-Ctrl", "70", "162" };
            BE1 = new string[] { "L-Shift", "71", "160" };
            BE2 = new string[] { "L-Alt", "72", "164" };
            BE3 = new string[] { "L-Win", "73", "91" };
            BE4 = new string[] { "R-Ctrl", "74", "163" };
            BE5 = new string[] { "R-Shift", "75", "161" };
            BE6 = new string[] { "R-Alt", "76", "165" };
            BE7 = new string[] { "R-Win", "77", "92" };

            BE01 = new string[] { "L-Ctrl", "70", "162", "1D" };
            BE11 = new string[] { "L-Shift", "71", "160", "2A" };
            BE21 = new string[] { "L-Alt", "72", "164", "38" };
            BE31 = new string[] { "L-Win", "73", "91", "5B" };
            BE41 = new string[] { "R-Ctrl", "74", "163", "1D" };
            BE51 = new string[] { "R-Shift", "75", "161", "36" };
            BE61 = new string[] { "R-Alt", "76", "165", "38" };
            BE71 = new string[] { "R-Win", "77", "92", "5C" };

            // Together the modifier and mouse rows use second elements 0x70 to 0x7C and 0x7E, with
            // Scroll Up's 0xFE outside that run; these values are the same in every builder.
            BFF1 = new string[] { "Scroll Down", "7E", "306", "132" };
            BFF2 = new string[] { "Scroll Up", "FE", "307", "133" };

            BFF3 = new string[] { "Left Click", "78", "301", "12D" };
            BFF4 = new string[] { "Right Click", "79", "302", "12E" };
            BFF5 = new string[] { "Scroll Click", "7A", "303", "12F" };
            BFF6 = new string[] { "Backward", "7B", "304", "130" };
            BFF7 = new string[] { "Forward", "7C", "305", "131" };
        }



        /// <summary>
        /// Keeps the default letters and digits, relabels only the punctuation block B2D to B38
        /// with a reordering of the default third values, and leaves B64 as "\\", as in the default
        /// table.
        /// </summary>
        private static void Lang4_SE()
        {
            B04 = new string[] { "A", "04", "65", "1E" };
            B05 = new string[] { "B", "05", "66", "30" };
            B06 = new string[] { "C", "06", "67", "2E" };
            B07 = new string[] { "D", "07", "68", "20" };
            B08 = new string[] { "E", "08", "69", "12" };
            B09 = new string[] { "F", "09", "70", "21" };
            B0A = new string[] { "G", "0A", "71", "22" };
            B0B = new string[] { "H", "0B", "72", "23" };
            B0C = new string[] { "I", "0C", "73", "17" };
            B0D = new string[] { "J", "0D", "74", "24" };
            B0E = new string[] { "K", "0E", "75", "25" };
            B0F = new string[] { "L", "0F", "76", "26" };
            B10 = new string[] { "M", "10", "77", "32" };
            B11 = new string[] { "N", "11", "78", "31" };
            B12 = new string[] { "O", "12", "79", "18" };
            B13 = new string[] { "P", "13", "80", "19" };
            B14 = new string[] { "Q", "14", "81", "10" };
            B15 = new string[] { "R", "15", "82", "13" };
            B16 = new string[] { "S", "16", "83", "1F" };
            B17 = new string[] { "T", "17", "84", "14" };
            B18 = new string[] { "U", "18", "85", "16" };
            B19 = new string[] { "V", "19", "86", "2F" };
            B1A = new string[] { "W", "1A", "87", "11" };
            B1B = new string[] { "X", "1B", "88", "2D" };
            B1C = new string[] { "Y", "1C", "89", "15" };
            B1D = new string[] { "Z", "1D", "90", "2C" };
            B1E = new string[] { "1", "1E", "49", "02" };
            B1F = new string[] { "2", "1F", "50", "03" };
            B20 = new string[] { "3", "20", "51", "04" };
            B21 = new string[] { "4", "21", "52", "05" };
            B22 = new string[] { "5", "22", "53", "06" };
            B23 = new string[] { "6", "23", "54", "07" };
            B24 = new string[] { "7", "24", "55", "08" };
            B25 = new string[] { "8", "25", "56", "09" };
            B26 = new string[] { "9", "26", "57", "0A" };
            B27 = new string[] { "0", "27", "48", "0B" };
            B28 = new string[] { "Enter", "28", "13", "1C" };
            B29 = new string[] { "Esc", "29", "27", "01" };
            B2A = new string[] { "Backspace", "2A", "08", "0E" };
            B2B = new string[] { "Tab", "2B", "09", "0F" };
            B2C = new string[] { "Space", "2C", "32", "39" };
            // B2D "+" carries 187, which the default gives to "=", and B38 "-" carries 189 as in
            // the DE table. The label "´" is on B2E in both tables but carries 219 here and 221 in
            // the DE table, so the same label on the same field can have different third values
            // between builders.
            B2D = new string[] { "+", "2D", "187", "0C" };
            B2E = new string[] { "´", "2E", "219", "0D" };
            // "å" is stored in lower case, whereas "Ö" and "Ä" on B33 and B34 are upper case;
            // labels are stored exactly as written in these literals.
            B2F = new string[] { "å", "2F", "221", "1A" };
            B30 = new string[] { "¨", "30", "186", "1B" };
            B31 = new string[] { "'", "31", "191", "2B" };
            // B33 "Ö" with 192 and B34 "Ä" with 222 are identical in every element to the same
            // rows of the DE table.
            B33 = new string[] { "Ö", "33", "192", "27" };
            B34 = new string[] { "Ä", "34", "222", "28" };
            B35 = new string[] { "§", "35", "220", "29" };
            B36 = new string[] { ",", "36", "188", "33" };
            B37 = new string[] { ".", "37", "190", "34" };
            B38 = new string[] { "-", "38", "189", "35" };
            B39 = new string[] { "CapsLock", "39", "20", "3A" };
            B3A = new string[] { "F1", "3A", "112", "3B" };
            B3B = new string[] { "F2", "3B", "113", "3C" };
            B3C = new string[] { "F3", "3C", "114", "3D" };
            B3D = new string[] { "F4", "3D", "115", "3E" };
            B3E = new string[] { "F5", "3E", "116", "3F" };
            B3F = new string[] { "F6", "3F", "117", "40" };
            B40 = new string[] { "F7", "40", "118", "41" };
            B41 = new string[] { "F8", "41", "119", "42" };
            B42 = new string[] { "F9", "42", "120", "43" };
            B43 = new string[] { "F10", "43", "121", "44" };
            B44 = new string[] { "F11", "44", "122", "57" };
            B45 = new string[] { "F12", "45", "123", "58" };
            B46 = new string[] { "PrintScreen", "46", "44", "2A" };
            B461 = new string[] { "PrintScreen", "C6", "44", "37" };
            B47 = new string[] { "ScrollLock", "47", "145", "46" };
            B48 = new string[] { "Break/Pause", "48", "19", "1D" };
            B49 = new string[] { "Insert", "49", "45", "52" };
            B4A = new string[] { "Home", "4A", "36", "47" };
            B4B = new string[] { "PageUp", "4B", "33", "49" };
            B4C = new string[] { "Delete", "4C", "46", "53" };
            B4D = new string[] { "End", "4D", "35", "4F" };
            B4E = new string[] { "PageDown", "4E", "34", "51" };
            B4F = new string[] { "Right", "4F", "39", "4D" };
            B50 = new string[] { "Left", "50", "37", "4B" };
            B51 = new string[] { "Down", "51", "40", "50" };
            B52 = new string[] { "Up", "52", "38", "48" };
            B53 = new string[] { "NumLock", "53", "144", "45" };
            B54 = new string[] { "KeyPad/", "54", "111", "35" };
            B55 = new string[] { "KeyPad*", "55", "106", "37" };
            B56 = new string[] { "KeyPad-", "56", "109", "4A" };
            B57 = new string[] { "KeyPad+", "57", "107", "4E" };
            B58 = new string[] { "KeyPad Enter", "58", "13", "1C" };
            B59 = new string[] { "KeyPad1", "59", "97", "4F" };
            B5A = new string[] { "KeyPad2", "5A", "98", "50" };
            B5B = new string[] { "KeyPad3", "5B", "99", "51" };
            B5C = new string[] { "KeyPad4", "5C", "100", "4B" };
            B5D = new string[] { "KeyPad5", "5D", "101", "4C" };
            B5E = new string[] { "KeyPad6", "5E", "102", "4D" };
            B5F = new string[] { "KeyPad7", "5F", "103", "47" };
            B60 = new string[] { "KeyPad8", "60", "104", "48" };
            B61 = new string[] { "KeyPad9", "61", "105", "49" };
            B62 = new string[] { "KeyPad0", "62", "96", "52" };
            B63 = new string[] { "KeyPad.", "63", "110", "53" };
            B64 = new string[] { "\\", "64", "226", "56" };
            B65 = new string[] { "App", "65", "93", "5D" };

            BE0 = new string[] { "L-Ctrl", "70", "162" };
            BE1 = new string[] { "L-Shift", "71", "160" };
            BE2 = new string[] { "L-Alt", "72", "164" };
            BE3 = new string[] { "L-Win", "73", "91" };
            BE4 = new string[] { "R-Ctrl", "74", "163" };
            BE5 = new string[] { "R-Shift", "75", "161" };
            BE6 = new string[] { "R-Alt", "76", "165" };
            BE7 = new string[] { "R-Win", "77", "92" };

            BE01 = new string[] { "L-Ctrl", "70", "162", "1D" };
            BE11 = new string[] { "L-Shift", "71", "160", "2A" };
            BE21 = new string[] { "L-Alt", "72", "164", "38" };
            BE31 = new string[] { "L-Win", "73", "91", "5B" };
            BE41 = new string[] { "R-Ctrl", "74", "163", "1D" };
            BE51 = new string[] { "R-Shift", "75", "161", "36" };
            BE61 = new string[] { "R-Alt", "76", "165", "38" };
            BE71 = new string[] { "R-Win", "77", "92", "5C" };

            // The mouse rows' third values 301 to 307 lie above every key row's third value, the
            // largest of which is 226 on B64, so the third column separates mouse rows from key
            // rows by range.
            BFF1 = new string[] { "Scroll Down", "7E", "306", "132" };
            BFF2 = new string[] { "Scroll Up", "FE", "307", "133" };

            BFF3 = new string[] { "Left Click", "78", "301", "12D" };
            BFF4 = new string[] { "Right Click", "79", "302", "12E" };
            BFF5 = new string[] { "Scroll Click", "7A", "303", "12F" };
            BFF6 = new string[] { "Backward", "7B", "304", "130" };
            BFF7 = new string[] { "Forward", "7C", "305", "131" };
        }



        /// <summary>
        /// The FR rows differ most from the default: letter labels move among several fields, the
        /// digit row gets symbol and accented labels while keeping the digit third values, and B38
        /// carries 223, which no default row uses. B64 is "&lt;".
        /// </summary>
        private static void Lang5_FR()
        {
            // B04 is labelled "Q" with 81 and B14 "A" with 65, a swap of both label and third
            // value between the two fields; B1A and B1D swap "Z" with 90 and "W" with 87 the same
            // way.
            B04 = new string[] { "Q", "04", "81", "1E" };
            B05 = new string[] { "B", "05", "66", "30" };
            B06 = new string[] { "C", "06", "67", "2E" };
            B07 = new string[] { "D", "07", "68", "20" };
            B08 = new string[] { "E", "08", "69", "12" };
            B09 = new string[] { "F", "09", "70", "21" };
            B0A = new string[] { "G", "0A", "71", "22" };
            B0B = new string[] { "H", "0B", "72", "23" };
            B0C = new string[] { "I", "0C", "73", "17" };
            B0D = new string[] { "J", "0D", "74", "24" };
            B0E = new string[] { "K", "0E", "75", "25" };
            B0F = new string[] { "L", "0F", "76", "26" };
            // B10 carries "," with 188 while "M" and its 77 move to B33, so 188, which the default
            // puts on B36, sits on B10 here and B36 takes 190 instead.
            B10 = new string[] { ",", "10", "188", "32" };
            B11 = new string[] { "N", "11", "78", "31" };
            B12 = new string[] { "O", "12", "79", "18" };
            B13 = new string[] { "P", "13", "80", "19" };
            B14 = new string[] { "A", "14", "65", "10" };
            B15 = new string[] { "R", "15", "82", "13" };
            B16 = new string[] { "S", "16", "83", "1F" };
            B17 = new string[] { "T", "17", "84", "14" };
            B18 = new string[] { "U", "18", "85", "16" };
            B19 = new string[] { "V", "19", "86", "2F" };
            B1A = new string[] { "Z", "1A", "90", "11" };
            B1B = new string[] { "X", "1B", "88", "2D" };
            B1C = new string[] { "Y", "1C", "89", "15" };
            B1D = new string[] { "W", "1D", "87", "2C" };
            // Digit-row labels are symbols and accented letters, but the third values remain 49 to
            // 57 and 48 from the default digits, so here the third value no longer equals the
            // label's character code: "&" on B1E keeps 49.
            B1E = new string[] { "&", "1E", "49", "02" };
            B1F = new string[] { "é", "1F", "50", "03" };
            B20 = new string[] { "\"", "20", "51", "04" };
            B21 = new string[] { "'", "21", "52", "05" };
            B22 = new string[] { "(", "22", "53", "06" };
            B23 = new string[] { "-", "23", "54", "07" };
            B24 = new string[] { "è", "24", "55", "08" };
            B25 = new string[] { "_", "25", "56", "09" };
            B26 = new string[] { "ç", "26", "57", "0A" };
            B27 = new string[] { "à", "27", "48", "0B" };
            B28 = new string[] { "Enter", "28", "13", "1C" };
            B29 = new string[] { "Esc", "29", "27", "01" };
            B2A = new string[] { "Backspace", "2A", "08", "0E" };
            B2B = new string[] { "Tab", "2B", "09", "0F" };
            B2C = new string[] { "Space", "2C", "32", "39" };
            // The block B2D to B38 reuses some default third values in a new order, but B33 holds
            // the letter "M" with 77 and B38 holds 223, and the value 189 does not occur anywhere
            // in this table; "-" is instead on B23 with 54.
            B2D = new string[] { ")", "2D", "219", "0C" };
            B2E = new string[] { "=", "2E", "187", "0D" };
            B2F = new string[] { "^", "2F", "221", "1A" };
            B30 = new string[] { "$", "30", "186", "1B" };
            B31 = new string[] { "*", "31", "220", "2B" };
            // Because B33 holds a letter, the letter labels here are spread over the fields B04 to
            // B1D plus B33, and B10 holds punctuation instead.
            B33 = new string[] { "M", "33", "77", "27" };
            B34 = new string[] { "ù", "34", "192", "28" };
            B35 = new string[] { "²", "35", "222", "29" };
            // B36, B37 and B38 carry ";", ":" and "!" with 190, 191 and 223; in the default table
            // 190 and 191 belong to "." and "/" on B37 and B38, so each value has moved one field
            // down.
            B36 = new string[] { ";", "36", "190", "33" };
            B37 = new string[] { ":", "37", "191", "34" };
            B38 = new string[] { "!", "38", "223", "35" };
            B39 = new string[] { "CapsLock", "39", "20", "3A" };
            B3A = new string[] { "F1", "3A", "112", "3B" };
            B3B = new string[] { "F2", "3B", "113", "3C" };
            B3C = new string[] { "F3", "3C", "114", "3D" };
            B3D = new string[] { "F4", "3D", "115", "3E" };
            B3E = new string[] { "F5", "3E", "116", "3F" };
            B3F = new string[] { "F6", "3F", "117", "40" };
            B40 = new string[] { "F7", "40", "118", "41" };
            B41 = new string[] { "F8", "41", "119", "42" };
            B42 = new string[] { "F9", "42", "120", "43" };
            B43 = new string[] { "F10", "43", "121", "44" };
            B44 = new string[] { "F11", "44", "122", "57" };
            B45 = new string[] { "F12", "45", "123", "58" };
            B46 = new string[] { "PrintScreen", "46", "44", "2A" };
            B461 = new string[] { "PrintScreen", "C6", "44", "37" };
            B47 = new string[] { "ScrollLock", "47", "145", "46" };
            B48 = new string[] { "Break/Pause", "48", "19", "1D" };
            B49 = new string[] { "Insert", "49", "45", "52" };
            B4A = new string[] { "Home", "4A", "36", "47" };
            B4B = new string[] { "PageUp", "4B", "33", "49" };
            B4C = new string[] { "Delete", "4C", "46", "53" };
            B4D = new string[] { "End", "4D", "35", "4F" };
            B4E = new string[] { "PageDown", "4E", "34", "51" };
            B4F = new string[] { "Right", "4F", "39", "4D" };
            B50 = new string[] { "Left", "50", "37", "4B" };
            B51 = new string[] { "Down", "51", "40", "50" };
            B52 = new string[] { "Up", "52", "38", "48" };
            B53 = new string[] { "NumLock", "53", "144", "45" };
            B54 = new string[] { "KeyPad/", "54", "111", "35" };
            B55 = new string[] { "KeyPad*", "55", "106", "37" };
            B56 = new string[] { "KeyPad-", "56", "109", "4A" };
            B57 = new string[] { "KeyPad+", "57", "107", "4E" };
            B58 = new string[] { "KeyPad Enter", "58", "13", "1C" };
            B59 = new string[] { "KeyPad1", "59", "97", "4F" };
            B5A = new string[] { "KeyPad2", "5A", "98", "50" };
            B5B = new string[] { "KeyPad3", "5B", "99", "51" };
            B5C = new string[] { "KeyPad4", "5C", "100", "4B" };
            B5D = new string[] { "KeyPad5", "5D", "101", "4C" };
            B5E = new string[] { "KeyPad6", "5E", "102", "4D" };
            B5F = new string[] { "KeyPad7", "5F", "103", "47" };
            B60 = new string[] { "KeyPad8", "60", "104", "48" };
            B61 = new string[] { "KeyPad9", "61", "105", "49" };
            B62 = new string[] { "KeyPad0", "62", "96", "52" };
            B63 = new string[] { "KeyPad.", "63", "110", "53" };
            B64 = new string[] { "<", "64", "226", "56" };
            B65 = new string[] { "App", "65", "93", "5D" };

            BE0 = new string[] { "L-Ctrl", "70", "162" };
            BE1 = new string[] { "L-Shift", "71", "160" };
            BE2 = new string[] { "L-Alt", "72", "164" };
            BE3 = new string[] { "L-Win", "73", "91" };
            BE4 = new string[] { "R-Ctrl", "74", "163" };
            BE5 = new string[] { "R-Shift", "75", "161" };
            BE6 = new string[] { "R-Alt", "76", "165" };
            BE7 = new string[] { "R-Win", "77", "92" };

            BE01 = new string[] { "L-Ctrl", "70", "162", "1D" };
            BE11 = new string[] { "L-Shift", "71", "160", "2A" };
            BE21 = new string[] { "L-Alt", "72", "164", "38" };
            BE31 = new string[] { "L-Win", "73", "91", "5B" };
            BE41 = new string[] { "R-Ctrl", "74", "163", "1D" };
            BE51 = new string[] { "R-Shift", "75", "161", "36" };
            BE61 = new string[] { "R-Alt", "76", "165", "38" };
            BE71 = new string[] { "R-Win", "77", "92", "5C" };

            // The mouse rows here are identical to the default rows, including the hex relation
            // between the third and fourth elements, such as 303 and 12F for Scroll Click.
            BFF1 = new string[] { "Scroll Down", "7E", "306", "132" };
            BFF2 = new string[] { "Scroll Up", "FE", "307", "133" };

            BFF3 = new string[] { "Left Click", "78", "301", "12D" };
            BFF4 = new string[] { "Right Click", "79", "302", "12E" };
            BFF5 = new string[] { "Scroll Click", "7A", "303", "12F" };
            BFF6 = new string[] { "Backward", "7B", "304", "130" };
            BFF7 = new string[] { "Forward", "7C", "305", "131" };
        }



        /// <summary>
        /// Combines the Y/Z swap of the DE table with a changed digit-row end and an accented
        /// punctuation block: B27 holds "Ö" with 192 instead of "0", and "0" with 48 moves to B35.
        /// B64 is the lower-case "í".
        /// </summary>
        private static void Lang6_HU()
        {
            B04 = new string[] { "A", "04", "65", "1E" };
            B05 = new string[] { "B", "05", "66", "30" };
            B06 = new string[] { "C", "06", "67", "2E" };
            B07 = new string[] { "D", "07", "68", "20" };
            B08 = new string[] { "E", "08", "69", "12" };
            B09 = new string[] { "F", "09", "70", "21" };
            B0A = new string[] { "G", "0A", "71", "22" };
            B0B = new string[] { "H", "0B", "72", "23" };
            B0C = new string[] { "I", "0C", "73", "17" };
            B0D = new string[] { "J", "0D", "74", "24" };
            B0E = new string[] { "K", "0E", "75", "25" };
            B0F = new string[] { "L", "0F", "76", "26" };
            B10 = new string[] { "M", "10", "77", "32" };
            B11 = new string[] { "N", "11", "78", "31" };
            B12 = new string[] { "O", "12", "79", "18" };
            B13 = new string[] { "P", "13", "80", "19" };
            B14 = new string[] { "Q", "14", "81", "10" };
            B15 = new string[] { "R", "15", "82", "13" };
            B16 = new string[] { "S", "16", "83", "1F" };
            B17 = new string[] { "T", "17", "84", "14" };
            B18 = new string[] { "U", "18", "85", "16" };
            B19 = new string[] { "V", "19", "86", "2F" };
            B1A = new string[] { "W", "1A", "87", "11" };
            B1B = new string[] { "X", "1B", "88", "2D" };
            // The same swap as in Lang3_DE: B1C "Z" with 90 and B1D "Y" with 89, with the
            // field-bound 1C/15 and 1D/2C unchanged.
            B1C = new string[] { "Z", "1C", "90", "15" };
            B1D = new string[] { "Y", "1D", "89", "2C" };
            B1E = new string[] { "1", "1E", "49", "02" };
            B1F = new string[] { "2", "1F", "50", "03" };
            B20 = new string[] { "3", "20", "51", "04" };
            B21 = new string[] { "4", "21", "52", "05" };
            B22 = new string[] { "5", "22", "53", "06" };
            B23 = new string[] { "6", "23", "54", "07" };
            B24 = new string[] { "7", "24", "55", "08" };
            B25 = new string[] { "8", "25", "56", "09" };
            B26 = new string[] { "9", "26", "57", "0A" };
            // The third value follows the label here too: "Ö" brings 192, and 48 moves with "0" to
            // B35. B27 is the only digit-row field, across all ten builders, whose third value
            // falls outside 48 to 57.
            B27 = new string[] { "Ö", "27", "192", "0B" };
            B28 = new string[] { "Enter", "28", "13", "1C" };
            B29 = new string[] { "Esc", "29", "27", "01" };
            B2A = new string[] { "Backspace", "2A", "08", "0E" };
            B2B = new string[] { "Tab", "2B", "09", "0F" };
            B2C = new string[] { "Space", "2C", "32", "39" };
            // The accented letters on B2D to B34 take 191, 187, 219, 221, 220, 186 and 222; 192
            // does not occur in this block because B27 already carries it, and B35 holds 48 with
            // "0" instead.
            B2D = new string[] { "Ü", "2D", "191", "0C" };
            B2E = new string[] { "Ó", "2E", "187", "0D" };
            B2F = new string[] { "Ő", "2F", "219", "1A" };
            B30 = new string[] { "Ú", "30", "221", "1B" };
            B31 = new string[] { "Ű", "31", "220", "2B" };
            B33 = new string[] { "É", "33", "186", "27" };
            B34 = new string[] { "Á", "34", "222", "28" };
            B35 = new string[] { "0", "35", "48", "29" };
            B36 = new string[] { ",", "36", "188", "33" };
            B37 = new string[] { ".", "37", "190", "34" };
            B38 = new string[] { "-", "38", "189", "35" };
            B39 = new string[] { "CapsLock", "39", "20", "3A" };
            B3A = new string[] { "F1", "3A", "112", "3B" };
            B3B = new string[] { "F2", "3B", "113", "3C" };
            B3C = new string[] { "F3", "3C", "114", "3D" };
            B3D = new string[] { "F4", "3D", "115", "3E" };
            B3E = new string[] { "F5", "3E", "116", "3F" };
            B3F = new string[] { "F6", "3F", "117", "40" };
            B40 = new string[] { "F7", "40", "118", "41" };
            B41 = new string[] { "F8", "41", "119", "42" };
            B42 = new string[] { "F9", "42", "120", "43" };
            B43 = new string[] { "F10", "43", "121", "44" };
            B44 = new string[] { "F11", "44", "122", "57" };
            B45 = new string[] { "F12", "45", "123", "58" };
            B46 = new string[] { "PrintScreen", "46", "44", "2A" };
            B461 = new string[] { "PrintScreen", "C6", "44", "37" };
            B47 = new string[] { "ScrollLock", "47", "145", "46" };
            B48 = new string[] { "Break/Pause", "48", "19", "1D" };
            B49 = new string[] { "Insert", "49", "45", "52" };
            B4A = new string[] { "Home", "4A", "36", "47" };
            B4B = new string[] { "PageUp", "4B", "33", "49" };
            B4C = new string[] { "Delete", "4C", "46", "53" };
            B4D = new string[] { "End", "4D", "35", "4F" };
            B4E = new string[] { "PageDown", "4E", "34", "51" };
            B4F = new string[] { "Right", "4F", "39", "4D" };
            B50 = new string[] { "Left", "50", "37", "4B" };
            B51 = new string[] { "Down", "51", "40", "50" };
            B52 = new string[] { "Up", "52", "38", "48" };
            B53 = new string[] { "NumLock", "53", "144", "45" };
            B54 = new string[] { "KeyPad/", "54", "111", "35" };
            B55 = new string[] { "KeyPad*", "55", "106", "37" };
            B56 = new string[] { "KeyPad-", "56", "109", "4A" };
            B57 = new string[] { "KeyPad+", "57", "107", "4E" };
            B58 = new string[] { "KeyPad Enter", "58", "13", "1C" };
            B59 = new string[] { "KeyPad1", "59", "97", "4F" };
            B5A = new string[] { "KeyPad2", "5A", "98", "50" };
            B5B = new string[] { "KeyPad3", "5B", "99", "51" };
            B5C = new string[] { "KeyPad4", "5C", "100", "4B" };
            B5D = new string[] { "KeyPad5", "5D", "101", "4C" };
            B5E = new string[] { "KeyPad6", "5E", "102", "4D" };
            B5F = new string[] { "KeyPad7", "5F", "103", "47" };
            B60 = new string[] { "KeyPad8", "60", "104", "48" };
            B61 = new string[] { "KeyPad9", "61", "105", "49" };
            B62 = new string[] { "KeyPad0", "62", "96", "52" };
            B63 = new string[] { "KeyPad.", "63", "110", "53" };
            // With "í" on B64 and "Ű" on B31, neither "\\" nor "<" appears as a label in this
            // table.
            B64 = new string[] { "í", "64", "226", "56" };
            B65 = new string[] { "App", "65", "93", "5D" };

            BE0 = new string[] { "L-Ctrl", "70", "162" };
            BE1 = new string[] { "L-Shift", "71", "160" };
            BE2 = new string[] { "L-Alt", "72", "164" };
            BE3 = new string[] { "L-Win", "73", "91" };
            BE4 = new string[] { "R-Ctrl", "74", "163" };
            BE5 = new string[] { "R-Shift", "75", "161" };
            BE6 = new string[] { "R-Alt", "76", "165" };
            BE7 = new string[] { "R-Win", "77", "92" };

            BE01 = new string[] { "L-Ctrl", "70", "162", "1D" };
            BE11 = new string[] { "L-Shift", "71", "160", "2A" };
            BE21 = new string[] { "L-Alt", "72", "164", "38" };
            BE31 = new string[] { "L-Win", "73", "91", "5B" };
            BE41 = new string[] { "R-Ctrl", "74", "163", "1D" };
            BE51 = new string[] { "R-Shift", "75", "161", "36" };
            BE61 = new string[] { "R-Alt", "76", "165", "38" };
            BE71 = new string[] { "R-Win", "77", "92", "5C" };

            BFF1 = new string[] { "Scroll Down", "7E", "306", "132" };
            BFF2 = new string[] { "Scroll Up", "FE", "307", "133" };

            BFF3 = new string[] { "Left Click", "78", "301", "12D" };
            BFF4 = new string[] { "Right Click", "79", "302", "12E" };
            BFF5 = new string[] { "Scroll Click", "7A", "303", "12F" };
            BFF6 = new string[] { "Backward", "7B", "304", "130" };
            BFF7 = new string[] { "Forward", "7C", "305", "131" };

        }



        /// <summary>
        /// Keeps the default letters and digits and relabels B2D to B38; the third values on those
        /// fields are identical, field by field, to the DE table, so only the labels differ from
        /// the DE rows.
        /// </summary>
        private static void Lang7_ES()
        {
            B04 = new string[] { "A", "04", "65", "1E" };
            B05 = new string[] { "B", "05", "66", "30" };
            B06 = new string[] { "C", "06", "67", "2E" };
            B07 = new string[] { "D", "07", "68", "20" };
            B08 = new string[] { "E", "08", "69", "12" };
            B09 = new string[] { "F", "09", "70", "21" };
            B0A = new string[] { "G", "0A", "71", "22" };
            B0B = new string[] { "H", "0B", "72", "23" };
            B0C = new string[] { "I", "0C", "73", "17" };
            B0D = new string[] { "J", "0D", "74", "24" };
            B0E = new string[] { "K", "0E", "75", "25" };
            B0F = new string[] { "L", "0F", "76", "26" };
            B10 = new string[] { "M", "10", "77", "32" };
            B11 = new string[] { "N", "11", "78", "31" };
            B12 = new string[] { "O", "12", "79", "18" };
            B13 = new string[] { "P", "13", "80", "19" };
            B14 = new string[] { "Q", "14", "81", "10" };
            B15 = new string[] { "R", "15", "82", "13" };
            B16 = new string[] { "S", "16", "83", "1F" };
            B17 = new string[] { "T", "17", "84", "14" };
            B18 = new string[] { "U", "18", "85", "16" };
            B19 = new string[] { "V", "19", "86", "2F" };
            B1A = new string[] { "W", "1A", "87", "11" };
            B1B = new string[] { "X", "1B", "88", "2D" };
            B1C = new string[] { "Y", "1C", "89", "15" };
            B1D = new string[] { "Z", "1D", "90", "2C" };
            B1E = new string[] { "1", "1E", "49", "02" };
            B1F = new string[] { "2", "1F", "50", "03" };
            B20 = new string[] { "3", "20", "51", "04" };
            B21 = new string[] { "4", "21", "52", "05" };
            B22 = new string[] { "5", "22", "53", "06" };
            B23 = new string[] { "6", "23", "54", "07" };
            B24 = new string[] { "7", "24", "55", "08" };
            B25 = new string[] { "8", "25", "56", "09" };
            B26 = new string[] { "9", "26", "57", "0A" };
            B27 = new string[] { "0", "27", "48", "0B" };
            B28 = new string[] { "Enter", "28", "13", "1C" };
            B29 = new string[] { "Esc", "29", "27", "01" };
            B2A = new string[] { "Backspace", "2A", "08", "0E" };
            B2B = new string[] { "Tab", "2B", "09", "0F" };
            B2C = new string[] { "Space", "2C", "32", "39" };
            // B2D and B34 both carry the label "'", with 219 and 222, so a lookup by label in this
            // table finds two different rows.
            B2D = new string[] { "'", "2D", "219", "0C" };
            B2E = new string[] { "¡", "2E", "221", "0D" };
            B2F = new string[] { "`", "2F", "186", "1A" };
            B30 = new string[] { "+", "30", "187", "1B" };
            // "Ç" and "Ñ" sit on B31 and B33 with 191 and 192, the same values the DE table gives
            // to "#" and "Ö" on those fields.
            B31 = new string[] { "Ç", "31", "191", "2B" };
            B33 = new string[] { "Ñ", "33", "192", "27" };
            B34 = new string[] { "'", "34", "222", "28" };
            B35 = new string[] { "º", "35", "220", "29" };
            B36 = new string[] { ",", "36", "188", "33" };
            B37 = new string[] { ".", "37", "190", "34" };
            B38 = new string[] { "-", "38", "189", "35" };
            B39 = new string[] { "CapsLock", "39", "20", "3A" };
            B3A = new string[] { "F1", "3A", "112", "3B" };
            B3B = new string[] { "F2", "3B", "113", "3C" };
            B3C = new string[] { "F3", "3C", "114", "3D" };
            B3D = new string[] { "F4", "3D", "115", "3E" };
            B3E = new string[] { "F5", "3E", "116", "3F" };
            B3F = new string[] { "F6", "3F", "117", "40" };
            B40 = new string[] { "F7", "40", "118", "41" };
            B41 = new string[] { "F8", "41", "119", "42" };
            B42 = new string[] { "F9", "42", "120", "43" };
            B43 = new string[] { "F10", "43", "121", "44" };
            B44 = new string[] { "F11", "44", "122", "57" };
            B45 = new string[] { "F12", "45", "123", "58" };
            B46 = new string[] { "PrintScreen", "46", "44", "2A" };
            B461 = new string[] { "PrintScreen", "C6", "44", "37" };
            B47 = new string[] { "ScrollLock", "47", "145", "46" };
            B48 = new string[] { "Break/Pause", "48", "19", "1D" };
            B49 = new string[] { "Insert", "49", "45", "52" };
            B4A = new string[] { "Home", "4A", "36", "47" };
            B4B = new string[] { "PageUp", "4B", "33", "49" };
            B4C = new string[] { "Delete", "4C", "46", "53" };
            B4D = new string[] { "End", "4D", "35", "4F" };
            B4E = new string[] { "PageDown", "4E", "34", "51" };
            B4F = new string[] { "Right", "4F", "39", "4D" };
            B50 = new string[] { "Left", "50", "37", "4B" };
            B51 = new string[] { "Down", "51", "40", "50" };
            B52 = new string[] { "Up", "52", "38", "48" };
            B53 = new string[] { "NumLock", "53", "144", "45" };
            B54 = new string[] { "KeyPad/", "54", "111", "35" };
            B55 = new string[] { "KeyPad*", "55", "106", "37" };
            B56 = new string[] { "KeyPad-", "56", "109", "4A" };
            B57 = new string[] { "KeyPad+", "57", "107", "4E" };
            B58 = new string[] { "KeyPad Enter", "58", "13", "1C" };
            B59 = new string[] { "KeyPad1", "59", "97", "4F" };
            B5A = new string[] { "KeyPad2", "5A", "98", "50" };
            B5B = new string[] { "KeyPad3", "5B", "99", "51" };
            B5C = new string[] { "KeyPad4", "5C", "100", "4B" };
            B5D = new string[] { "KeyPad5", "5D", "101", "4C" };
            B5E = new string[] { "KeyPad6", "5E", "102", "4D" };
            B5F = new string[] { "KeyPad7", "5F", "103", "47" };
            B60 = new string[] { "KeyPad8", "60", "104", "48" };
            B61 = new string[] { "KeyPad9", "61", "105", "49" };
            B62 = new string[] { "KeyPad0", "62", "96", "52" };
            B63 = new string[] { "KeyPad.", "63", "110", "53" };
            // B64 is "<", as in the DE, FR, PT, TR and IT tables.
            B64 = new string[] { "<", "64", "226", "56" };
            B65 = new string[] { "App", "65", "93", "5D" };

            BE0 = new string[] { "L-Ctrl", "70", "162" };
            BE1 = new string[] { "L-Shift", "71", "160" };
            BE2 = new string[] { "L-Alt", "72", "164" };
            BE3 = new string[] { "L-Win", "73", "91" };
            BE4 = new string[] { "R-Ctrl", "74", "163" };
            BE5 = new string[] { "R-Shift", "75", "161" };
            BE6 = new string[] { "R-Alt", "76", "165" };
            BE7 = new string[] { "R-Win", "77", "92" };

            BE01 = new string[] { "L-Ctrl", "70", "162", "1D" };
            BE11 = new string[] { "L-Shift", "71", "160", "2A" };
            BE21 = new string[] { "L-Alt", "72", "164", "38" };
            BE31 = new string[] { "L-Win", "73", "91", "5B" };
            BE41 = new string[] { "R-Ctrl", "74", "163", "1D" };
            BE51 = new string[] { "R-Shift", "75", "161", "36" };
            BE61 = new string[] { "R-Alt", "76", "165", "38" };
            BE71 = new string[] { "R-Win", "77", "92", "5C" };

            BFF1 = new string[] { "Scroll Down", "7E", "306", "132" };
            BFF2 = new string[] { "Scroll Up", "FE", "307", "133" };

            BFF3 = new string[] { "Left Click", "78", "301", "12D" };
            BFF4 = new string[] { "Right Click", "79", "302", "12E" };
            BFF5 = new string[] { "Scroll Click", "7A", "303", "12F" };
            BFF6 = new string[] { "Backward", "7B", "304", "130" };
            BFF7 = new string[] { "Forward", "7C", "305", "131" };
        }


        /// <summary>
        /// Keeps the default letters and digits and relabels B2D to B38 like the ES table, but B2F
        /// and B30 carry 187 and 186, the reverse of their order in the DE, ES and IT tables. "\\"
        /// appears once, on B35, because B64 is "&lt;".
        /// </summary>
        private static void Lang8_PT()
        {
            B04 = new string[] { "A", "04", "65", "1E" };
            B05 = new string[] { "B", "05", "66", "30" };
            B06 = new string[] { "C", "06", "67", "2E" };
            B07 = new string[] { "D", "07", "68", "20" };
            B08 = new string[] { "E", "08", "69", "12" };
            B09 = new string[] { "F", "09", "70", "21" };
            B0A = new string[] { "G", "0A", "71", "22" };
            B0B = new string[] { "H", "0B", "72", "23" };
            B0C = new string[] { "I", "0C", "73", "17" };
            B0D = new string[] { "J", "0D", "74", "24" };
            B0E = new string[] { "K", "0E", "75", "25" };
            B0F = new string[] { "L", "0F", "76", "26" };
            B10 = new string[] { "M", "10", "77", "32" };
            B11 = new string[] { "N", "11", "78", "31" };
            B12 = new string[] { "O", "12", "79", "18" };
            B13 = new string[] { "P", "13", "80", "19" };
            B14 = new string[] { "Q", "14", "81", "10" };
            B15 = new string[] { "R", "15", "82", "13" };
            B16 = new string[] { "S", "16", "83", "1F" };
            B17 = new string[] { "T", "17", "84", "14" };
            B18 = new string[] { "U", "18", "85", "16" };
            B19 = new string[] { "V", "19", "86", "2F" };
            B1A = new string[] { "W", "1A", "87", "11" };
            B1B = new string[] { "X", "1B", "88", "2D" };
            B1C = new string[] { "Y", "1C", "89", "15" };
            B1D = new string[] { "Z", "1D", "90", "2C" };
            B1E = new string[] { "1", "1E", "49", "02" };
            B1F = new string[] { "2", "1F", "50", "03" };
            B20 = new string[] { "3", "20", "51", "04" };
            B21 = new string[] { "4", "21", "52", "05" };
            B22 = new string[] { "5", "22", "53", "06" };
            B23 = new string[] { "6", "23", "54", "07" };
            B24 = new string[] { "7", "24", "55", "08" };
            B25 = new string[] { "8", "25", "56", "09" };
            B26 = new string[] { "9", "26", "57", "0A" };
            B27 = new string[] { "0", "27", "48", "0B" };
            B28 = new string[] { "Enter", "28", "13", "1C" };
            B29 = new string[] { "Esc", "29", "27", "01" };
            B2A = new string[] { "Backspace", "2A", "08", "0E" };
            B2B = new string[] { "Tab", "2B", "09", "0F" };
            B2C = new string[] { "Space", "2C", "32", "39" };
            B2D = new string[] { "'", "2D", "219", "0C" };
            B2E = new string[] { "«", "2E", "221", "0D" };
            // B2F "+" keeps 187, the value "+" has on B30 in the DE, ES and IT tables, and B30 "´"
            // takes 186, so here the third value stays with the "+" label rather than with the
            // field.
            B2F = new string[] { "+", "2F", "187", "1A" };
            B30 = new string[] { "´", "30", "186", "1B" };
            B31 = new string[] { "~", "31", "191", "2B" };
            // "Ç" is on B33 here but on B31 in the ES table, and each row carries its field's
            // usual value (192 here, 191 there), so "Ç" has a different third value in the two
            // tables.
            B33 = new string[] { "Ç", "33", "192", "27" };
            B34 = new string[] { "º", "34", "222", "28" };
            // B35 "\\" with 220 is identical in every element to B35 of the IT table.
            B35 = new string[] { "\\", "35", "220", "29" };
            B36 = new string[] { ",", "36", "188", "33" };
            B37 = new string[] { ".", "37", "190", "34" };
            B38 = new string[] { "-", "38", "189", "35" };
            B39 = new string[] { "CapsLock", "39", "20", "3A" };
            B3A = new string[] { "F1", "3A", "112", "3B" };
            B3B = new string[] { "F2", "3B", "113", "3C" };
            B3C = new string[] { "F3", "3C", "114", "3D" };
            B3D = new string[] { "F4", "3D", "115", "3E" };
            B3E = new string[] { "F5", "3E", "116", "3F" };
            B3F = new string[] { "F6", "3F", "117", "40" };
            B40 = new string[] { "F7", "40", "118", "41" };
            B41 = new string[] { "F8", "41", "119", "42" };
            B42 = new string[] { "F9", "42", "120", "43" };
            B43 = new string[] { "F10", "43", "121", "44" };
            B44 = new string[] { "F11", "44", "122", "57" };
            B45 = new string[] { "F12", "45", "123", "58" };
            B46 = new string[] { "PrintScreen", "46", "44", "2A" };
            B461 = new string[] { "PrintScreen", "C6", "44", "37" };
            B47 = new string[] { "ScrollLock", "47", "145", "46" };
            B48 = new string[] { "Break/Pause", "48", "19", "1D" };
            B49 = new string[] { "Insert", "49", "45", "52" };
            B4A = new string[] { "Home", "4A", "36", "47" };
            B4B = new string[] { "PageUp", "4B", "33", "49" };
            B4C = new string[] { "Delete", "4C", "46", "53" };
            B4D = new string[] { "End", "4D", "35", "4F" };
            B4E = new string[] { "PageDown", "4E", "34", "51" };
            B4F = new string[] { "Right", "4F", "39", "4D" };
            B50 = new string[] { "Left", "50", "37", "4B" };
            B51 = new string[] { "Down", "51", "40", "50" };
            B52 = new string[] { "Up", "52", "38", "48" };
            B53 = new string[] { "NumLock", "53", "144", "45" };
            B54 = new string[] { "KeyPad/", "54", "111", "35" };
            B55 = new string[] { "KeyPad*", "55", "106", "37" };
            B56 = new string[] { "KeyPad-", "56", "109", "4A" };
            B57 = new string[] { "KeyPad+", "57", "107", "4E" };
            B58 = new string[] { "KeyPad Enter", "58", "13", "1C" };
            B59 = new string[] { "KeyPad1", "59", "97", "4F" };
            B5A = new string[] { "KeyPad2", "5A", "98", "50" };
            B5B = new string[] { "KeyPad3", "5B", "99", "51" };
            B5C = new string[] { "KeyPad4", "5C", "100", "4B" };
            B5D = new string[] { "KeyPad5", "5D", "101", "4C" };
            B5E = new string[] { "KeyPad6", "5E", "102", "4D" };
            B5F = new string[] { "KeyPad7", "5F", "103", "47" };
            B60 = new string[] { "KeyPad8", "60", "104", "48" };
            B61 = new string[] { "KeyPad9", "61", "105", "49" };
            B62 = new string[] { "KeyPad0", "62", "96", "52" };
            B63 = new string[] { "KeyPad.", "63", "110", "53" };
            B64 = new string[] { "<", "64", "226", "56" };
            B65 = new string[] { "App", "65", "93", "5D" };

            BE0 = new string[] { "L-Ctrl", "70", "162" };
            BE1 = new string[] { "L-Shift", "71", "160" };
            BE2 = new string[] { "L-Alt", "72", "164" };
            BE3 = new string[] { "L-Win", "73", "91" };
            BE4 = new string[] { "R-Ctrl", "74", "163" };
            BE5 = new string[] { "R-Shift", "75", "161" };
            BE6 = new string[] { "R-Alt", "76", "165" };
            BE7 = new string[] { "R-Win", "77", "92" };

            BE01 = new string[] { "L-Ctrl", "70", "162", "1D" };
            BE11 = new string[] { "L-Shift", "71", "160", "2A" };
            BE21 = new string[] { "L-Alt", "72", "164", "38" };
            BE31 = new string[] { "L-Win", "73", "91", "5B" };
            BE41 = new string[] { "R-Ctrl", "74", "163", "1D" };
            BE51 = new string[] { "R-Shift", "75", "161", "36" };
            BE61 = new string[] { "R-Alt", "76", "165", "38" };
            BE71 = new string[] { "R-Win", "77", "92", "5C" };

            BFF1 = new string[] { "Scroll Down", "7E", "306", "132" };
            BFF2 = new string[] { "Scroll Up", "FE", "307", "133" };

            BFF3 = new string[] { "Left Click", "78", "301", "12D" };
            BFF4 = new string[] { "Right Click", "79", "302", "12E" };
            BFF5 = new string[] { "Scroll Click", "7A", "303", "12F" };
            BFF6 = new string[] { "Backward", "7B", "304", "130" };
            BFF7 = new string[] { "Forward", "7C", "305", "131" };
        }



        /// <summary>
        /// Keeps the default letters, digits and all rows from CapsLock on, and relabels the whole
        /// block B2D to B38, including the B36 and B38 positions that hold "," and "/" or "-" in
        /// most other tables. Like the FR table its third values include 223, and the value 187
        /// does not occur anywhere in this table.
        /// </summary>
        private static void Lang9_TR()
        {
            B04 = new string[] { "A", "04", "65", "1E" };
            B05 = new string[] { "B", "05", "66", "30" };
            B06 = new string[] { "C", "06", "67", "2E" };
            B07 = new string[] { "D", "07", "68", "20" };
            B08 = new string[] { "E", "08", "69", "12" };
            B09 = new string[] { "F", "09", "70", "21" };
            B0A = new string[] { "G", "0A", "71", "22" };
            B0B = new string[] { "H", "0B", "72", "23" };
            B0C = new string[] { "I", "0C", "73", "17" };
            B0D = new string[] { "J", "0D", "74", "24" };
            B0E = new string[] { "K", "0E", "75", "25" };
            B0F = new string[] { "L", "0F", "76", "26" };
            B10 = new string[] { "M", "10", "77", "32" };
            B11 = new string[] { "N", "11", "78", "31" };
            B12 = new string[] { "O", "12", "79", "18" };
            B13 = new string[] { "P", "13", "80", "19" };
            B14 = new string[] { "Q", "14", "81", "10" };
            B15 = new string[] { "R", "15", "82", "13" };
            B16 = new string[] { "S", "16", "83", "1F" };
            B17 = new string[] { "T", "17", "84", "14" };
            B18 = new string[] { "U", "18", "85", "16" };
            B19 = new string[] { "V", "19", "86", "2F" };
            B1A = new string[] { "W", "1A", "87", "11" };
            B1B = new string[] { "X", "1B", "88", "2D" };
            B1C = new string[] { "Y", "1C", "89", "15" };
            B1D = new string[] { "Z", "1D", "90", "2C" };
            B1E = new string[] { "1", "1E", "49", "02" };
            B1F = new string[] { "2", "1F", "50", "03" };
            B20 = new string[] { "3", "20", "51", "04" };
            B21 = new string[] { "4", "21", "52", "05" };
            B22 = new string[] { "5", "22", "53", "06" };
            B23 = new string[] { "6", "23", "54", "07" };
            B24 = new string[] { "7", "24", "55", "08" };
            B25 = new string[] { "8", "25", "56", "09" };
            B26 = new string[] { "9", "26", "57", "0A" };
            B27 = new string[] { "0", "27", "48", "0B" };
            B28 = new string[] { "Enter", "28", "13", "1C" };
            B29 = new string[] { "Esc", "29", "27", "01" };
            B2A = new string[] { "Backspace", "2A", "08", "0E" };
            B2B = new string[] { "Tab", "2B", "09", "0F" };
            B2C = new string[] { "Space", "2C", "32", "39" };
            // B2D "*" takes 223 and B2E "-" takes 189, the same value that "-" has on B2D in the
            // default table.
            B2D = new string[] { "*", "2D", "223", "0C" };
            B2E = new string[] { "-", "2E", "189", "0D" };
            B2F = new string[] { "Ğ", "2F", "219", "1A" };
            B30 = new string[] { "Ü", "30", "221", "1B" };
            // B31 "," with 188 and B38 "." with 190 keep the default third values of "," and ".",
            // which follow the labels to new fields; B36 and B37 take "Ö" with 191 and "Ç" with
            // 220.
            B31 = new string[] { ",", "31", "188", "2B" };
            // B33 and B34 keep the default third values 186 and 222; only their labels change, to
            // "ş" and "İ".
            B33 = new string[] { "ş", "33", "186", "27" };
            B34 = new string[] { "İ", "34", "222", "28" };
            // The label of B35 is a double quote, escaped in the literal, and it takes 192, the
            // value the default table gives to the backtick on this field.
            B35 = new string[] { "\"", "35", "192", "29" };
            B36 = new string[] { "Ö", "36", "191", "33" };
            B37 = new string[] { "Ç", "37", "220", "34" };
            B38 = new string[] { ".", "38", "190", "35" };
            B39 = new string[] { "CapsLock", "39", "20", "3A" };
            B3A = new string[] { "F1", "3A", "112", "3B" };
            B3B = new string[] { "F2", "3B", "113", "3C" };
            B3C = new string[] { "F3", "3C", "114", "3D" };
            B3D = new string[] { "F4", "3D", "115", "3E" };
            B3E = new string[] { "F5", "3E", "116", "3F" };
            B3F = new string[] { "F6", "3F", "117", "40" };
            B40 = new string[] { "F7", "40", "118", "41" };
            B41 = new string[] { "F8", "41", "119", "42" };
            B42 = new string[] { "F9", "42", "120", "43" };
            B43 = new string[] { "F10", "43", "121", "44" };
            B44 = new string[] { "F11", "44", "122", "57" };
            B45 = new string[] { "F12", "45", "123", "58" };
            B46 = new string[] { "PrintScreen", "46", "44", "2A" };
            B461 = new string[] { "PrintScreen", "C6", "44", "37" };
            B47 = new string[] { "ScrollLock", "47", "145", "46" };
            B48 = new string[] { "Break/Pause", "48", "19", "1D" };
            B49 = new string[] { "Insert", "49", "45", "52" };
            B4A = new string[] { "Home", "4A", "36", "47" };
            B4B = new string[] { "PageUp", "4B", "33", "49" };
            B4C = new string[] { "Delete", "4C", "46", "53" };
            B4D = new string[] { "End", "4D", "35", "4F" };
            B4E = new string[] { "PageDown", "4E", "34", "51" };
            B4F = new string[] { "Right", "4F", "39", "4D" };
            B50 = new string[] { "Left", "50", "37", "4B" };
            B51 = new string[] { "Down", "51", "40", "50" };
            B52 = new string[] { "Up", "52", "38", "48" };
            B53 = new string[] { "NumLock", "53", "144", "45" };
            B54 = new string[] { "KeyPad/", "54", "111", "35" };
            B55 = new string[] { "KeyPad*", "55", "106", "37" };
            B56 = new string[] { "KeyPad-", "56", "109", "4A" };
            B57 = new string[] { "KeyPad+", "57", "107", "4E" };
            B58 = new string[] { "KeyPad Enter", "58", "13", "1C" };
            B59 = new string[] { "KeyPad1", "59", "97", "4F" };
            B5A = new string[] { "KeyPad2", "5A", "98", "50" };
            B5B = new string[] { "KeyPad3", "5B", "99", "51" };
            B5C = new string[] { "KeyPad4", "5C", "100", "4B" };
            B5D = new string[] { "KeyPad5", "5D", "101", "4C" };
            B5E = new string[] { "KeyPad6", "5E", "102", "4D" };
            B5F = new string[] { "KeyPad7", "5F", "103", "47" };
            B60 = new string[] { "KeyPad8", "60", "104", "48" };
            B61 = new string[] { "KeyPad9", "61", "105", "49" };
            B62 = new string[] { "KeyPad0", "62", "96", "52" };
            B63 = new string[] { "KeyPad.", "63", "110", "53" };
            // B64 is "<"; only the US, UK, SE and HU tables use a different label on this field.
            B64 = new string[] { "<", "64", "226", "56" };
            B65 = new string[] { "App", "65", "93", "5D" };

            BE0 = new string[] { "L-Ctrl", "70", "162" };
            BE1 = new string[] { "L-Shift", "71", "160" };
            BE2 = new string[] { "L-Alt", "72", "164" };
            BE3 = new string[] { "L-Win", "73", "91" };
            BE4 = new string[] { "R-Ctrl", "74", "163" };
            BE5 = new string[] { "R-Shift", "75", "161" };
            BE6 = new string[] { "R-Alt", "76", "165" };
            BE7 = new string[] { "R-Win", "77", "92" };

            BE01 = new string[] { "L-Ctrl", "70", "162", "1D" };
            BE11 = new string[] { "L-Shift", "71", "160", "2A" };
            BE21 = new string[] { "L-Alt", "72", "164", "38" };
            BE31 = new string[] { "L-Win", "73", "91", "5B" };
            BE41 = new string[] { "R-Ctrl", "74", "163", "1D" };
            BE51 = new string[] { "R-Shift", "75", "161", "36" };
            BE61 = new string[] { "R-Alt", "76", "165", "38" };
            BE71 = new string[] { "R-Win", "77", "92", "5C" };

            BFF1 = new string[] { "Scroll Down", "7E", "306", "132" };
            BFF2 = new string[] { "Scroll Up", "FE", "307", "133" };

            BFF3 = new string[] { "Left Click", "78", "301", "12D" };
            BFF4 = new string[] { "Right Click", "79", "302", "12E" };
            BFF5 = new string[] { "Scroll Click", "7A", "303", "12F" };
            BFF6 = new string[] { "Backward", "7B", "304", "130" };
            BFF7 = new string[] { "Forward", "7C", "305", "131" };
        }

        /// <summary>
        /// Keeps the default letters and digits and uses exactly the DE and ES third values on B2D
        /// to B38, differing from those tables only in labels, which here are mostly accented
        /// vowels.
        /// </summary>
        private static void Lang10_IT()
        {
            B04 = new string[] { "A", "04", "65", "1E" };
            B05 = new string[] { "B", "05", "66", "30" };
            B06 = new string[] { "C", "06", "67", "2E" };
            B07 = new string[] { "D", "07", "68", "20" };
            B08 = new string[] { "E", "08", "69", "12" };
            B09 = new string[] { "F", "09", "70", "21" };
            B0A = new string[] { "G", "0A", "71", "22" };
            B0B = new string[] { "H", "0B", "72", "23" };
            B0C = new string[] { "I", "0C", "73", "17" };
            B0D = new string[] { "J", "0D", "74", "24" };
            B0E = new string[] { "K", "0E", "75", "25" };
            B0F = new string[] { "L", "0F", "76", "26" };
            B10 = new string[] { "M", "10", "77", "32" };
            B11 = new string[] { "N", "11", "78", "31" };
            B12 = new string[] { "O", "12", "79", "18" };
            B13 = new string[] { "P", "13", "80", "19" };
            B14 = new string[] { "Q", "14", "81", "10" };
            B15 = new string[] { "R", "15", "82", "13" };
            B16 = new string[] { "S", "16", "83", "1F" };
            B17 = new string[] { "T", "17", "84", "14" };
            B18 = new string[] { "U", "18", "85", "16" };
            B19 = new string[] { "V", "19", "86", "2F" };
            B1A = new string[] { "W", "1A", "87", "11" };
            B1B = new string[] { "X", "1B", "88", "2D" };
            B1C = new string[] { "Y", "1C", "89", "15" };
            B1D = new string[] { "Z", "1D", "90", "2C" };
            B1E = new string[] { "1", "1E", "49", "02" };
            B1F = new string[] { "2", "1F", "50", "03" };
            B20 = new string[] { "3", "20", "51", "04" };
            B21 = new string[] { "4", "21", "52", "05" };
            B22 = new string[] { "5", "22", "53", "06" };
            B23 = new string[] { "6", "23", "54", "07" };
            B24 = new string[] { "7", "24", "55", "08" };
            B25 = new string[] { "8", "25", "56", "09" };
            B26 = new string[] { "9", "26", "57", "0A" };
            B27 = new string[] { "0", "27", "48", "0B" };
            B28 = new string[] { "Enter", "28", "13", "1C" };
            B29 = new string[] { "Esc", "29", "27", "01" };
            B2A = new string[] { "Backspace", "2A", "08", "0E" };
            B2B = new string[] { "Tab", "2B", "09", "0F" };
            B2C = new string[] { "Space", "2C", "32", "39" };
            B2D = new string[] { "'", "2D", "219", "0C" };
            // "ì", "è", "ù", "ò" and "à" on B2E, B2F, B31, B33 and B34 take 221, 186, 191, 192 and
            // 222, the values the DE table gives to "´", "Ü", "#", "Ö" and "Ä" on the same fields.
            B2E = new string[] { "ì", "2E", "221", "0D" };
            B2F = new string[] { "è", "2F", "186", "1A" };
            B30 = new string[] { "+", "30", "187", "1B" };
            B31 = new string[] { "ù", "31", "191", "2B" };
            B33 = new string[] { "ò", "33", "192", "27" };
            B34 = new string[] { "à", "34", "222", "28" };
            // B35 "\\" with 220 matches B35 of the PT table, and because B64 is "<" the label "\\"
            // occurs once in this table.
            B35 = new string[] { "\\", "35", "220", "29" };
            B36 = new string[] { ",", "36", "188", "33" };
            B37 = new string[] { ".", "37", "190", "34" };
            B38 = new string[] { "-", "38", "189", "35" };
            B39 = new string[] { "CapsLock", "39", "20", "3A" };
            B3A = new string[] { "F1", "3A", "112", "3B" };
            B3B = new string[] { "F2", "3B", "113", "3C" };
            B3C = new string[] { "F3", "3C", "114", "3D" };
            B3D = new string[] { "F4", "3D", "115", "3E" };
            B3E = new string[] { "F5", "3E", "116", "3F" };
            B3F = new string[] { "F6", "3F", "117", "40" };
            B40 = new string[] { "F7", "40", "118", "41" };
            B41 = new string[] { "F8", "41", "119", "42" };
            B42 = new string[] { "F9", "42", "120", "43" };
            B43 = new string[] { "F10", "43", "121", "44" };
            B44 = new string[] { "F11", "44", "122", "57" };
            B45 = new string[] { "F12", "45", "123", "58" };
            B46 = new string[] { "PrintScreen", "46", "44", "2A" };
            B461 = new string[] { "PrintScreen", "C6", "44", "37" };
            B47 = new string[] { "ScrollLock", "47", "145", "46" };
            B48 = new string[] { "Break/Pause", "48", "19", "1D" };
            B49 = new string[] { "Insert", "49", "45", "52" };
            B4A = new string[] { "Home", "4A", "36", "47" };
            B4B = new string[] { "PageUp", "4B", "33", "49" };
            B4C = new string[] { "Delete", "4C", "46", "53" };
            B4D = new string[] { "End", "4D", "35", "4F" };
            B4E = new string[] { "PageDown", "4E", "34", "51" };
            B4F = new string[] { "Right", "4F", "39", "4D" };
            B50 = new string[] { "Left", "50", "37", "4B" };
            B51 = new string[] { "Down", "51", "40", "50" };
            B52 = new string[] { "Up", "52", "38", "48" };
            B53 = new string[] { "NumLock", "53", "144", "45" };
            B54 = new string[] { "KeyPad/", "54", "111", "35" };
            B55 = new string[] { "KeyPad*", "55", "106", "37" };
            B56 = new string[] { "KeyPad-", "56", "109", "4A" };
            B57 = new string[] { "KeyPad+", "57", "107", "4E" };
            B58 = new string[] { "KeyPad Enter", "58", "13", "1C" };
            B59 = new string[] { "KeyPad1", "59", "97", "4F" };
            B5A = new string[] { "KeyPad2", "5A", "98", "50" };
            B5B = new string[] { "KeyPad3", "5B", "99", "51" };
            B5C = new string[] { "KeyPad4", "5C", "100", "4B" };
            B5D = new string[] { "KeyPad5", "5D", "101", "4C" };
            B5E = new string[] { "KeyPad6", "5E", "102", "4D" };
            B5F = new string[] { "KeyPad7", "5F", "103", "47" };
            B60 = new string[] { "KeyPad8", "60", "104", "48" };
            B61 = new string[] { "KeyPad9", "61", "105", "49" };
            B62 = new string[] { "KeyPad0", "62", "96", "52" };
            B63 = new string[] { "KeyPad.", "63", "110", "53" };
            B64 = new string[] { "<", "64", "226", "56" };
            B65 = new string[] { "App", "65", "93", "5D" };

            BE0 = new string[] { "L-Ctrl", "70", "162" };
            BE1 = new string[] { "L-Shift", "71", "160" };
            BE2 = new string[] { "L-Alt", "72", "164" };
            BE3 = new string[] { "L-Win", "73", "91" };
            BE4 = new string[] { "R-Ctrl", "74", "163" };
            BE5 = new string[] { "R-Shift", "75", "161" };
            BE6 = new string[] { "R-Alt", "76", "165" };
            BE7 = new string[] { "R-Win", "77", "92" };

            BE01 = new string[] { "L-Ctrl", "70", "162", "1D" };
            BE11 = new string[] { "L-Shift", "71", "160", "2A" };
            BE21 = new string[] { "L-Alt", "72", "164", "38" };
            BE31 = new string[] { "L-Win", "73", "91", "5B" };
            BE41 = new string[] { "R-Ctrl", "74", "163", "1D" };
            BE51 = new string[] { "R-Shift", "75", "161", "36" };
            BE61 = new string[] { "R-Alt", "76", "165", "38" };
            BE71 = new string[] { "R-Win", "77", "92", "5C" };

            // These mouse rows close every builder and are identical in all ten; after this method
            // returns, the table fields hold the IT table until LanguageSelect is called again.
            BFF1 = new string[] { "Scroll Down", "7E", "306", "132" };
            BFF2 = new string[] { "Scroll Up", "FE", "307", "133" };

            BFF3 = new string[] { "Left Click", "78", "301", "12D" };
            BFF4 = new string[] { "Right Click", "79", "302", "12E" };
            BFF5 = new string[] { "Scroll Click", "7A", "303", "12F" };
            BFF6 = new string[] { "Backward", "7B", "304", "130" };
            BFF7 = new string[] { "Forward", "7C", "305", "131" };
        }
    }
}
