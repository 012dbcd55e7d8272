using System;
using System.Collections;
using HID;
using Xunit;

namespace Tests
{
    // Macro keeps its tables and recording state in statics, so all tests touching it live here.
    public class MacroTests
    {
        const int US = 0x04090409, German = 0x04070407;

        // What StartRecord(0) leaves behind, less its query of the current input language.
        static void StartRecording(int layout)
        {
            Macro.initKeyDatax();
            Macro.StopRecord();
            Macro.MacroCount = 0;
            Macro.LanguageSelect((IntPtr)layout);
        }

        // The rows Rawinput.GetRawData builds for a mouse event.
        static ArrayList[] MouseInput(int buttonFlags, short buttonData = 0) => new[]
        {
            new ArrayList { 48, 0, IntPtr.Zero },
            new ArrayList { (int)buttonData, buttonFlags, 0, buttonFlags | (ushort)buttonData << 16, 0, 0, 0, 0 },
            new ArrayList(),
            new ArrayList(),
        };

        // A macro file line "Button,Action,Kcode,VisualKcode" turned into its device byte as
        // translatingMacroFileToBlock does.
        static byte SavedByte(string line)
        {
            string[] f = line.Split(',');
            return Macro.GetKeyScanCode(f[0], f[1], Convert.ToInt32(f[2], 16));
        }

        static string Line(Macro.Macrox step) => $"{step.Button},{step.Action},{step.Kcode},{step.VisualKcode}";

        [Fact]
        public void SavedKeySteps_GivePressCodesAndReleaseCodesWithBit7()
        {
            Macro.LanguageSelect((IntPtr)US);

            byte[] block = Array.ConvertAll(
                new[] { "A,Key down,1E,65", "Space,Key down,39,32", "Space,Key up,39,32", "A,Key up,1E,65" },
                SavedByte);

            Assert.Equal(new byte[] { 0x04, 0x2C, 0xAC, 0x84 }, block);
        }

        [Theory]
        [InlineData("A", "key down", 0x1E)]
        [InlineData("KeyPad1", "", 0x4F)]
        [InlineData("Scroll Down", "Pressed", 0x132)]
        [InlineData("Clear", "Key down", 0x4C)]
        public void UnknownStatusOrUnmatchedKey_GivesZero(string key, string status, int scan)
        {
            Macro.LanguageSelect((IntPtr)US);

            Assert.Equal(0, Macro.GetKeyScanCode(key, status, scan));
        }

        [Theory]
        [InlineData("KeyPad1", 0x4F, 0x59)]
        [InlineData("End", 0x4F, 0x4D)]
        [InlineData("/", 0x35, 0x38)]
        [InlineData("KeyPad/", 0x35, 0x54)]
        [InlineData("R-Ctrl", 0x1D, 0x74)]
        public void KeysSharingAScanCode_AreToldApartByName(string key, int scan, int press)
        {
            Macro.LanguageSelect((IntPtr)US);

            Assert.Equal(press, Macro.GetKeyScanCode(key, Macro.S75, scan));
            Assert.Equal(press | 0x80, Macro.GetKeyScanCode(key, Macro.S76, scan));
        }

        [Fact]
        public void ResetEntries_SendTheirOwnByteWhateverTheState()
        {
            Macro.LanguageSelect((IntPtr)US);

            Assert.Equal((0x7E, 0xFE), (SavedByte("Scroll Down,Key down,132,306"), SavedByte("Scroll Up,Key down,133,307")));
        }

        [Theory]
        [InlineData(German, "Z", "Y")]
        [InlineData(US, "Y", "Z")]
        public void GermanLayout_SwapsYAndZ_WhileDeviceCodesFollowThePosition(int layout, string atScan15, string atScan2C)
        {
            Macro.LanguageSelect((IntPtr)layout);

            string[] y = Macro.ReturnKeyboardHScanCode(0, 0x15, 0, 0);
            string[] z = Macro.ReturnKeyboardHScanCode(0, 0x2C, 0, 0);

            Assert.Equal((atScan15, atScan2C), (y[0], z[0]));
            Assert.Equal((0x1C, 0x1D), (Macro.GetKeyScanCode(y[0], Macro.S75, Convert.ToInt32(y[3], 16)), Macro.GetKeyScanCode(z[0], Macro.S75, Convert.ToInt32(z[3], 16))));
        }

        [Fact]
        public void PortugueseAcuteKey_KeepsItsOwnVirtualKey()
        {
            Macro.LanguageSelect((IntPtr)0x08160816);

            string[] acute = Macro.ReturnKeyboardHScanCode(0, 0x1B, 0, 0);

            Assert.Equal(("´", "186"), (acute[0], acute[2]));
        }

