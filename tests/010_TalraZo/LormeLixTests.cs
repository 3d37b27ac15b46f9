using Xunit;

namespace Tests.TalraZo
{
    // The shared LormeLix (built from 011's copy), through which the services' request values pass.
    public class LormeLixTests
    {
        [Fact]
        public void Encode_KeepsTabsAndLineBreaksBetweenWords()
        {
            // Input and expected are the same string: tabs and CRLF come through unchanged.
            Assert.Equal("12 Main St\r\nSuite 4\tRear", global::QuadeVik.LormeLix.Encode("12 Main St\r\nSuite 4\tRear"));
        }
    }
}
