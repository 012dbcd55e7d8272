/*
 * Translates a function name chosen for a hotkey into bytes in the active profile's data, in the
 * row that Define.Profile selects. One method runs a long chain of exact string comparisons, and
 * the first name that matches writes its bytes starting at the caller's offset. The byte at offset
 * is 0x02 for key entries and 0x03 for the volume and track entries. The byte at offset+1 takes
 * 0x01, 0x02, 0x04 or 0x08 for CTRL, SHIFT, ALT and WINDOWS, and offset+2 takes a code for each
 * key. ProfileData is shared state in the window, so a later call at the same offset overwrites
 * the earlier assignment.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;

namespace Main
{
    public partial class MainWindow : Window
    {
        #region ===================================================================================
        /// <summary>
        /// Returns true when functionName matches one of the names below, after writing two or
        /// three bytes at offset, offset+1 and offset+2. Returns false, and writes nothing, for any
        /// other name, including null. The caller must pass an offset that leaves room for offset+2
        /// in the profile row, or the last write indexes past its end. Only the bytes each branch
        /// names are written, so any other byte in that slot keeps whatever the profile already
        /// held. For example, "A" changes offset and offset+2 but leaves offset+1 as it was.
        /// </summary>
        private bool assignToHotkeyFunction(string functionName, int offset)
        {
            // The == operator on strings is an ordinal, case-sensitive comparison, so "a" or "A "
            // matches nothing and falls through to the final else. The names are tested one after
            // another and no name appears twice, so the order of the branches does not change the
            // result.
            if (functionName == "A")
            {
                // Every branch for a plain key, including modifier-only and key-plus-modifier
                // entries, writes 0x02 at offset. Only the volume and track entries further down
                // write 0x03 instead.
                this.ProfileData[Define.Profile][offset] = 0x02;
                // The letters take consecutive codes starting here, so each letter's code is 0x04
                // plus its position in the alphabet counted from zero. For example, "E" is
                // position 4 and gives 0x04 + 4 = 0x08, which matches its branch.
                this.ProfileData[Define.Profile][offset + 2] = 0x04;
            }

            else if (functionName == "B")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x05;
            }

            else if (functionName == "C")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x06;
            }

            else if (functionName == "D")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x07;
            }

            else if (functionName == "E")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x08;
            }

            else if (functionName == "F")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x09;
            }

            else if (functionName == "G")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x0A;
            }

            else if (functionName == "H")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x0B;
            }

            else if (functionName == "I")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x0C;
            }

            else if (functionName == "J")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x0D;
            }

            else if (functionName == "K")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x0E;
            }

            else if (functionName == "L")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x0F;
            }

            else if (functionName == "M")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x10;
            }

            else if (functionName == "N")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x11;
            }

            else if (functionName == "O")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x12;
            }

            else if (functionName == "P")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x13;
            }

            else if (functionName == "Q")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x14;
            }

            else if (functionName == "R")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x15;
            }

            else if (functionName == "S")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x16;
            }

            else if (functionName == "T")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x17;
            }

            else if (functionName == "U")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x18;
            }

            else if (functionName == "V")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                // "V" is position 21 and gives 0x04 + 21 = 0x19. PASTE further down reuses this
                // same code.
                this.ProfileData[Define.Profile][offset + 2] = 0x19;
            }
            else if (functionName == "W")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x1A;
            }

            else if (functionName == "X")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x1B;
            }

            else if (functionName == "Y")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x1C;
            }

            else if (functionName == "Z")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                // "Z" closes the letter run at 0x04 + 25 = 0x1D. The digit keys continue from
                // 0x1E, but those branches come later in the chain.
                this.ProfileData[Define.Profile][offset + 2] = 0x1D;
            }

            else if (functionName == "F1")
            {
                // F1 to F12 also use consecutive codes, from 0x3A up to 0x45. For example, F7 is
                // 0x3A + 6 = 0x40.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x3A;
            }

            else if (functionName == "F2")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x3B;
            }

            else if (functionName == "F3")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x3C;
            }

            else if (functionName == "F4")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x3D;
            }

            else if (functionName == "F5")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x3E;
            }

            else if (functionName == "F6")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x3F;
            }
            else if (functionName == "F7")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x40;
            }

            else if (functionName == "F8")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x41;
            }

            else if (functionName == "F9")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x42;
            }

            else if (functionName == "F10")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x43;
            }

            else if (functionName == "F11")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x44;
            }
            else if (functionName == "F12")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                // F12 is 0x3A + 11 = 0x45, the last code in the function-key run.
                this.ProfileData[Define.Profile][offset + 2] = 0x45;
            }

            else if (functionName == "UP ARROW")
            {
                // The four arrow entries use 0x4F to 0x52, but in reverse order to how they are
                // listed here. UP is 0x52, DOWN is 0x51, LEFT is 0x50 and RIGHT is 0x4F.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x52;
            }

            else if (functionName == "DOWN ARROW")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x51;
            }

            else if (functionName == "LEFT ARROW")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x50;
            }

            else if (functionName == "RIGHT ARROW")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x4F;
            }
            else if (functionName == "LEFT BRACE")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                // LEFT BRACE and RIGHT BRACE take the adjacent codes 0x2F and 0x30.
                this.ProfileData[Define.Profile][offset + 2] = 0x2F;
            }

            else if (functionName == "RIGHT BRACE")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x30;
            }

            else if (functionName == "SPACEBAR")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x2C;
            }

            else if (functionName == "PAGE UP")
            {
                // PAGE UP is 0x4B and PAGE DOWN is 0x4E. The codes HOME 0x4A, DELETE 0x4C and END
                // 0x4D fill part of the gap between them, but those branches appear further down.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x4B;
            }
            else if (functionName == "PAGE DOWN")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x4E;
            }

            else if (functionName == "PAUSE")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x48;
            }

            else if (functionName == "PERIOD")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x37;
            }

            else if (functionName == "PRINT SCREEN")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x46;
            }
            else if (functionName == "SEMICOLON")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x33;
            }

            else if (functionName == "TAB")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x2B;
            }

            else if (functionName == "Tilde")
            {
                // "Tilde", "Hyphen" and "Equals" are spelled in mixed case, unlike most entries.
                // Callers must send exactly this casing or the method returns false.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x35;
            }

            else if (functionName == "WINDOWS")
            {
                // Unlike the key branches, WINDOWS writes its 0x08 at offset+1 and leaves offset+2
                // untouched. The modifier-only entries SHIFT, CTRL and ALT follow the same
                // pattern.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x08;
            }
            else if (functionName == "INSERT")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x49;
            }

            else if (functionName == "SHIFT")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                // SHIFT writes 0x02 at offset+1. Across the four modifier-only branches, CTRL is
                // 0x01, SHIFT 0x02, ALT 0x04 and WINDOWS 0x08. Each of these is a distinct single
                // bit, and none of them shares a value with another.
                this.ProfileData[Define.Profile][offset + 0x01] = 0x02;
            }

            else if (functionName == "FORWARD SLASH")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x38;
            }
            else if (functionName == "HASH")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x32;
            }

            else if (functionName == "HOME")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x4A;
            }

            else if (functionName == "Hyphen")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                // Hyphen's code 0x2D comes back in "Zoom out", and Equals' 0x2E in "Zoom in".
                // Changing either value here without changing the zoom branches would make them
                // differ.
                this.ProfileData[Define.Profile][offset + 2] = 0x2D;
            }

            else if (functionName == "END")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x4D;
            }
            else if (functionName == "ENTER")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x28;
            }

            else if (functionName == "Equals")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x2E;
            }

            else if (functionName == "ESC")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x29;
            }
            else if (functionName == "APOSTROPHE")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x34;
            }

            else if (functionName == "APPLICATION")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                // APPLICATION's 0x65 lies outside every run of consecutive codes used in this
                // method.
                this.ProfileData[Define.Profile][offset + 2] = 0x65;
            }

            else if (functionName == "BACK SLASH")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x31;
            }
            else if (functionName == "BACKSPACE")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x2A;
            }

            else if (functionName == "COMMA")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x36;
            }

            else if (functionName == "CTRL")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                // CTRL writes 0x01 at offset+1, the same value that COPY, PASTE, SAVE and CUT
                // place in that byte alongside their key code.
                this.ProfileData[Define.Profile][offset + 0x01] = 0x01;
            }

            else if (functionName == "DELETE")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x4C;
            }
            else if (functionName == "ALT")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                // ALT writes 0x04 at offset+1 and leaves offset+2 untouched, as the other
                // modifier-only branches do.
                this.ProfileData[Define.Profile][offset + 0x01] = 0x04;
            }

            else if (functionName == "0")
            {
                // The digit "0" is 0x27, one past "9" at 0x26, so the digit codes run 1 to 9 and
                // then 0. This branch tests "0" first, but that order does not change any result.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x27;
            }

            else if (functionName == "1")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                // Digits 1 to 9 run from 0x1E, so each digit n gives 0x1D + n. For example, "4"
                // gives 0x1D + 4 = 0x21. The four launch entries at the end reuse the codes of 1
                // to 4.
                this.ProfileData[Define.Profile][offset + 2] = 0x1E;
            }

            else if (functionName == "2")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x1F;
            }

            else if (functionName == "3")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x20;
            }

            else if (functionName == "4")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x21;
            }

            else if (functionName == "5")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x22;
            }

            else if (functionName == "6")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x23;
            }

            else if (functionName == "7")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x24;
            }

            else if (functionName == "8")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x25;
            }

            else if (functionName == "9")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 2] = 0x26;
            }

            else if (functionName == "COPY")
            {
                // COPY combines CTRL's offset+1 value of 0x01 with "C"'s offset+2 code of 0x06. It
                // is the first entry here to write all three bytes, so nothing earlier in the slot
                // survives it.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x01;
                this.ProfileData[Define.Profile][offset + 2] = 0x06;
            }

            else if (functionName == "PASTE")
            {
                // PASTE combines 0x01 at offset+1 with "V"'s code 0x19 at offset+2.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x01;
                this.ProfileData[Define.Profile][offset + 2] = 0x19;
            }

            else if (functionName == "SAVE")
            {
                // SAVE combines 0x01 at offset+1 with "S"'s code 0x16 at offset+2.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x01;
                this.ProfileData[Define.Profile][offset + 2] = 0x16;
            }

            else if (functionName == "CUT")
            {
                // CUT combines 0x01 at offset+1 with "X"'s code 0x1B at offset+2.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x01;
                this.ProfileData[Define.Profile][offset + 2] = 0x1B;
            }

            else if (functionName == "RUN")
            {
                // RUN combines WINDOWS' 0x08 at offset+1 with "R"'s code 0x15 at offset+2.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x08;
                this.ProfileData[Define.Profile][offset + 2] = 0x15;
            }

            else if (functionName == "Volume +")
            {
                // The volume and track entries switch offset to 0x03 and put a single code at
                // offset+1. They also write 0x00 at offset+2, so no key code left there by an
                // earlier assignment survives.
                this.ProfileData[Define.Profile][offset] = 0x03;
                this.ProfileData[Define.Profile][offset + 0x01] = 0xE9;
                this.ProfileData[Define.Profile][offset + 2] = 0x00;
            }

            else if (functionName == "Volume -")
            {
                // "Volume -" uses 0xEA, one above "Volume +" at 0xE9. Its other two bytes match
                // the entry above.
                this.ProfileData[Define.Profile][offset] = 0x03;
                this.ProfileData[Define.Profile][offset + 0x01] = 0xEA;
                this.ProfileData[Define.Profile][offset + 2] = 0x00;
            }

            else if (functionName == "PLAY/PAUSE")
            {
                this.ProfileData[Define.Profile][offset] = 0x03;
                this.ProfileData[Define.Profile][offset + 0x01] = 0xCD;
                // PLAY/PAUSE follows the same three-byte form as the volume entries, with 0xCD at
                // offset+1.
                this.ProfileData[Define.Profile][offset + 2] = 0x00;
            }

            else if (functionName == "Next Track")
            {
                // Next Track 0xB5, Previous Track 0xB6 and STOP 0xB7 are consecutive. Each writes
                // 0x03 at offset and 0x00 at offset+2.
                this.ProfileData[Define.Profile][offset] = 0x03;
                this.ProfileData[Define.Profile][offset + 0x01] = 0xB5;
                this.ProfileData[Define.Profile][offset + 2] = 0x00;
            }

            else if (functionName == "Previous Track")
            {
                this.ProfileData[Define.Profile][offset] = 0x03;
                this.ProfileData[Define.Profile][offset + 0x01] = 0xB6;
                this.ProfileData[Define.Profile][offset + 2] = 0x00;
            }
            else if (functionName == "STOP")
            {
                this.ProfileData[Define.Profile][offset] = 0x03;
                this.ProfileData[Define.Profile][offset + 0x01] = 0xB7;
                this.ProfileData[Define.Profile][offset + 2] = 0x00;
            }

            else if (functionName == "Zoom in")
            {
                // "Zoom in" combines WINDOWS' 0x08 at offset+1 with the "Equals" key code 0x2E at
                // offset+2.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x08;
                this.ProfileData[Define.Profile][offset + 2] = 0x2E;
            }

            else if (functionName == "Zoom out")
            {
                // "Zoom out" combines 0x08 at offset+1 with the "Hyphen" key code 0x2D at
                // offset+2.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x08;
                this.ProfileData[Define.Profile][offset + 2] = 0x2D;
            }

            else if (functionName == "Win10 - Launch App1")
            {
                // The four "Win10 - Launch App" entries pair 0x08 at offset+1 with the codes of
                // digits 1 to 4. App1 gets 0x1E, App2 0x1F, App3 0x20 and App4 0x21. The names
                // include the spaces and hyphen exactly as written.
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x08;
                this.ProfileData[Define.Profile][offset + 2] = 0x1E;
            }

            else if (functionName == "Win10 - Launch App2")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x08;
                this.ProfileData[Define.Profile][offset + 2] = 0x1F;
            }

            else if (functionName == "Win10 - Launch App3")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x08;
                this.ProfileData[Define.Profile][offset + 2] = 0x20;
            }

            else if (functionName == "Win10 - Launch App4")
            {
                this.ProfileData[Define.Profile][offset] = 0x02;
                this.ProfileData[Define.Profile][offset + 0x01] = 0x08;
                this.ProfileData[Define.Profile][offset + 2] = 0x21;
            }
            else
            {
                // Any name not matched above ends here. This covers null, empty strings, case
                // variants and trailing spaces. Nothing has been written to ProfileData at this
                // point, so a false result leaves the profile unchanged.
                return false;
            }

            // Reached only after one branch has written its bytes, so true means the profile row
            // now holds the new assignment at offset.
            return true;
        }
        
        #endregion ===================================================================================
    }
}
