/*
 * Checks the size-suffix helpers: 2,500,000 scales to 2.5 with index 2, and index 2 divides any
 * value by 1,000,000, so 800 gives 0.0008.
 */
using connect.Utility;
using Xunit;

namespace Connect.Tests
{
    public class UtilityRulesTests
    {
        [Theory]
        [InlineData(2500000.0, 2.5, 2)]
        [InlineData(800.0, 800.0, 0)]
        [InlineData(0.0, 0.0, 0)]
        public void SizeSuffixValueWithIndex_GivesThePrefixIndexThatScalesTheOtherBars(double max, double scaled, int index)
        {
            Assert.Equal(scaled, max.SizeSuffixValueWithIndex(out var found), 6);
            Assert.Equal(index, found);
            Assert.Equal(max / 1000000, (max).SizeSuffixValueByIndex(2), 6);
        }
    }
}
