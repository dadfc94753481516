using Xunit;

namespace SilverSpoon.Tests
{
    public class SilverspoonWebTests
    {
        SilverspoonWeb web = new SilverspoonWeb();

        [Fact]
        public void HelloWorld()
        {
            Assert.Equal("Hello World", web.HelloWorld());
        }
    }
}
