/*
 * xUnit checks that the Functions conversion helpers read text as int, uint or double, give zero
 * for text that is not a number of that type, and treat strings passed as object the same way.
 */
using System.Globalization;
using UILib;
using Xunit;

namespace Tests
{
    public class UILibFunctionsTests
    {
        [Fact]
        public void TypedNumbers_AreRead()
        {
            // Invariant culture makes "1.25" parse with a dot as the decimal separator.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            Assert.Equal(-40, Functions.ConvertToInt32(" -40 "));
            Assert.Equal(1600u, Functions.ConvertToUInt32("1600"));
            Assert.Equal(1.25, Functions.ConvertToDouble("1.25"));
        }

        [Fact]
        public void TextThatIsNoNumber_GivesZero()
        {
            // A decimal string is not read as an integer, so the result is 0, not 1.
            Assert.Equal(0, Functions.ConvertToInt32("1.5"));
            Assert.Equal(0u, Functions.ConvertToUInt32("abc"));
            Assert.Equal(0.0, Functions.ConvertToDouble("abc"));
        }

        [Fact]
        public void BoxedValues_AreReadTheSameWay_AndBadTextGivesZero()
        {
            Assert.Equal(7, Functions.ConvertToInt32((object)"7"));
            Assert.Equal(0u, Functions.ConvertToUInt32((object)"abc"));
            Assert.Equal(0.0, Functions.ConvertToDouble((object)"abc"));
        }
    }
}
