using System.Windows.Forms;
using RealyBoard;
using Xunit;

public class Smoke
{
    [Fact]
    public void Opens()
    {
        var f = new FormMain();
        f.Show();
        Application.DoEvents();
        Assert.Equal("Relay 1", f.RelayName(0));
        f.Dispose();
    }
}
