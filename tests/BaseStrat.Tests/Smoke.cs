using System.Windows.Forms;
using Xunit;

namespace BaseStrat.Tests
{
    public class Smoke
    {
        [Fact]
        public void Opens()
        {
            var f = new Form1();
            Assert.Equal("", f.TypeStrat);
        }
    }
}
