using System;
using HID;
using Xunit;

namespace Tests
{
    public class FunctionsTests
    {
        [Fact]
        public void SettingByte_FieldIsReadAndOneBitSet_CountingFromTheHighBit()
        {
            byte setting = 0xB4;

            byte field = Functions.GetBitData(setting, 2, 3);
            byte changed = Functions.SetBitData(setting, 7, "1");

            Assert.Equal(6, field);
            Assert.Equal("10110101", Functions.GetBinary(changed));
        }

        [Theory]
        [InlineData(0x05, "00000101")]
        [InlineData(0x80, "10000000")]
        public void GetBinary_GivesEightDigits(byte data, string bits)
        {
            Assert.Equal(bits, Functions.GetBinary(data));
        }

        [Theory]
        [InlineData(0x80, 0, 1, 1)]
        [InlineData(0x01, 7, 1, 1)]
        public void GetBitData_ReadsPositionsFromTheHighBit(byte data, byte start, byte length, byte value)
        {
            Assert.Equal(value, Functions.GetBitData(data, start, length));
        }

        [Fact]
        public void GetBitData_PastTheEighthBit_Throws()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => Functions.GetBitData(0xFF, 6, 3));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        [InlineData(7)]
        public void SetBitData_SetsAndClearsOnlyThatBit(byte position)
        {
            int mask = 0x80 >> position;

            Assert.Equal(0x55 | mask, Functions.SetBitData(0x55, position, "1"));
            Assert.Equal(0x55 & ~mask, Functions.SetBitData(0x55, position, "0"));
        }

        [Fact]
        public void SetBitData_PositionAbove7_LeavesTheByte()
        {
            Assert.Equal(0x5A, Functions.SetBitData(0x5A, 8, "1"));
        }
    }
}
