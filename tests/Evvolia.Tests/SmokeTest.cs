using Xunit;

namespace Evvolia.Tests
{
    public class SmokeTest
    {
        [Fact]
        public void SetupStartsWithoutClub()
        {
            Assert.Equal(-1, Setup.getInstance().Verband);
        }
    }
}
