/*
 * Drives the main window's Leagues tab and the league window on a fresh test database, then checks
 * both what the lists show and what ends up in the Leagues and Games tables. Each test builds its
 * own data, opens windows through Ui helpers, answers message boxes through Ui.OnModal and clicks
 * through Ui.Click with a handler's name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SoccerMates.Tests
{
    /// <summary>Jobs 5 to 12: the Leagues tab and the league window.</summary>
    public class LeagueTests
    {
        /// <summary>Ann, Bob and O'Hara, with ids 1, 2 and 3, in a league of their own.</summary>
        static int LeagueOfThree()
        {
            TestDatabase.Create();
            // O'Hara puts a quote character into the names that the league code stores and lists.
            TestDatabase.AddPlayers("Ann", "Bob", "O'Hara");
            return TestDatabase.AddLeague(DateTime.Now, 1, 2, 3);
        }

        static void Game(frmLeague league, int player1, int player2, int score1, int score2)
        {
            // Indexes pick combo entries, not ids: on the Games tab 0, 1 and 2 are Ann, Bob and
            // O'Hara, and a score index is that score.
            Ui.Field<ComboBox>(league, "cboPlayer1").SelectedIndex = player1;
            Ui.Field<ComboBox>(league, "cboPlayer2").SelectedIndex = player2;
            Ui.Field<ComboBox>(league, "cboScore1").SelectedIndex = score1;
            Ui.Field<ComboBox>(league, "cboScore2").SelectedIndex = score2;
            Ui.Click(league, "btnAddGame_Click");
        }

        [Fact]
        public void LeaguesTabListsNewestFirstWithWinnerPlayersAndGames()
        {
            TestDatabase.Create();
            TestDatabase.AddPlayers("Ann", "Bob");
            int older = TestDatabase.AddLeague(new DateTime(2008, 3, 13), 1, 2);
            TestDatabase.AddGame(older, 2, 3, 1, 1, new DateTime(2008, 3, 13));
            // The winner is set directly so this row shows Bob; the newer league has none and
            // shows an empty cell.
            TestDatabase.Execute("UPDATE Leagues SET WinnerId = 2 WHERE LeagueId = @p0", older);
            int newer = TestDatabase.AddLeague(new DateTime(2009, 1, 2), 1);
            Ui.WithMain(main =>
            {
                Ui.Field<TabControl>(main, "tabControl1").SelectedIndex = 1;
                // Columns are id, date as two-digit day-month-year, winner, players joined by
                // commas, and game count, with the newer league first.
                Assert.Equal(new[]
                {
                    new[] { newer.ToString(), "02-01-09", "", "Ann", "0" },
                    new[] { older.ToString(), "13-03-08", "Bob", "Ann,Bob", "1" },
                }, Ui.Rows(Ui.Field<ListView>(main, "lsvLeagues")));
            });
        }

        [Fact]
        public void NewLeagueOpensItsWindowAndIsRemovedWhenClosedWithoutGames()
        {
            TestDatabase.Create();
            TestDatabase.AddPlayers("Ann", "Bob");
            string leaguesWhileOpen = null;
            Ui.WithMain(main =>
            {
                Ui.OnModal(window =>
                {
                    Assert.IsType<frmLeague>(window);
                    // Read while the window is still open: the new league already has its row.
                    leaguesWhileOpen = Database.LookUpValue("count(*)", "Leagues", "");
                    window.Close();
                });
                Ui.Click(main, "btnNewLeague_Click");
                // Closing the window with no games deleted the league, so the list is empty and
                // the count drops from 1 to 0.
                Assert.Empty(Ui.Field<ListView>(main, "lsvLeagues").Items);
            });
            Assert.Equal("1", leaguesWhileOpen);
            Assert.Equal("0", Database.LookUpValue("count(*)", "Leagues", ""));
        }

        [Fact]
        public void OpenLeagueShowsItsGamesTabAndKeepsALeagueWithGames()
        {
            int league = LeagueOfThree();
            TestDatabase.AddGame(league, 1, 2, 2, 0, DateTime.Now);
            int shownTab = -1;
            Ui.WithMain(main =>
            {
                Ui.Field<TabControl>(main, "tabControl1").SelectedIndex = 1;
                Ui.Field<ListView>(main, "lsvLeagues").Items[0].Selected = true;
                Ui.OnModal(window =>
                {
                    // An existing league opens on its Games tab, index 1.
                    shownTab = Ui.Field<TabControl>(window, "tabControl1").SelectedIndex;
                    window.Close();
                });
                Ui.Click(main, "btnOpenLeague_Click");
                // SubItems[2] is the Winner column, read after the window has closed.
                Assert.Equal("Ann", Ui.Field<ListView>(main, "lsvLeagues").Items[0].SubItems[2].Text);
            });
            Assert.Equal(1, shownTab);
            // The league has a game, so closing its window keeps it.
            Assert.Equal("1", Database.LookUpValue("count(*)", "Leagues", ""));
        }

        [Fact]
        public void DeleteLeagueRemovesItAndItsGames()
        {
            int league = LeagueOfThree();
            TestDatabase.AddGame(league, 1, 2, 2, 0, DateTime.Now);
            Ui.WithMain(main =>
            {
                Ui.Field<TabControl>(main, "tabControl1").SelectedIndex = 1;
                Ui.Field<ListView>(main, "lsvLeagues").Items[0].Selected = true;
                // Answers Yes to the confirmation the Delete handler shows.
                Ui.OnModal(box => Ui.Press(box, "Yes"));
                Ui.Click(main, "btnDeleteLeague_Click");
                Assert.Empty(Ui.Field<ListView>(main, "lsvLeagues").Items);
            });
            Assert.Equal("0", Database.LookUpValue("count(*)", "Leagues", ""));
            // The league's game is deleted with it.
            Assert.Equal("0", Database.LookUpValue("count(*)", "Games", ""));
        }

        [Fact]
        public void GamesTabNeedsTwoCheckedPlayersAndStoresThem()
        {
            TestDatabase.Create();
            TestDatabase.AddPlayers("Ann", "Bob", "Cy");
            int league = TestDatabase.AddLeague(DateTime.Now);
            Ui.Run(() =>
            {
                frmLeague window = new frmLeague(league);
                window.Show();
                ListView players = Ui.Field<ListView>(window, "lsvPlayers");
                TabControl tabs = Ui.Field<TabControl>(window, "tabControl1");
                // With only Ann checked the Games tab gets no players, since a league needs at
                // least two.
                players.Items[0].Checked = true;
                tabs.SelectedIndex = 1;
                Assert.Empty(Ui.Field<ComboBox>(window, "cboPlayer1").Items);

                tabs.SelectedIndex = 0;
                // Ann is still checked from before; Cy makes two, so the combo lists the checked
                // players in list order and they are stored as Ann,Cy.
                players.Items[0].Checked = true;
                players.Items[2].Checked = true;
                tabs.SelectedIndex = 1;
                Assert.Equal(new[] { "Ann", "Cy" }, Ui.Field<ComboBox>(window, "cboPlayer1").Items.Cast<string>());
                Assert.Equal("Ann,Cy", Business.GetLeaguePlayersAsText(league.ToString()));

                tabs.SelectedIndex = 0;
                players.Items[1].Checked = true;
                tabs.SelectedIndex = 1;
                // Adding a third player later updates both the ranking and the stored list.
                Assert.Equal(3, Ui.Field<ListView>(window, "lsvRanking").Items.Count);
                Assert.Equal(3, Business.GetLeaguePlayers(league.ToString()).Rows.Count);
                window.Close();
            });
        }

        [Fact]
        public void AddAndDeleteGamesUpdateListRankingAndWinner()
        {
            int league = LeagueOfThree();
            Ui.Run(() =>
            {
                frmLeague window = new frmLeague(league);
                window.Show();
                Ui.Field<TabControl>(window, "tabControl1").SelectedIndex = 1;
                Game(window, 0, 1, 3, 1);
                Game(window, 1, 2, 2, 2);
                Game(window, 2, 0, 0, 1);
                // Ann against herself and a game with no first player are both refused, so three
                // games remain.
                Game(window, 0, 0, 5, 0);
                Ui.Field<ComboBox>(window, "cboPlayer1").SelectedIndex = -1;
                Ui.Click(window, "btnAddGame_Click");

                ListView games = Ui.Field<ListView>(window, "lsvLeagueGames");
                ListView ranking = Ui.Field<ListView>(window, "lsvRanking");
                // The newest game is listed first, and the game entered as O'Hara 0, Ann 1 appears
                // with Ann first as 1-0.
                Assert.Equal(new[] { "Ann O'Hara 1-0", "Bob O'Hara 2-2", "Ann Bob 3-1" },
                    Ui.Rows(games).Select(r => r[0] + " " + r[1] + " " + r[2]));
                // Columns are player, games, points, wins-draws-defeats, goals for, goals against
                // and difference: Ann's two wins give 6 points and 4-1 goals, +3; O'Hara and Bob
                // both have 1 point, and O'Hara ranks higher on -1 against -2.
                Assert.Equal(new[]
                {
                    new[] { "Ann", "2", "6", "2-0-0", "4", "1", "3" },
                    new[] { "O'Hara", "2", "1", "0-1-1", "2", "3", "-1" },
                    new[] { "Bob", "2", "1", "0-1-1", "3", "5", "-2" },
                }, Ui.Rows(ranking));
                // Ann, id 1, leads and is stored as the winner.
                Assert.Equal("1", Database.LookUpValue("WinnerId", "Leagues", ""));

                // Deleting the 2-2 draw between Bob and O'Hara leaves O'Hara with one defeat, 0
                // points and 0-1 goals, while Ann's row is unchanged.
                games.Items[1].Selected = true;
                Ui.OnModal(box => Ui.Press(box, "Yes"));
                Ui.Click(window, "btnDeleteGame_Click");
                Assert.Equal(2, games.Items.Count);
                Assert.Equal(new[] { "Ann", "2", "6", "2-0-0", "4", "1", "3" }, Ui.Rows(ranking)[0]);
                Assert.Equal(new[] { "O'Hara", "1", "0", "0-0-1", "0", "1", "-1" }, Ui.Rows(ranking)[1]);
                window.Close();
            });
            // Two games remain in the database after the window closes.
            Assert.Equal("2", Database.LookUpValue("count(*)", "Games", ""));
        }

        [Fact]
        public void LegendLinkShowsTheLegendAndCloseLinkClosesTheWindow()
        {
            int league = LeagueOfThree();
            string shown = null;
            Ui.Run(() =>
            {
                frmLeague window = new frmLeague(league);
                window.Show();
                Ui.OnModal(box => { shown = box.Text; Ui.Press(box, "OK"); });
                // linkLabel1 shows a message box titled Legend, answered with OK; linkLabel2 then
                // closes the window, leaving it hidden.
                Ui.Click(window, "linkLabel1_Click");
                Ui.Click(window, "linkLabel2_Click");
                Assert.False(window.Visible);
            });
            Assert.Equal("Legend", shown);
        }
    }
}
