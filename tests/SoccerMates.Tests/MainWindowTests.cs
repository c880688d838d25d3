using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SoccerMates.Tests
{
    /// <summary>Jobs 1 to 4: the start and the Players tab.</summary>
    public class MainWindowTests
    {
        static string[] PlayersInDatabase()
        {
            // Names are read from the database rather than from the list box.
            return Business.GetLeaguePlayers("").Rows.Cast<DataRow>().Select(r => r["PlayerName"].ToString()).ToArray();
        }

        [Fact]
        public void StartListsThePlayersInTheDatabase()
        {
            TestDatabase.Create();
            TestDatabase.AddPlayers("Ann", "Bob");
            Ui.WithMain(main =>
                Assert.Equal(new[] { "Ann", "Bob" }, Ui.Field<ListBox>(main, "lstPlayers").Items.Cast<string>()));
        }

        [Fact]
        public void StartWithoutTheDatabaseSaysSoAndEnds()
        {
            TestDatabase.Create();
            // Closed first so the database file is not held open when it is deleted.
            Database.CloseConnection();
            File.Delete(Path.Combine(TestDatabase.Folder, "SoccerMates.sdf"));
            string shown = null;
            Ui.Run(() =>
            {
                Ui.OnModal(box => { shown = box.Text; Ui.Press(box, "OK"); });
                // Main is private and static, so it is invoked by reflection. It must show the box
                // and return without opening frmMain.
                typeof(frmMain).Assembly.GetType("SoccerMates.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });
            // The caption of Program's message box.
            Assert.Equal("Soccer Mates", shown);
            Assert.Empty(Application.OpenForms.Cast<Form>().OfType<frmMain>());
        }

        [Fact]
        public void AddPlayerStoresItAndIgnoresABlankName()
        {
            TestDatabase.Create();
            Ui.WithMain(main =>
            {
                Ui.Field<TextBox>(main, "txtNewPlayer").Text = "Dee O'Neil";
                Ui.Click(main, "btnAddPlayer_Click");
                // A name of spaces only must add nothing.
                Ui.Field<TextBox>(main, "txtNewPlayer").Text = "   ";
                Ui.Click(main, "btnAddPlayer_Click");
                Assert.Equal(new[] { "Dee O'Neil" }, Ui.Field<ListBox>(main, "lstPlayers").Items.Cast<string>());
            });
            Assert.Equal(new[] { "Dee O'Neil" }, PlayersInDatabase());
        }

        [Fact]
        public void EditRenamesThePlayerAndCancelLeavesIt()
        {
            TestDatabase.Create();
            TestDatabase.AddPlayers("Ann", "Bob");
            Ui.WithMain(main =>
            {
                Ui.Field<ListBox>(main, "lstPlayers").SelectedIndex = 1;
                string offered = null;
                Ui.OnModal(box =>
                {
                    // The edit box offers the selected player's current name.
                    offered = Ui.Field<TextBox>(box, "txtText").Text;
                    Ui.Field<TextBox>(box, "txtText").Text = "Bobby";
                    Ui.Press(box, "OK");
                });
                Ui.Click(main, "btnEdit_Click");
                Assert.Equal("Bob", offered);

                Ui.Field<ListBox>(main, "lstPlayers").SelectedIndex = 0;
                Ui.OnModal(box =>
                {
                    Ui.Field<TextBox>(box, "txtText").Text = "Anna";
                    // Cancel leaves the name unchanged even though the text was changed.
                    Ui.Press(box, "Cancel");
                });
                Ui.Click(main, "btnEdit_Click");
                Assert.Equal(new[] { "Ann", "Bobby" }, Ui.Field<ListBox>(main, "lstPlayers").Items.Cast<string>());
            });
            Assert.Equal(new[] { "Ann", "Bobby" }, PlayersInDatabase());
        }

        [Fact]
        public void DeleteRemovesAPlayerAddedAMomentBefore()
        {
            TestDatabase.Create();
            TestDatabase.AddPlayers("Ann");
            Ui.WithMain(main =>
            {
                Ui.Field<TextBox>(main, "txtNewPlayer").Text = "Dee";
                Ui.Click(main, "btnAddPlayer_Click");
                // Index 1 is Dee, added just before. Deleting her needs the id that Update took
                // back after the insert.
                Ui.Field<ListBox>(main, "lstPlayers").SelectedIndex = 1;
                Ui.OnModal(box => Ui.Press(box, "Yes"));
                Ui.Click(main, "btnDelete_Click");
                Assert.Equal(new[] { "Ann" }, Ui.Field<ListBox>(main, "lstPlayers").Items.Cast<string>());
            });
            Assert.Equal(new[] { "Ann" }, PlayersInDatabase());
        }
    }
}
