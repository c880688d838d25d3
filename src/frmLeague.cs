/*
 * A form for one league, whose id comes from the constructor: the Players tab lists every player
 * with a check box marking league membership, and the Games tab records results above a ranking
 * list. On load it fills the players table, builds the check list and the player combo boxes, and
 * loads the league's games. Selecting the Games tab with at least two checked players rewrites the
 * LeaguePlayers rows from the check boxes, then reloads games and rebuilds the ranking. Two flags
 * carry state between handlers: _playersAssigned is cleared by any check change so the rewrite
 * reruns, and _dataChanged gates ShowTable. Closing with no games deletes the league and its rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace SoccerMates {
    public partial class frmLeague : Form {
        //Parameters
        private int _leagueId;

        private DataTable _leagueGames;
        private DataTable _leagueTable;
        private bool _dataChanged = true;
        /// <summary>
        /// Starts false, so the first visit to the Games tab always writes the membership to the
        /// database.
        /// </summary>
        private bool _playersAssigned;

        public frmLeague(int leagueId) {
            _leagueId = leagueId;
            InitializeComponent();
        }

        #region === Events ===
        private void frmLeague_Load(object sender, EventArgs e) {
            // The title carries today's date in day/month/year form.
            this.Text = "League " + DateTime.Today.ToString("dd/MM/yyyy");
            _leagueTable = Business.CreateLeagueTableDataTable();

            // Must run before ShowAllPlayers, which walks soccerMatesDataSet.Players.
            playersTableAdapter.Fill(this.soccerMatesDataSet.Players);

            ShowAllPlayers();
            // Starting both score boxes at "0" keeps a number in their Text for the int.Parse
            // calls in btnAddGame_Click.
            cboScore1.SelectedIndex = 0;
            cboScore2.SelectedIndex = 0;
            ShowGames();
            // A league that already has games opens on the Games tab, and selecting it runs the
            // tab-change handler.
            if (lsvLeagueGames.Items.Count > 0) {
                tabControl1.SelectedIndex = 1;
            }
        }

        private void ShowAllPlayers() {
            cboPlayer1.Items.Clear();
            cboPlayer2.Items.Clear();
            lsvPlayers.Items.Clear();
            foreach (SoccerMatesDataSet.PlayersRow Row in soccerMatesDataSet.Players) {
                // The second subitem holds the PlayerId, which AssignPlayersToLeague reads back
                // through SubItems[1]; the List view shows only the name.
                ListViewItem Item = new ListViewItem(new string[] { Row["PlayerName"].ToString(), Row["PlayerId"].ToString() });
                //Check is player is present in selected league
                if (Database.LookUpValue("PlayerId", "LeaguePlayers", "LeagueId=" + _leagueId.ToString() + " AND PlayerId=" + Row["PlayerId"].ToString())!="") {
                    // A non-empty lookup result means a LeaguePlayers row exists, so only league
                    // members go into the combo boxes.
                    Item.Checked=true;
                    cboPlayer1.Items.Add(Row["PlayerName"].ToString());
                    cboPlayer2.Items.Add(Row["PlayerName"].ToString());
                }
                lsvPlayers.Items.Add(Item);
            }
        }

        private void lsvPlayers_ItemCheck(object sender, ItemCheckEventArgs e) {
            // The stored membership is now stale; it is rewritten when the Games tab is next
            // selected.
            _playersAssigned = false;        
        }

        private void AssignPlayersToLeague() {
            //Bail if players are already assigned
            if (_playersAssigned) {
                return;
            }
            //Delete all players from selected league
            Database.ExecuteNonQuery("DELETE from LeaguePlayers where LeagueId=" + _leagueId);
            // Membership is replaced wholesale: the delete above drops every row, and only checked
            // players are inserted again, in list order.
            cboPlayer1.Items.Clear();
            cboPlayer2.Items.Clear(); 
            foreach (ListViewItem Item in lsvPlayers.Items) {
                if (Item.Checked) {
                    cboPlayer1.Items.Add(Item.Text);
                    cboPlayer2.Items.Add(Item.Text);
                    string playerId = Item.SubItems[1].Text;
                    Database.ExecuteReader("INSERT INTO LeaguePlayers (LeagueId,PlayerID) VALUES (" + _leagueId + "," + playerId + ")"); 
                }
            }
            _playersAssigned=true;
            // Changing the players changes who is ranked, so the table must be rebuilt.
            _dataChanged = true;
        }

        private void ShowTable() {
            // _dataChanged starts true, so the first Games tab visit always builds the ranking,
            // and later visits skip the work unless a game was added or deleted or the players
            // changed.
            if (!_dataChanged) {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            //Create the list of players
            List<string> players = new List<string>();
            // The ranked players are exactly cboPlayer1's items, the checked players, so the combo
            // boxes must be filled before this runs.
            for (int i = 0; i < cboPlayer1.Items.Count; i++) {
                players.Add(cboPlayer1.Items[i].ToString());
            }
            DataTable leaguetable = null;
            // The first returned row is taken as the league leader.
            DataRow[] topplayerrows = Business.CreateRankingsTable(players, _leagueGames, ref leaguetable);
            string topplayername = topplayerrows[0]["playerName"].ToString();
            // The leader is found again by name; doubling apostrophes keeps a name containing one
            // valid inside the SQL literal.
            string topplayerid = Database.LookUpValue("PlayerId", "Players", "PlayerName='" + topplayername.Replace("'", "''") + "'");
            //Show ranking table
            Business.ShowRankingsInListView(topplayerrows, lsvRanking, false);
            //Update the database with leader for this league
            Database.ExecuteNonQuery("UPDATE Leagues SET WinnerID = " + topplayerid + " WHERE LeagueId=" + _leagueId);
            // Cleared only after the database update, so later tab visits skip this work until a
            // game or the players change.
            _dataChanged = false;
            Cursor.Current = Cursors.Default;
        }

        private void btnAddGame_Click(object sender, EventArgs e) {
            if (cboPlayer1.SelectedIndex == -1) {
                return;
            }
            if (cboPlayer2.SelectedIndex == -1) {
                return;
            }
            // Both combo boxes hold the same names in the same order, so equal indexes mean the
            // same player.
            if (cboPlayer1.SelectedIndex == cboPlayer2.SelectedIndex) {
                return;
            }
            // These defaults stand on a draw, so a 2-2 game stores player 1 as Winner with equal
            // scores.
            string winName = cboPlayer1.Text;
            string losName = cboPlayer2.Text;
            string winScore = cboScore1.Text;
            string losScore = cboScore2.Text;
            if (int.Parse(cboScore1.Text) > int.Parse(cboScore2.Text)) {
                winName = cboPlayer1.Text;
                winScore = cboScore1.Text;
                losName = cboPlayer2.Text;
                losScore = cboScore2.Text;
            } else if (int.Parse(cboScore2.Text) > int.Parse(cboScore1.Text)) {
                // For example, scores 1 and 3 make player 2 the winner with 3 and player 1 the
                // loser with 1.
                winName = cboPlayer2.Text;
                winScore = cboScore2.Text;
                losName = cboPlayer1.Text;
                losScore = cboScore1.Text;
            }

            string winId = Database.LookUpValue("PlayerId", "Players", "PlayerName=N'" + winName.Replace("'", "''") + "'");
            string losId = Database.LookUpValue("PlayerId", "Players", "PlayerName=N'" + losName.Replace("'", "''") + "'");
            string cmd = "INSERT INTO Games (LeagueId,Winner,WinnerScore,Loser,LoserScore) VALUES (" + _leagueId + "," + winId + "," + winScore + "," + losId + "," + losScore + ")";
            Database.ExecuteNonQuery(cmd);

            cboScore1.SelectedIndex = 0;
            cboScore2.SelectedIndex = 0;
            // With exactly two players they are preselected for the next game; otherwise both
            // boxes are cleared so the user picks again.
            if (cboPlayer1.Items.Count == 2) {
                cboPlayer1.SelectedIndex = 0;
                cboPlayer2.SelectedIndex = 1;
            } else {
                cboPlayer1.SelectedIndex = -1;
                cboPlayer2.SelectedIndex = -1;
            }
            // Set before ShowTable, which returns at once while the flag is false.
            _dataChanged = true;
            // ShowGames runs first because ShowTable ranks from the _leagueGames it reloads.
            ShowGames();
            ShowTable();
        }

        private void ShowGames() {
            Cursor.Current = Cursors.WaitCursor;
            lsvLeagueGames.Items.Clear();
            // The returned table is kept in _leagueGames as the source for the ranking.
            _leagueGames = Business.GetGames(_leagueId.ToString(), null, -1, DateTime.MinValue);
            foreach (DataRow row in _leagueGames.Rows) {
                // GameId goes into the fourth column, which the designer gives zero width;
                // btnDeleteGame_Click reads it from SubItems[3].
                lsvLeagueGames.Items.Add(new ListViewItem(new string[] { row["Winner"].ToString(), row["Loser"].ToString(), row["Score"].ToString(), row["GameId"].ToString() }));
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            //People tab
            if (tabControl1.SelectedIndex == 0) {
                // Checks and combo boxes are rebuilt from the stored LeaguePlayers rows.
                ShowAllPlayers();
            //Games tab
            } else { 
                // With fewer than two checked players the Games tab is left as it was, with no
                // assignment or refresh.
                if (GetPlayerCount() < 2) {
                    return;
                }
                AssignPlayersToLeague();
                if (cboPlayer1.Items.Count == 2) {
                    cboPlayer1.SelectedIndex = 0;
                    cboPlayer2.SelectedIndex = 1;
                } else {
                    cboPlayer1.SelectedIndex = -1;
                    cboPlayer2.SelectedIndex = -1;
                }
                ShowGames();
                ShowTable();
            } 
        }

        private int GetPlayerCount() {
            int playerCount = 0;
            foreach (ListViewItem Item in lsvPlayers.Items) {
                if (Item.Checked) {
                    playerCount++;
                }
            }
            return (playerCount);
        }

        private void btnDeleteGame_Click(object sender, EventArgs e) {
            if (lsvLeagueGames.SelectedIndices.Count == 0) {
                return;
            }
            DialogResult result;
            result = MessageBox.Show("Are you sure you want to delete this game?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result != System.Windows.Forms.DialogResult.Yes) {
                return;
            }
            // Only the first selected row is deleted, identified by its hidden GameId column.
            int gameId = int.Parse(lsvLeagueGames.Items[lsvLeagueGames.SelectedIndices[0]].SubItems[3].Text);
            Database.ExecuteNonQuery("DELETE FROM Games WHERE GameId = " + gameId);
            _dataChanged = true;
            ShowGames();
            ShowTable();
        }

        private void frmLeague_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // A league with no games counts as empty, so its players, games and league row are all
            // removed.
            if ( lsvLeagueGames.Items.Count == 0 ) {
                //League is empty, cleanup before exiting
                Database.ExecuteNonQuery("DELETE from LeaguePlayers where LeagueId=" + _leagueId);
                Database.ExecuteNonQuery("DELETE from Games where LeagueId=" + _leagueId);
                Database.ExecuteNonQuery("DELETE from Leagues where LeagueId=" + _leagueId);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Hide();
        }

        private void linkLabel1_Click(object sender, EventArgs e) {
            // The legend spells out the abbreviated ranking column headers.
            MessageBox.Show("G=Games Played\r\nP=Points\r\nW-D-L=Wins Draws Loses\r\nGF=Goals Scored\r\nGA=Goals Against\r\nGD=Goal Difference", "Legend", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        private void linkLabel2_Click(object sender, EventArgs e) {
            // Close raises Closing, so the empty-league cleanup runs on this path too.
            this.Close();
        }






    }
}
