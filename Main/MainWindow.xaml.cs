/*
 * Turns the active device profile, held as byte arrays, into what the main window shows: button
 * assignments as labels and images, LED effect, speed and brightness controls, the profile radio
 * buttons and the sensor options. InitData must run first, because it allocates ProfileData,
 * MacroNameData and m_LEDParms, which every other method here indexes. InitEvent wires the
 * selection and slider handlers. InitProfileChange then fills the controls from
 * ProfileData[Define.Profile] and m_LEDParms[m_nSelLed], ending in loadButtonFunctionSettings,
 * which calls GetButtonImage once per button. The paired *_Ui2Real and *_Real2Ui helpers convert
 * between slider positions and stored bytes.
 */
namespace Main {
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using Application = System.Windows.Application;
    using ColorDialog =
        System.Windows.Forms.ColorDialog;
    using FileDialog = Microsoft.Win32.FileDialog;
    using MessageBox = System.Windows.MessageBox;
    using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
    using Path = System.IO.Path;
    using Rectangle = System.Windows.Shapes.Rectangle;
    using SaveFileDialog = Microsoft.Win32.SaveFileDialog;

    public partial class MainWindow {
        /// <summary>
        /// Maps a button label's Name to its slot number in the profile's button-function table.
        /// The comparison is exact and case-sensitive, so "lkey" does not match. Any name not
        /// listed returns 255, which GetButtonImage treats as "no slot". The slots returned are 0
        /// to 6, 8, 9, 12 and 13, so slots 7, 10 and 11 are never reached through this method.
        /// </summary>
        private byte buttonNo_Ui2Real(String UiName) {
            if (UiName.Equals("LKEY"))
                return 0;
            if (UiName.Equals("RKEY"))
                return 1;
            if (UiName.Equals("MKEY"))
                return 2;
            if (UiName.Equals("KEY4"))
                return 3;
            if (UiName.Equals("KEY5"))
                return 4;
            if (UiName.Equals("ROLLR"))
                return 12;
            if (UiName.Equals("KEYDPI"))
                return 6;
            if (UiName.Equals("KEYAIM"))
                return 5;
            if (UiName.Equals("ROLLL"))
                return 13;
            if (UiName.Equals("TILTR"))
                return 8;
            return UiName.Equals("TILTL") ? (byte)9 : (byte)255;
        }