        [Fact]
        public void RecordedMouseClick_GivesDownAndUpSteps_AndARepeatGivesNone()
        {
            StartRecording(US);

            Macro.Macrox down = Macro.RecordMacro(MouseInput(0x0001));
            Macro.Macrox repeat = Macro.RecordMacro(MouseInput(0x0001));
            Macro.Macrox up = Macro.RecordMacro(MouseInput(0x0002));

            Assert.Equal(("Left Click", "Key down", "12D", "301", "0", null), (down.Button, down.Action, down.Kcode, down.VisualKcode, down.No, down.Delay));
            Assert.Null(repeat.Button);
            Assert.Equal(("Left Click", "Key up", "1"), (up.Button, up.Action, up.No));
            Assert.NotNull(up.Delay);
            Assert.Equal(0xF8, SavedByte(Line(up)));
        }

        [Fact]
        public void WheelNotches_AreStepsEvenWhenRepeated_AndTheDeltaGivesTheDirection()
        {
            StartRecording(US);

            Macro.RecordMacro(MouseInput(0x0400, 120));
            Macro.Macrox again = Macro.RecordMacro(MouseInput(0x0400, 120));
            Macro.Macrox down = Macro.RecordMacro(MouseInput(0x0400, -120));

            Assert.Equal(("Scroll Up", "1"), (again.Button, again.No));
            Assert.Equal("Scroll Down", down.Button);
            Assert.Equal((0xFE, 0x7E), (SavedByte(Line(again)), SavedByte(Line(down))));
        }

        [Fact]
        public void InputWithoutAButtonEvent_GivesNoStep()
        {
            StartRecording(US);
            ArrayList[] hidReport = { new ArrayList { 48, 2, IntPtr.Zero }, new ArrayList(), new ArrayList(), new ArrayList { 5, 1, 0 } };

            Assert.Null(Macro.RecordMacro(MouseInput(0)).Button);
            Assert.Null(Macro.RecordMacro(hidReport).Button);
            Assert.Null(Macro.RecordMacro(null).Button);
            Assert.Equal(0, Macro.MacroCount);
        }

        [Fact]
        public void UnmappedMouseEvent_GivesNoStep_AndDoesNotAdvanceTheCount()
        {
            StartRecording(US);

            Macro.RecordMacro(MouseInput(0x0001));
            Macro.Macrox tilt = Macro.RecordMacro(MouseInput(0x0800, 120));
            Macro.Macrox up = Macro.RecordMacro(MouseInput(0x0002));

            Assert.Null(tilt.Button);
            Assert.Equal("1", up.No);
        }

        [Theory]
        [InlineData(13, 28, 0, "Enter")]
        [InlineData(13, 28, 2, "KeyPad Enter")]
        [InlineData(13, 28, 4, null)]
        [InlineData(45, 82, 2, "Insert")]
        [InlineData(96, 82, 0, "KeyPad0")]
        [InlineData(19, 29, 4, "Break/Pause")]
        [InlineData(255, 69, 0, null)]
        [InlineData(0, 301, 0, "Left Click")]
        [InlineData(0, 0, 0, null)]
        public void ScanCodeLookup_UsesFlagsAndVirtualKeyWhereScanCodesAreShared(int vk, int scan, int flags, string name)
        {
            Macro.LanguageSelect((IntPtr)US);

            Assert.Equal(name, Macro.ReturnKeyboardHScanCode(vk, scan, flags, 0)[0]);
        }

        [Theory]
        [InlineData(0x04, "", 0x1E)]
        [InlineData(0x4D, "", 0x4F)]
        [InlineData(0x59, "KeyPad1", 0x4F)]
        [InlineData(0x59, "End", 0)]
        [InlineData(0x7E, "", 0x132)]
        [InlineData(0x32, "", 0)]
        public void DeviceCodeLookup_GivesTheScanCode_KeypadOnlyByName(int deviceCode, string name, int scan)
        {
            Macro.LanguageSelect((IntPtr)US);

            Assert.Equal(scan, Macro.GetKeyCode(deviceCode, name));
        }

        [Theory]
        [InlineData(0x0008, 0, "Right Click", "Key up")]
        [InlineData(0x0100, 0, "Forward", "Key down")]
        [InlineData(0x0400, 120, "Scroll Up", "Key up")]
        [InlineData(0x0400, 240, null, null)]
        [InlineData(0x0003, 0, null, null)]
        public void MouseLookup_NamesOneButtonBitAndExactWheelNotches(int flags, int data, string name, string action)
        {
            Macro.LanguageSelect((IntPtr)US);

            string[] entry = Macro.GetMouseData(flags, data);

            Assert.Equal((name, action), (entry[0], entry[1]));
        }
    }
}
