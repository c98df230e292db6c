/*
 * Checks proximity's two end values and three scores, each compared to three decimals.
 */
using Xunit;

namespace fmGrabber.Tests
{
    public class JaroWinklerUtilTests
    {
        [Fact]
        public void Proximity_EqualDisjointTransposedAndCommonPrefix()
        {
            Assert.Equal(1.0, JaroWinklerUtil.proximity("TEARDROP", "TEARDROP"));
            Assert.Equal(0.0, JaroWinklerUtil.proximity("ABC", "XYZ"));
            // MARHTA: 6 matches and one transposition give Jaro 0.944; the prefix MAR adds 0.3 of
            // the remaining 0.056, giving 0.961.
            Assert.Equal(0.961, JaroWinklerUtil.proximity("MARTHA", "MARHTA"), 3);
            Assert.Equal(0.813, JaroWinklerUtil.proximity("DIXON", "DICKSONX"), 3);
            Assert.Equal(0.840, JaroWinklerUtil.proximity("DWAYNE", "DUANE"), 3);
        }
    }
}