        /// <summary>
        /// Reads the six-byte function record for one button and shows it, by setting
        /// KeyName.Content and choosing an image URI. arrayBuf[0] selects the category and
        /// arrayBuf[1] and arrayBuf[2] select the exact function. An empty URI clears the label's
        /// border brush. Any other URI is applied as the border brush or, when isBackground is
        /// true, as the background. Paths that assign no text leave KeyName's previous text in
        /// place.
        /// </summary>
        private void GetButtonImage(Label Key, Label KeyName,
            Boolean isBackground) {
            String uri;
            // Each button owns exactly six consecutive bytes in the profile, and only the first
            // three are inspected below.
            var arrayBuf = new byte[6];
            var targetButton = buttonNo_Ui2Real(Key.Name);
            // An unmapped label name has no record, so the controls are left untouched rather than
            // reading an unrelated offset.
            if (targetButton == 255) {
                return;
            }

            // Records are packed back to back from Define.LBTNFUNC. For example, KEY5 maps to slot
            // 4, so it reads offsets LBTNFUNC+24 through LBTNFUNC+29 of the active profile's
            // buffer.
            var startAddr = Define.LBTNFUNC + (targetButton * 6);
            for (var i = 0; i < 6; i++)
                arrayBuf[i] = ProfileData[Define.Profile][startAddr + i];
            // An empty string means "no image". Every branch that finds no picture leaves it
            // empty, and the check after the switch then clears the border.
            uri = "";
            // The category byte decides how the remaining bytes are read. Values not listed here,
            // and the listed no-op categories 4, 5, 7 and 8, fall through with an empty URI.
            switch (arrayBuf[0]) {
                case 1: //Mouse
                    // arrayBuf[1] holds one mouse-button value: 1 left, 2 right, 4 middle, 8
                    // backward and 16 forward. Only these exact values are recognised.
                    switch (arrayBuf[1])
                    {
                        // The value 3 gets no label and no image, so the border is cleared after
                        // the switch.
                        case 3:

                            break;
                        case 1:
                            // When a button still performs its own default action, no image is
                            // shown. The border is cleared and the method returns here, skipping
                            // the image step.
                            if (Key.Name == "LKEY") {
                                KeyName.Content = "Left Click";
                                Key.BorderBrush = null;
                                return;
                            }

                            KeyName.Content = "Left Click";
                            uri = "pack://application:,,,/Resources/Share/109-1.png";
                            break;
                        case 2:
                            // Same early return for the right button when it keeps right-click.
                            // The label text is blanked instead of set.
                            if (Key.Name == "RKEY") {
                                KeyName.Content = "";
                                Key.BorderBrush = null;
                                return;
                            }

                            KeyName.Content = "Right Click";
                            uri = "pack://application:,,,/Resources/Share/110-1.png";
                            break;
                        case 4:
                            if (Key.Name == "MKEY") {
                                KeyName.Content = "";
                                Key.BorderBrush = null;
                                return;
                            }

                            KeyName.Content = "Scroll Click";
                            uri = "pack://application:,,,/Resources/Share/143-1.png";
                            break;
                        case 8:
                            if (Key.Name == "KEY4") {
                                KeyName.Content = "";
                                Key.BorderBrush = null;
                                return;
                            }

                            KeyName.Content = "Backward";
                            uri = "pack://application:,,,/Resources/Share/132-1.png";
                            break;
                        case 16:
                            if (Key.Name == "KEY5") {
                                KeyName.Content = "";
                                Key.BorderBrush = null;
                                return;
                            }

                            KeyName.Content = "Forward";
                            uri = "pack://application:,,,/Resources/Share/133-1.png";
                            break;
                    }

                    break;
                case 9: //HotKey
                    // The DPI hot-key categories show text only, so the URI stays empty and the
                    // border is cleared. Setting SelectedIndex on the matching combo box can raise
                    // the SelectionChanged handler wired in InitEvent.
                    KeyName.Content = "D.P.I UP";
                    DPIUP_C.SelectedIndex = DPI_ButtonNumberToIndex(targetButton);
                    break;
                case 10: //HotKey
                    KeyName.Content = "D.P.I DOWN";
                    DPIDOWN_C.SelectedIndex = DPI_ButtonNumberToIndex(targetButton);
                    break;
                case 11: //HotKey
                    KeyName.Content = "D.P.I CYCLE";
                    DPICYCLE_C.SelectedIndex = DPI_ButtonNumberToIndex(targetButton);
                    break;
                // The precision-aim category likewise sets text only and ends with the border
                // cleared.
                case 16: //SNIPER
                    KeyName.Content = "PRECISION AIM";
                    break;
                case 2: //Keyboard
                    // arrayBuf[1] is a USB HID modifier byte: 1/16 are left/right Ctrl, 2/32 are
                    // Shift, 4/64 are Alt and 8/128 are GUI. Only single-bit values are matched,
                    // so a combination such as 3 (Ctrl+Shift) shows nothing. arrayBuf[2] is the
                    // HID key usage ID.
                    switch (arrayBuf[1]) { // use modifiers/switch between modifer_L and modifer_R keys
                        case 1:
                        case 16: // LeftCtrl and RightCtrl modifiers
                            // With Ctrl held, only C, V, S and X get named shortcut labels. Any
                            // other key code leaves the URI empty.
                            switch (arrayBuf[2]) { //check for key
                                case 6: //c
                                    KeyName.Content = "COPY";
                                    uri = "pack://application:,,,/Resources/Share/139-1.png";
                                    break;
                                case 25: //v
                                    KeyName.Content = "PASTE";
                                    uri = "pack://application:,,,/Resources/Share/135-1.png";
                                    break;
                                case 22: //s
                                    KeyName.Content = "SAVE";
                                    uri = "pack://application:,,,/Resources/Share/140-1.png";
                                    break;
                                case 27: //x
                                    KeyName.Content = "CUT";
                                    uri = "pack://application:,,,/Resources/Share/134-1.png";
                                    break;
                                // A key code of 0 means the modifier is assigned on its own, so
                                // the plain modifier name and image are shown.
                                case 0:
                                    KeyName.Content = "CTRL";
                                    uri = "pack://application:,,,/Resources/Share/11-1.png";
                                    break;
                            }
                            break;
                        // Left and right Shift are kept apart here only to choose different
                        // images. Both show the same text.
                        case 2: //Left Shift
                            switch (arrayBuf[2]) { //check for key
                                case 0:
                                    KeyName.Content = "SHIFT";
                                    uri = "pack://application:,,,/Resources/Share/53-1.png";
                                    break;
                            }
                            break;
                        case 32: //Right Shift
                            switch (arrayBuf[2]) { //check for key
                                case 0:
                                    KeyName.Content = "SHIFT";
                                    uri = "pack://application:,,,/Resources/Share/54-1.png";
                                    break;
                            }
                            break;
                        // Left and right Alt share one label and one image, and only the bare
                        // modifier (key code 0) is recognised.
                        case 4:
                        case 64:
                            switch (arrayBuf[2]) { //check for key
                                case 0:
                                    KeyName.Content = "ALT";
                                    uri = "pack://application:,,,/Resources/Share/12-1.png";
                                    break;
                            }
                            break;
                        // With a GUI modifier, R, digits 1 to 4, '=' (46) and '-' (45) map to
                        // shortcut labels. Key code 0 shows the bare Windows key.
                        case 8: // LeftGUI and RightGUI modifiers
                        case 128:
                            switch (arrayBuf[2]) {
                                case 21: //r
                                    KeyName.Content = "RUN";
                                    uri = "pack://application:,,,/Resources/Share/116-1.png";
                                    break;
                                case 30: //1
                                    KeyName.Content = "Win10 - Launch App1";
                                    uri = "pack://application:,,,/Resources/Share/87-1.png";
                                    break;
                                case 31: //2
                                    KeyName.Content = "Win10 - Launch App2";
                                    uri = "pack://application:,,,/Resources/Share/88-1.png";
                                    break;
                                case 32: //3
                                    KeyName.Content = "Win10 - Launch App3";
                                    uri = "pack://application:,,,/Resources/Share/89-1.png";
                                    break;
                                case 33: //4
                                    KeyName.Content = "Win10 - Launch App4";
                                    uri = "pack://application:,,,/Resources/Share/90-1.png";
                                    break;
                                case 46: //+ (qwerty) = (azerty)
                                    KeyName.Content = "Zoom in";
                                    uri = "pack://application:,,,/Resources/Share/130-1.png";
                                    break;
                                case 45: //-
                                    KeyName.Content = "Zoom out";
                                    uri = "pack://application:,,,/Resources/Share/131-1.png";
                                    break;
                                case 0:
                                    KeyName.Content = "WINDOWS";
                                    uri = "pack://application:,,,/Resources/Share/147-1.png";
                                    break;
                            }
                            break;
                        // With no modifier, arrayBuf[2] is looked up directly. The values follow
                        // USB HID keyboard usage IDs, for example 4 is A, 40 is Enter and 58 is
                        // F1.
                        case 0:
                            switch (arrayBuf[2]) {
                                // Letters run contiguously from usage 4 ('A') to 29 ('Z'), one
                                // case each.
                                case 4:
                                    KeyName.Content = "A";
                                    uri = "pack://application:,,,/Resources/Share/25-1.png";
                                    break;
                                case 5:
                                    KeyName.Content = "B";
                                    uri = "pack://application:,,,/Resources/Share/26-1.png";
                                    break;
                                case 6:
                                    KeyName.Content = "C";
                                    uri = "pack://application:,,,/Resources/Share/27-1.png";
                                    break;
                                case 7:
                                    KeyName.Content = "D";
                                    uri = "pack://application:,,,/Resources/Share/28-1.png";
                                    break;
                                case 8:
                                    KeyName.Content = "E";
                                    uri = "pack://application:,,,/Resources/Share/29-1.png";
                                    break;
                                case 9:
                                    KeyName.Content = "F";
                                    uri = "pack://application:,,,/Resources/Share/30-1.png";
                                    break;
                                case 10:
                                    KeyName.Content = "G";
                                    uri = "pack://application:,,,/Resources/Share/31-1.png";
                                    break;
                                case 11:
                                    KeyName.Content = "H";
                                    uri = "pack://application:,,,/Resources/Share/32-1.png";
                                    break;
                                case 12:
                                    KeyName.Content = "I";
                                    uri = "pack://application:,,,/Resources/Share/33-1.png";
                                    break;
                                case 13:
                                    KeyName.Content = "J";
                                    uri = "pack://application:,,,/Resources/Share/34-1.png";
                                    break;
                                case 14:
                                    KeyName.Content = "K";
                                    uri = "pack://application:,,,/Resources/Share/35-1.png";
                                    break;
                                case 15:
                                    KeyName.Content = "L";
                                    uri = "pack://application:,,,/Resources/Share/36-1.png";
                                    break;
                                case 16:
                                    KeyName.Content = "M";
                                    uri = "pack://application:,,,/Resources/Share/37-1.png";
                                    break;
                                case 17:
                                    KeyName.Content = "N";
                                    uri = "pack://application:,,,/Resources/Share/38-1.png";
                                    break;
                                case 18:
                                    KeyName.Content = "O";
                                    uri = "pack://application:,,,/Resources/Share/39-1.png";
                                    break;
                                case 19:
                                    KeyName.Content = "P";
                                    uri = "pack://application:,,,/Resources/Share/40-1.png";
                                    break;
                                case 20:
                                    KeyName.Content = "Q";
                                    uri = "pack://application:,,,/Resources/Share/41-1.png";
                                    break;
                                case 21:
                                    KeyName.Content = "R";
                                    uri = "pack://application:,,,/Resources/Share/42-1.png";
                                    break;
                                case 22:
                                    KeyName.Content = "S";
                                    uri = "pack://application:,,,/Resources/Share/43-1.png";
                                    break;
                                case 23:
                                    KeyName.Content = "T";
                                    uri = "pack://application:,,,/Resources/Share/44-1.png";
                                    break;
                                case 24:
                                    KeyName.Content = "U";
                                    uri = "pack://application:,,,/Resources/Share/45-1.png";
                                    break;
                                case 25:
                                    KeyName.Content = "V";
                                    uri = "pack://application:,,,/Resources/Share/46-1.png";
                                    break;
                                case 26:
                                    KeyName.Content = "W";
                                    uri = "pack://application:,,,/Resources/Share/47-1.png";
                                    break;
                                case 27:
                                    KeyName.Content = "X";
                                    uri = "pack://application:,,,/Resources/Share/48-1.png";
                                    break;
                                case 28:
                                    KeyName.Content = "Y";
                                    uri = "pack://application:,,,/Resources/Share/49-1.png";
                                    break;
                                case 29:
                                    KeyName.Content = "Z";
                                    uri = "pack://application:,,,/Resources/Share/50-1.png";
                                    break;
                                // Digits run from usage 30 ('1') to 38 ('9'), and usage 39 is '0',
                                // following HID order rather than numeric order.
                                case 30:
                                    KeyName.Content = "1";
                                    uri = "pack://application:,,,/Resources/Share/16-1.png";
                                    break;
                                case 31:
                                    KeyName.Content = "2";
                                    uri = "pack://application:,,,/Resources/Share/17-1.png";
                                    break;
                                case 32:
                                    KeyName.Content = "3";
                                    uri = "pack://application:,,,/Resources/Share/18-1.png";
                                    break;
                                case 33:
                                    KeyName.Content = "4";
                                    uri = "pack://application:,,,/Resources/Share/19-1.png";
                                    break;
                                case 34:
                                    KeyName.Content = "5";
                                    uri = "pack://application:,,,/Resources/Share/20-1.png";
                                    break;
                                case 35:
                                    KeyName.Content = "6";
                                    uri = "pack://application:,,,/Resources/Share/21-1.png";
                                    break;
                                case 36:
                                    KeyName.Content = "7";
                                    uri = "pack://application:,,,/Resources/Share/22-1.png";
                                    break;
                                case 37:
                                    KeyName.Content = "8";
                                    uri = "pack://application:,,,/Resources/Share/23-1.png";
                                    break;
                                case 38:
                                    KeyName.Content = "9";
                                    uri = "pack://application:,,,/Resources/Share/24-1.png";
                                    break;
                                case 39:
                                    KeyName.Content = "0";
                                    uri = "pack://application:,,,/Resources/Share/15-1.png";
                                    break;
                                case 40:
                                    KeyName.Content = "ENTER";
                                    uri = "pack://application:,,,/Resources/Share/70-1.png";
                                    break;
                                case 41:
                                    KeyName.Content = "ESC";
                                    uri = "pack://application:,,,/Resources/Share/56-1.png";
                                    break;
                                case 42:
                                    KeyName.Content = "BACKSPACE";
                                    uri = "pack://application:,,,/Resources/Share/71-1.png";
                                    break;
                                case 43:
                                    KeyName.Content = "TAB";
                                    uri = "pack://application:,,,/Resources/Share/52-1.png";
                                    break;
                                case 44:
                                    KeyName.Content = "SPACE";
                                    uri = "pack://application:,,,/Resources/Share/51-1.png";
                                    break;
                                case 45:
                                    KeyName.Content = "MINUS";
                                    uri = "pack://application:,,,/Resources/Share/67-1.png";
                                    break;
                                case 46:
                                    KeyName.Content = "EQUAL";
                                    uri = "pack://application:,,,/Resources/Share/69-1.png";
                                    break;
                                case 47:
                                    KeyName.Content = "LEFTBRACE";
                                    uri = "pack://application:,,,/Resources/Share/59-1.png";
                                    break;
                                case 48:
                                    KeyName.Content = "RIGHTBRACE";
                                    uri = "pack://application:,,,/Resources/Share/58-1.png";
                                    break;
                                case 49:
                                    KeyName.Content = "BACKSLASH";
                                    uri = "pack://application:,,,/Resources/Share/61-1.png";
                                    break;
                                case 50:
                                    KeyName.Content = "HASHILDE";
                                    uri = "pack://application:,,,/Resources/Share/63-1.png";
                                    break;
                                case 51:
                                    KeyName.Content = "SEMICOLON";
                                    uri = "pack://application:,,,/Resources/Share/62-1.png";
                                    break;
                                case 52:
                                    KeyName.Content = "APOSTROPHE";
                                    uri = "pack://application:,,,/Resources/Share/50-1.png";
                                    break;
                                case 53:
                                    KeyName.Content = "GRAVE";
                                    uri = "pack://application:,,,/Resources/Share/50-1.png";
                                    break;
                                case 54:
                                    KeyName.Content = "COMMA";
                                    uri = "pack://application:,,,/Resources/Share/65-1.png";
                                    break;
                                case 55:
                                    KeyName.Content = "DOT";
                                    uri = "pack://application:,,,/Resources/Share/64-1.png";
                                    break;
                                case 56:
                                    KeyName.Content = "SLASH";
                                    uri = "pack://application:,,,/Resources/Share/60-1.png";
                                    break;
                                case 57:
                                    KeyName.Content = "CAPLOCK";
                                    uri = "pack://application:,,,/Resources/Share/50-1.png";
                                    break;
                                case 58:
                                    KeyName.Content = "F1";
                                    uri = "pack://application:,,,/Resources/Share/1-1.png";
                                    break;
                                case 59:
                                    KeyName.Content = "F2";
                                    uri = "pack://application:,,,/Resources/Share/2-1.png";
                                    break;
                                case 60:
                                    KeyName.Content = "F3";
                                    uri = "pack://application:,,,/Resources/Share/3-1.png";
                                    break;
                                case 61:
                                    KeyName.Content = "F4";
                                    uri = "pack://application:,,,/Resources/Share/4-1.png";
                                    break;
                                case 62:
                                    KeyName.Content = "F5";
                                    uri = "pack://application:,,,/Resources/Share/5-1.png";
                                    break;
                                case 63:
                                    KeyName.Content = "F6";
                                    uri = "pack://application:,,,/Resources/Share/6-1.png";
                                    break;
                                case 64:
                                    KeyName.Content = "F7";
                                    uri = "pack://application:,,,/Resources/Share/7-1.png";
                                    break;
                                case 65:
                                    KeyName.Content = "F8";
                                    uri = "pack://application:,,,/Resources/Share/8-1.png";
                                    break;
                                case 66:
                                    KeyName.Content = "F9";
                                    uri = "pack://application:,,,/Resources/Share/9-1.png";
                                    break;
                                case 67:
                                    KeyName.Content = "F10";
                                    uri = "pack://application:,,,/Resources/Share/10-1.png";
                                    break;
                                case 68:
                                    KeyName.Content = "F11";
                                    uri = "pack://application:,,,/Resources/Share/13-1.png";
                                    break;
                                case 69:
                                    KeyName.Content = "F12";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 70:
                                    KeyName.Content = "SYSRQ";
                                    uri = "pack://application:,,,/Resources/Share/97-1.png";
                                    break;
                                case 71:
                                    KeyName.Content = "SCROLLLOCK";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 72:
                                    KeyName.Content = "PAUSE";
                                    uri = "pack://application:,,,/Resources/Share/78-1.png";
                                    break;
                                case 73:
                                    KeyName.Content = "INSERT";
                                    uri = "pack://application:,,,/Resources/Share/76-1.png";
                                    break;
                                case 74:
                                    KeyName.Content = "HOME";
                                    uri = "pack://application:,,,/Resources/Share/83-1.png";
                                    break;
                                case 75:
                                    KeyName.Content = "PAGE UP";
                                    uri = "pack://application:,,,/Resources/Share/72-1.png";
                                    break;
                                case 76:
                                    KeyName.Content = "DELETE";
                                    uri = "pack://application:,,,/Resources/Share/77-1.png";
                                    break;
                                case 77:
                                    KeyName.Content = "END";
                                    uri = "pack://application:,,,/Resources/Share/57-1.png";
                                    break;
                                case 78:
                                    KeyName.Content = "PAGE DOWN";
                                    uri = "pack://application:,,,/Resources/Share/74-1.png";
                                    break;
                                case 79:
                                    KeyName.Content = "RIGHT";
                                    uri = "pack://application:,,,/Resources/Share/73-1.png";
                                    break;
                                case 80:
                                    KeyName.Content = "LEFT";
                                    uri = "pack://application:,,,/Resources/Share/75-1.png";
                                    break;
                                case 81:
                                    KeyName.Content = "DOWN";
                                    uri = "pack://application:,,,/Resources/Share/74-1.png";
                                    break;
                                case 82:
                                    KeyName.Content = "UP";
                                    uri = "pack://application:,,,/Resources/Share/72-1.png";
                                    break;
                                // The keypad entries from here through KPDOT, like NUMLOCK and
                                // SCROLLLOCK, share one image, so only the label text tells them
                                // apart.
                                case 83:
                                    KeyName.Content = "NUMLOCK";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 84:
                                    KeyName.Content = "KPSLASH";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 85:
                                    KeyName.Content = "KPSTERISK";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 86:
                                    KeyName.Content = "KPMINUS";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 87:
                                    KeyName.Content = "KPPLUS";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 88:
                                    KeyName.Content = "KPENTER";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 89:
                                    KeyName.Content = "KP1";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 90:
                                    KeyName.Content = "KP2";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 91:
                                    KeyName.Content = "KP3";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 92:
                                    KeyName.Content = "KP4";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 93:
                                    KeyName.Content = "KP5";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 94:
                                    KeyName.Content = "KP6";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 95:
                                    KeyName.Content = "KP7";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 96:
                                    KeyName.Content = "KP8";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 97:
                                    KeyName.Content = "KP9";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 98:
                                    KeyName.Content = "KP0";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                case 99:
                                    KeyName.Content = "KPDOT";
                                    uri = "pack://application:,,,/Resources/Share/14-1.png";
                                    break;
                                // Usage 100 has no case, so that code, and any code above 101,
                                // shows no label change and no image.
                                case 101:
                                    KeyName.Content = "APPLICATION";
                                    uri = "pack://application:,,,/Resources/Share/79-1.png";
                                    break;
                            }
                            break;
                    }
                    break;
                // arrayBuf[1] carries a HID consumer-page usage: 233 Volume Increment, 234 Volume
                // Decrement, 205 Play/Pause, 181 next track, 182 previous track and 183 Stop.
                case 3: //Media

                    switch (arrayBuf[1])
                    {
                        // Each media entry is recognised only when arrayBuf[2] is zero. Any other
                        // value leaves the URI empty and the border is cleared.
                        case 233:
                            if (arrayBuf[2] == 0)
                            {
                                KeyName.Content = "Volume +";
                                uri = "pack://application:,,,/Resources/Share/107-1.png";
                            }
                            break;
                        case 234:
                            if (arrayBuf[2] == 0)
                            {
                                KeyName.Content = "Volume -";
                                uri = "pack://application:,,,/Resources/Share/108-1.png";
                            }
                            break;
                        case 205:
                            if (arrayBuf[2] == 0)
                            {
                                KeyName.Content = "PLAY/PAUSE";
                                uri = "pack://application:,,,/Resources/Share/106-1.png";
                            }
                            break;
                        case 181:
                            if (arrayBuf[2] == 0)
                            {
                                KeyName.Content = "Next Track";
                                uri = "pack://application:,,,/Resources/Share/105-1.png";
                            }
                            break;
                        case 182:
                            if (arrayBuf[2] == 0)
                            {
                                KeyName.Content = "Previous Track";
                                uri = "pack://application:,,,/Resources/Share/104-1.png";
                            }
                            break;
                        case 183:
                            if (arrayBuf[2] == 0)
                            {
                                KeyName.Content = "STOP";
                                uri = "pack://application:,,,/Resources/Share/78-1.png";
                            }
                            break;
                    }
                    break;
                // Categories 6 and 20 both show a macro. The name comes from MacroNameData, and
                // the icon comes from that macro's file when the file exists.
                case 6:
                case 20:
                    try {
                        // MacroNameData[targetButton] is decoded as UTF-16 and padding NULs are
                        // removed. With the 42-byte buffers from InitData this gives at most 21
                        // characters. targetButton is at most 13, which is within the 14 entries
                        // allocated there.
                        KeyName.Content = System.Text.Encoding.Unicode.GetString(MacroNameData[targetButton]).Replace("\0", "");
                        // The file is looked up as Define.MYCUSTOM + name + ".M". An empty decoded
                        // name probes a file named just ".M".
                        if (File.Exists(Define.MYCUSTOM + KeyName.Content + ".M")) {
                            var path = Define.MYCUSTOM + KeyName.Content + ".M";
                            var allLines = File.ReadAllLines(path);
                            // The second-to-last line of the macro file is taken as the icon URI.
                            // For a 10-line file this is allLines[8]. A file with fewer than two
                            // lines throws here, and the catch below then keeps the macro name but
                            // uses the default icon.
                            uri = allLines[allLines.Length - 2];
                        }
                        else {
                            // Without a matching file, the stored name is replaced by the generic
                            // text "Macro" and the default custom icon.
                            KeyName.Content = "Macro";
                            uri = "pack://application:,,,/Resources/Share/CUSTOM/iconforcus.png";
                        }
                    }
                    catch (Exception) {
                        uri = "pack://application:,,,/Resources/Share/CUSTOM/iconforcus.png";
                    }

                    break;
                // These categories are recognised but produce no text or image, so they end with a
                // cleared border.
                case 4:
                    break;
                case 5:
                    break;
                case 7:
                    break;
                case 8:
                    break;
            }

            // This single check covers every branch that found no picture. It also leaves the
            // label without a border even when its text was set.
            if (uri.Equals("")) {
                Key.BorderBrush = null;
                return;
            }

            // The URI is parsed only here, outside the try block above. A macro-file line that is
            // not a valid URI therefore throws from this method.
            if (!isBackground) {
                LabelSet.BorderBrush(Key, new Uri(uri));
            }
            else {
                LabelSet.BackGround(Key, new Uri(uri));
            }
        }

