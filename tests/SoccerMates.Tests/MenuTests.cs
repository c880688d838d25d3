using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SoccerMates.Tests
{
    /// <summary>Jobs 18 to 21: the menu.</summary>
    public class MenuTests
    {
        [Fact]
        public void ExitClosesTheProgram()
        {
            TestDatabase.Create();
            Ui.WithMain(main =>
            {
                Ui.Click(main, "mnuExit_Click");
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void InstructionsAndAboutShowTheirContent()
        {
            TestDatabase.Create();
            string instructions = null, name = null, version = null;
            Ui.WithMain(main =>
            {
                Ui.OnModal(window => { instructions = Ui.Field<TextBox>(window, "txtInstructions").Text; Ui.Press(window, "OK"); });
                Ui.Click(main, "mnuInstructions_Click");
                Ui.OnModal(window =>
                {
                    name = Ui.Field<Label>(window, "lblName").Text;
                    version = Ui.Field<Label>(window, "lblVersion").Text;
                    Ui.Press(window, "OK");
                });
                Ui.Click(main, "mnuAbout_Click");
            });
            Assert.Contains("press Add to add a player", instructions);
            Assert.Contains("Settings:", instructions);
            Assert.Equal("Soccer Mates", name);
            Assert.Equal("Version " + typeof(frmMain).Assembly.GetName().Version, version);
        }

        /// <summary>
        /// Answers the update address of the program's settings with newest, or does not answer
        /// when newest is null, and returns what Check For New Version says.
        /// </summary>
        static string CheckAgainst(string newest)
        {
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://localhost:8642/");
            if (newest != null)
            {
                server.Start();
                Task.Run(() =>
                {
                    HttpListenerContext request = server.GetContext();
                    byte[] answer = Encoding.ASCII.GetBytes(newest);
                    request.Response.OutputStream.Write(answer, 0, answer.Length);
                    request.Response.Close();
                });
            }
            string said = null;
            try
            {
                Ui.WithMain(main =>
                {
                    Ui.OnModal(window => { said = Ui.Field<Label>(window, "lblResult").Text; Ui.Press(window, "OK"); });
                    Ui.Click(main, "mnuCheck_Click");
                });
            }
            finally
            {
                server.Close();
            }
            return said;
        }

        [Fact]
        public void CheckForNewVersionSaysNewerLatestOrCouldNotCheck()
        {
            TestDatabase.Create();
            Version current = typeof(frmMain).Assembly.GetName().Version;
            Assert.Equal("A newer version is available: 99.1.", CheckAgainst("99.1\n"));
            Assert.Equal("You have the latest version (" + current + ").", CheckAgainst(current.ToString()));
            Assert.Equal("Could not check for a new version.", CheckAgainst(null));
        }
    }
}
