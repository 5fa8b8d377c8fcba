/*
 * Checks the screen length of ASCII, non-ASCII, mixed, null and empty strings.
 */
using PrileVex.RIA.Base.Util.BaseType;
using Xunit;

namespace PrileVex.RIA.Base.Tests.Util.BaseType
{
    public class StringUtilTest
    {
        [Fact]
        public void GetStringLengthCountsCharactersBeyondAsciiTwice()
        {
            Assert.Equal(5, StringUtil.GetStringLength("hello"));
            Assert.Equal(4, StringUtil.GetStringLength("信息"));
            // Two ASCII letters count 1 each and two Chinese characters count 2 each: 1+1+2+2 = 6.
            Assert.Equal(6, StringUtil.GetStringLength("ok确定"));
            Assert.Equal(0, StringUtil.GetStringLength(null));
            Assert.Equal(0, StringUtil.GetStringLength(""));
        }
    }
}