        /// <summary>
        /// Subscribes the window's handlers to the LED, profile, slider and DPI-combo events. Each
        /// call adds another subscription, so calling it twice would run every handler twice per
        /// change.
        /// </summary>
        private void InitEvent() {
            LEDEFFECT.SelectionChanged += LEDEFFECT_SelectionChanged;
            Profile_child.SelectionChanged += Profile_child_SelectionChanged;

            // All four sliders share one ValueChanged handler, which has to distinguish them by
            // sender.
            BrightBar.ValueChanged += Slider_ValueChanged;
            SpeedBar.ValueChanged += Slider_ValueChanged;
            DPIBar.ValueChanged += Slider_ValueChanged;
            PollingBar.ValueChanged += Slider_ValueChanged;

            DPICYCLE_C.SelectionChanged += DPICYCLE_C_SelectionChanged;
            DPIUP_C.SelectionChanged += DPIUP_C_SelectionChanged;
            DPIDOWN_C.SelectionChanged += DPIDOWN_C_SelectionChanged;
        }

        /// <summary>
        /// Resets the in-memory device data: four zero-filled profile buffers, 14 macro-name
        /// buffers and four LED parameter arrays, with LED 0 selected. Everything else in this file
        /// indexes these arrays, so this must run before InitProfileChange or GetButtonImage.
        /// </summary>
        private void InitData() {
            LinkProgram.Stop();
            // Four buffers matches the four profile radio buttons, so Define.Profile is expected
            // to be 0 to 3.
            for (var i = 0; i < 4; i++)
                ProfileData[i] = new byte[Define.ProfileLength];
            // Fourteen entries cover button slots 0 to 13, the largest slot buttonNo_Ui2Real can
            // return.
            for (var i = 0; i < 14; i++)
                MacroNameData[i] = new byte[42];
            // Resets the selected LED, which the speed converters and showLEDControlPanel consult.
            m_nSelLed = 0;
            m_LEDParms[0] = new byte[C_SZ_UI_LEDPARMS];
            m_LEDParms[1] = new byte[C_SZ_UI_LEDPARMS];
            m_LEDParms[2] = new byte[C_SZ_UI_LEDPARMS];
            m_LEDParms[3] = new byte[C_SZ_UI_LEDPARMS];
        }

