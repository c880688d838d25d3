using System.Windows.Forms;
using Xunit;

namespace SoccerMates.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowListsThePlayersInTheDatabase()
        {
            var f = new frmMain();
            f.Show();
            Application.DoEvents();
            var list = (ListBox)typeof(frmMain).GetField("lstPlayers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
            Assert.Equal(3, list.Items.Count);
            System.Console.WriteLine(System.Reflection.Assembly.GetAssembly(typeof(frmMain)).CodeBase);
        }
    }
}
