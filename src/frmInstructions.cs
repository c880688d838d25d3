/*
 * Shows fixed help text for the Players, Leagues and Stats pages in a read-only, scrolling text
 * box; OK closes the window.
 */
using System;
using System.Windows.Forms;

namespace SoccerMates {
    public partial class frmInstructions : Form {
        public frmInstructions() {
            InitializeComponent();
            // Each line break is a carriage return and line feed pair, which a multiline Windows
            // text box needs to start a new line; doubled pairs leave a blank line between the
            // three sections.
            txtInstructions.Text =
                "PLAYERS\r\n" +
                "Type a name and press Add to add a player. Select a player and press Edit to rename, or Delete to remove.\r\n\r\n" +
                "LEAGUES\r\n" +
                "New starts a league dated now. On its Players tab check who plays (at least two), then on its Games tab pick two players and their scores and press + to add a game; select a game and press - to delete it. The ranking below updates, and the leader is stored as the league's winner. A league closed without games is removed.\r\n" +
                "Open shows the selected league, Delete removes it with its games.\r\n\r\n" +
                "STATS\r\n" +
                "Table: the ranking over all leagues. Legend explains the columns.\r\n" +
                "Titles: best and worst players, most goals, best wins and most titles.\r\n" +
                "Form: each player's latest games against the all-time win rate.\r\n" +
                "Games: pick a player to see the games, wins in blue, defeats in red, draws in black.\r\n" +
                "Settings: the players included, the date range, and how many latest games define the form.";
        }

        private void btnOK_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