        /// <summary>
        /// For LED 1 the slider value is scaled by 13/4 with integer division: 20 becomes 260/4 =
        /// 65, and 31 becomes 403/4 = 100. Other LEDs store the slider value unchanged. The byte
        /// cast keeps only the low eight bits of larger inputs.
        /// </summary>
        private byte speedValue_Ui2Real(Int32 uiSpeed) {
            if (m_nSelLed == 1)
                uiSpeed = uiSpeed * 13 / 4;
            return (byte)uiSpeed;
        }

        /// <summary>
        /// Reverses speedValue_Ui2Real. For LED 1 it adds 2 before multiplying by 4/13, so values
        /// truncated on the way in map back to the same position: 65 gives 268/13 = 20, and 100
        /// gives 408/13 = 31.
        /// </summary>
        private Int32 speedValue_Real2Ui(Int32 bySpeed) {
            if (m_nSelLed == 1)
                bySpeed = (bySpeed + 2) * 4 / 13;
            // The result is clamped to the slider range 5 to 31 for every LED. A stored 0 shows as
            // 5 and a stored 200 on another LED shows as 31.
            if (bySpeed > 31) bySpeed = 31;
            else if (bySpeed < 5) bySpeed = 5;
            return bySpeed;
        }

        /// <summary>
        /// Rainbow speed is stored one higher than the slider shows: slider 10 is written as 11.
        /// </summary>
        private byte rainbowSpeedValue_Ui2Real(Int32 uiSpeed) =>
            (byte)(uiSpeed + 1);

        /// <summary>
        /// Undoes the +1 offset and clamps to 5 to 31. Stored 11 gives 10, any stored value at or
        /// below 5 gives 5, and 40 gives 39, then clamped to 31.
        /// </summary>
        private Int32 rainbowSpeedValue_Real2Ui(Int32 bySpeed) {
            var temp = bySpeed <= 5 ? 5 : bySpeed - 1;

            if (temp > 31) temp = 31;
            else if (temp < 5) temp = 5;
            return temp;
        }

        /// <summary>
        /// Brightness lives in the high nibble of the stored byte: slider 9 becomes 0x90. Only the
        /// slider's low four bits survive, so 17 would become 0x10.
        /// </summary>
        private byte brightValue_Ui2Real(Int32 uiBright) =>
            (byte)((uiBright << 4) & 0xF0);

        /// <summary>
        /// Takes the high nibble back out and floors it at 1: 0x92 gives 9, and 0x03 gives 0,
        /// raised to 1.
        /// </summary>
        private Int32 brightValue_Real2Ui(Int32 byBright) {
            var temp = (byBright >> 4) & 0x0F;
            return temp < 1 ? 1 : temp;
        }

        /// <summary>
        /// Sets the LED controls from one LED's parameter array. Byte 0 holds the effect mode in
        /// its low nibble and brightness in its high nibble, bytes 1 to 3 hold red, green and blue,
        /// byte 4 holds speed and byte 5 holds rainbow speed. The array must therefore have at
        /// least six bytes.
        /// </summary>
        private void showLEDControlPanel(byte[] Data) {
            // Only the low nibble selects the effect, so the brightness bits in the same byte do
            // not affect the choice.
            switch (Data[0] & 0x0F) {
                // Modes 0 and 1 both select the first list entry, so the UI cannot show which of
                // the two is stored.
                case 0x00:
                    LEDEFFECT.SelectedIndex = 0;
                    Speed.Visibility = Visibility.Hidden;
                    LEDPANEL.Visibility = Visibility.Visible;
                    break;

                case 0x01:
                    LEDEFFECT.SelectedIndex = 0;
                    Speed.Visibility = Visibility.Hidden;
                    LEDPANEL.Visibility = Visibility.Visible;
                    break;

                case 0x02:
                    LEDEFFECT.SelectedIndex = 1;
                    Speed.Visibility = Visibility.Visible;
                    LEDPANEL.Visibility = Visibility.Visible;
                    SpeedBar.Value = speedValue_Real2Ui(Data[0x04]);
                    break;

                case 0x03:
                    // For LED 1 this mode has no list entry, so the selection is cleared while the
                    // colour panel stays visible.
                    LEDEFFECT.SelectedIndex = m_nSelLed == 1 ? -1 : 2;
                    Speed.Visibility = Visibility.Hidden;
                    LEDPANEL.Visibility = Visibility.Visible;
                    SpeedBar.Value = speedValue_Real2Ui(Data[0x04]);
                    break;

                case 0x04:
                    // The LED 1 effect list is one entry shorter, so this and later modes sit one
                    // index lower than for the other LEDs.
                    LEDEFFECT.SelectedIndex = m_nSelLed == 1 ? 2 : 3;
                    Speed.Visibility = Visibility.Visible;
                    LEDPANEL.Visibility = Visibility.Hidden;
                    SpeedBar.Value = speedValue_Real2Ui(Data[0x04]);
                    break;

                // Rainbow reads its speed from byte 5 through the rainbow converter, not from byte
                // 4.
                case 0x06:
                    Speed.Visibility = Visibility.Visible;
                    LEDPANEL.Visibility = Visibility.Hidden;
                    if (m_nSelLed == 1) {
                        LEDEFFECT.SelectedIndex = 3;
                        SpeedBar.Value = rainbowSpeedValue_Real2Ui(Data[0x05]);
                    }
                    else {
                        LEDEFFECT.SelectedIndex = 4;
                        SpeedBar.Value = rainbowSpeedValue_Real2Ui(Data[0x05]);
                    }

                    break;

                // Mode 5 and modes 7 to 15 clear the selection and hide both the speed and colour
                // panels.
                default:
                    LEDEFFECT.SelectedIndex = -1;
                    Speed.Visibility = Visibility.Hidden;
                    LEDPANEL.Visibility = Visibility.Hidden;
                    break;
            }

            // Brightness is read from the same byte as the mode, through its high nibble. Changing
            // these controls can raise the handlers wired in InitEvent.
            BrightBar.Value = brightValue_Real2Ui(Data[0x00]);
            PULSE_R.Text = Data[0x01].ToString();
            PULSE_G.Text = Data[0x02].ToString();
            PULSE_B.Text = Data[0x03].ToString();
            // Each channel is written as two upper-case hex digits, so red 255, green 128 and blue
            // 0 give "FF8000".
            PULSE_RGB.Text = string.Format("{0:X2}", Data[0x01]) + string.Format("{0:X2}", Data[0x02]) + string.Format("{0:X2}", Data[0x03]);
        }


        /// <summary>
        /// Refreshes every profile-dependent control from the current buffers and registry names.
        /// It reads ProfileData[Define.Profile] and m_LEDParms[m_nSelLed], so InitData must have
        /// run and the buffers must already hold the device data.
        /// </summary>
        private void InitProfileChange() {
            // The radio-button captions are read with GetRegSetting under keys Profile0Name to
            // Profile3Name.
            Profile0.Content = GetRegSetting("Profile0Name");
            Profile1.Content = GetRegSetting("Profile1Name");
            Profile2.Content = GetRegSetting("Profile2Name");
            Profile3.Content = GetRegSetting("Profile3Name");

            // Load Lighting settings
            if (!LEDEFFECT.HasItems)
                rebuildLEDControlMethod();
            // showLEDControlPanel selects LEDEFFECT entries by index, so the list is rebuilt first
            // when it is empty.
            showLEDControlPanel(m_LEDParms[m_nSelLed]);

            // Only values 0 to 3 check a radio button. The other radios are not explicitly
            // unchecked here.
            switch (Define.Profile) {
                case 0:
                    Profile0.IsChecked = true;
                    break;
                case 1:
                    Profile1.IsChecked = true;
                    break;
                case 2:
                    Profile2.IsChecked = true;
                    break;
                case 3:
                    Profile3.IsChecked = true;
                    break;
            }
            // DPI and polling-rate controls are loaded before the per-profile byte options and the
            // button functions.
            loadDPISettings();
            loadPollingRateSettings();
            // The aim slider takes the raw stored byte at Define.DPI_SNIPER_X, without conversion.
            AIM_Slider.Value = ProfileData[Define.Profile][Define.DPI_SNIPER_X];
            // Angle snapping is on only for exactly 0x80. Any other stored value selects off.
            if (ProfileData[Define.Profile][Define.AngleSnap] == 0x80)
                ANS_ON.IsChecked = true;
            else ANS_OFF.IsChecked = true;
            // Lift-off detection recognises 0x10 and 0x11. Any other value changes neither radio
            // button, so the previous selection remains.
            if (ProfileData[Define.Profile][Define.LiftOff_Det] == 0x10)
                mm2.IsChecked = true;
            else if (ProfileData[Define.Profile][Define.LiftOff_Det] == 0x11)
                mm3.IsChecked = true;
            // Button functions come last, because the DPI combo selections they make must not be
            // overwritten by the earlier steps.
            loadButtonFunctionSettings();
        }


        /// <summary>
        /// Refreshes all eleven button labels through GetButtonImage, as border images, then sets
        /// the three DPI combo boxes from the profile. Every label name passed here has a slot in
        /// buttonNo_Ui2Real, so none takes the 255 early return.
        /// </summary>
        private void loadButtonFunctionSettings() {
            GetButtonImage(LKEY, LKEY_N, false);
            GetButtonImage(RKEY, RKEY_N, false);
            GetButtonImage(MKEY, MKEY_N, false);
            GetButtonImage(KEY4, KEY4_N, false);
            GetButtonImage(KEY5, KEY5_N, false);
            GetButtonImage(ROLLR, ROLLR_N, false);
            GetButtonImage(KEYDPI, KEYDPI_N, false);
            GetButtonImage(KEYAIM, KEYAIM_N, false);
            GetButtonImage(ROLLL, ROLLL_N, false);
            GetButtonImage(TILTL, TILTL_N, false);
            GetButtonImage(TILTR, TILTR_N, false);
            // 0x09, 0x0A and 0x0B are the same DPI up, down and cycle category codes handled in
            // GetButtonImage. Because these lines run after the eleven calls, their result
            // replaces any combo selection those calls made.
            DPIUP_C.SelectedIndex = DPI_ButtonNumberToIndex(SearchButtonFunctionSetting(0x09));
            DPIDOWN_C.SelectedIndex = DPI_ButtonNumberToIndex(SearchButtonFunctionSetting(0x0a));
            DPICYCLE_C.SelectedIndex = DPI_ButtonNumberToIndex(SearchButtonFunctionSetting(0x0B));
        }
    }
}
