/*
 * Reads players, leagues, games and league winners from a SQL Server Compact database and turns
 * them into DataTables, list view rows and plain-text reports. Queries are built as strings: text
 * values pass through EscapeText and league ids through Convert.ToInt32 before being joined in.
 * GetGames produces a games table in the CreateLeagueGamesDataTable layout, and
 * CreateRankingsTable reduces such a table to one standings row per player. CreateTrends and
 * CreateTitles both run GetGames first and then CreateRankingsTable, then read the results to
 * build their reports. No fields are shared, so each call works only from its arguments and the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace SoccerMates
{
    public static class Business
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted literal, e.g. O'Neil
        /// becomes O''Neil. The same escaping works in SQL and in DataTable filter expressions, so
        /// one helper serves both. Null gives an empty string.
        /// </summary>
        private static string EscapeText(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the names of a league's players joined by commas. A league with no players gives
        /// an empty string, and the query sets no order.
        /// </summary>
        public static string GetLeaguePlayersAsText(string leagueId)
        {
            string Players="";
            // Convert.ToInt32 throws on a non-numeric leagueId, so only a number ever reaches the
            // SQL text.
            string Query="SELECT Players.PlayerName FROM  Players INNER JOIN LeaguePlayers ON Players.PlayerId = LeaguePlayers.PlayerId WHERE (LeaguePlayers.LeagueId = " + Convert.ToInt32(leagueId) + ")";
            SqlCeDataReader r = Database.ExecuteReader(Query);
            while (r.Read())
            {
                // A comma goes in only before the second and later names, so three players give
                // "Ann,Bob,Cid" with no trailing comma.
                if (Players.Length > 0)
                    Players += ",";

                Players += r["PlayerName"].ToString(); 
            }
            r.Close();
            return Players;
        }
        /// <summary>
        /// Builds one row per league, newest LeagueDate first, with its game count, its players as
        /// comma-joined text and its winner's name.
        /// </summary>
        public static DataTable GetLeagues()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Date",typeof(DateTime));
            dt.Columns.Add("Games", typeof(Int32));
            dt.Columns.Add("Players", typeof(string));
            dt.Columns.Add("LeagueId", typeof(int));
            dt.Columns.Add("Winner", typeof(string));

            // Both joins are LEFT OUTER, so a league with no games still appears with Games 0,
            // since COUNT of GameID skips nulls. A league with no winner gets a null PlayerName.
            string Query = "SELECT Leagues.LeagueId ,Leagues.LeagueDate ,Players.PlayerName ,COUNT(Games.GameID) AS Games "+
            "FROM  Leagues LEFT OUTER JOIN Games ON Games.LeagueId = Leagues.LeagueId "+
            "LEFT OUTER JOIN Players on Players.PlayerID=Leagues.WinnerId "+
            "GROUP BY Games.LeagueId, Leagues.LeagueId, Leagues.LeagueDate,Players.PlayerName "+
            "ORDER BY LeagueDate DESC";
            SqlCeDataReader r = Database.ExecuteReader(Query);
            while (r.Read())
            {
                DataRow row=dt.NewRow();
                row["Date"] = r["LeagueDate"];
                row["Games"] = r["Games"];
                // Runs a separate query for each league while the outer reader is still open.
                row["Players"] = GetLeaguePlayersAsText(r["LeagueID"].ToString());
                row["Winner"] = r["PlayerName"];
                row["LeagueId"] = r["LeagueId"];
                dt.Rows.Add(row);
            }
            r.Close();
            return dt;
        }

        /// <summary>
        /// Rows.Add in CreateRankingsTable fills these columns by position, so adding, removing or
        /// reordering a column here means changing that call to match.
        /// </summary>
        public static DataTable CreateLeagueTableDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("playerName");
            dt.Columns.Add("playerGames",typeof(int));
            dt.Columns.Add("playerPoints", typeof(int));
            dt.Columns.Add("playerWins", typeof(int));
            dt.Columns.Add("playerDraws", typeof(int));
            dt.Columns.Add("playerDefeats", typeof(int));
            dt.Columns.Add("playerGoalsFor", typeof(int));
            dt.Columns.Add("playerGoalsAgainst", typeof(int));
            dt.Columns.Add("playerGoalsDiff", typeof(int));
            dt.Columns.Add("playerWDL", typeof(string));
            dt.Columns.Add("playerPPG",typeof(decimal));
            dt.Columns.Add("playerGoalsForPG", typeof(decimal));
            dt.Columns.Add("playerGoalsAgainstPG", typeof(decimal));
            dt.Columns.Add("playerWinPerc", typeof(int));
            return dt;
        }
          
        /// <summary>
        /// CreateTrends copies whole rows between tables of this layout through ItemArray, so every
        /// games table must come from this method for the values to line up.
        /// </summary>
        public static DataTable CreateLeagueGamesDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("GameId",typeof(int));
            dt.Columns.Add("Winner",typeof(string));
            dt.Columns.Add("Loser",typeof(string));
            dt.Columns.Add("Score",typeof(string));
            dt.Columns.Add("WinnerGoals",typeof(int));
            dt.Columns.Add("LoserGoals",typeof(int));
            dt.Columns.Add("Players",typeof(string));
            dt.Columns.Add("IsDraw",typeof(bool));
            dt.Columns.Add("GoalDiff", typeof(int));
            dt.Columns.Add("TotalGoals", typeof(int));
            dt.Columns.Add("GameDate", typeof(DateTime));
            return dt;
        }

        /// <summary>
        /// Replaces the list view contents with one item per ranking row, keeping the order of the
        /// array it is given. The values go in as sub-items by position, so each array must match
        /// the order of the list view's columns.
        /// </summary>
        public static void ShowRankingsInListView(DataRow[] rankings, ListView lsvRankings,bool advanced)
        {
            lsvRankings.Items.Clear();

            foreach (System.Data.DataRow row in rankings)
            {
                // The advanced layout has eleven values, adding points per game, win percentage
                // and per-game goal averages. The plain layout has seven.
                if(advanced)
                    lsvRankings.Items.Add(new ListViewItem(new string[]{row["playerName"].ToString(),
                                                                        row["playerGames"].ToString(),
                                                                        row["playerPoints"].ToString(),
                                                                        row["playerPPG"].ToString(),
                                                                        row["playerWinPerc"].ToString(),
                                                                        row["playerWDL"].ToString(),
                                                                        row["playerGoalsFor"].ToString(),
                                                                        row["playerGoalsAgainst"].ToString(),
                                                                        row["playerGoalsForPG"].ToString(),
                                                                        row["playerGoalsAgainstPG"].ToString(),
                                                                        row["playerGoalsDiff"].ToString()
                                                                        }));
                else
                    lsvRankings.Items.Add(new ListViewItem(new string[]{row["playerName"].ToString(),
                                                                        row["playerGames"].ToString(),
                                                                        row["playerPoints"].ToString(),
                                                                        row["playerWDL"].ToString(),
                                                                        row["playerGoalsFor"].ToString(),
                                                                        row["playerGoalsAgainst"].ToString(),
                                                                        row["playerGoalsDiff"].ToString()
                                                                        }));
            }
        }
        
        /// <summary>
        /// Returns games newest by GameId first in the CreateLeagueGamesDataTable layout. Each
        /// filter is added only when asked for: lastGames -1 means no limit, a null or empty
        /// players list means every player, DateTime.MinValue means no date limit and an empty
        /// leagueId means every league.
        /// </summary>
        public static DataTable GetGames(string leagueId,List<string> players, int lastGames, DateTime startDate)
        {
            DataTable dt = CreateLeagueGamesDataTable();

            string top = "";
            string orderBy = " ORDER BY Games.GameId DESC ";

            // TOP applies after the ORDER BY, so lastGames 10 keeps the ten games with the highest
            // GameId.
            if (lastGames != -1)
                top = " TOP (" + lastGames + ") ";

            // The always-true (1=1) lets every optional filter below start with AND, whichever of
            // them are added.
            string Query = "SELECT " + top + " Games.GameId,W.PlayerName AS WinnerName,L.PlayerName AS LoserName, LeagueDate AS GDate,WinnerScore,LoserScore" +
                  " FROM  Games " +
                  " inner join leagues on leagues.LeagueID = Games.LeagueId "+
                  " inner join Players W on w.playerid=games.winner inner join players L on l.playerid=games.loser "+
                  " WHERE (1=1) ";

            if (players != null)
            {
                string playerList = "";
                foreach (string p in players)
                {
                    if (playerList.Length > 0)
                        playerList += ",";
                    playerList += "'" + EscapeText(p) + "'";
                }

                if (playerList.Length > 0)
                {
                    // Both the winner and the loser must be in the list, so only games played
                    // between listed players come back. Players outside the list never get into
                    // the rankings built from these rows.
                    Query += " AND  w.playername IN (" + playerList + " ) AND L.PlayerName in (" + playerList + ")";
                }
            }

            if (startDate != DateTime.MinValue)
            {
                // The date is written as yyyy-MM-dd, which does not depend on the current culture.
                Query += " AND GameDate >= '" + startDate.ToString("yyyy-MM-dd") + "' ";
            }

            // A null leagueId would throw here, so callers pass an empty string to mean every
            // league, as CreateTrends and CreateTitles do.
            if (leagueId.Length > 0)
            {
                Query += " AND leagues.LeagueID = " + Convert.ToInt32(leagueId);
            }

            Query += orderBy;

            SqlCeDataReader Reader = Database.ExecuteReader(Query);

            while (Reader.Read())
            {
                System.Data.DataRow row = dt.NewRow();

                row["GameId"] = Convert.ToInt16(Reader["GameId"]);
                row["GameDate"] = Convert.ToDateTime(Reader["GDate"]);

                row["Winner"] = Reader["WinnerName"].ToString();
                row["Loser"] = Reader["LoserName"].ToString();

                row["Score"] = Reader["WinnerScore"].ToString() + "-" + Reader["LoserScore"].ToString();
                row["WinnerGoals"] = Convert.ToInt16(Reader["WinnerScore"]);
                row["LoserGoals"] = Convert.ToInt16(Reader["LoserScore"]);

                // The commas at both ends let a name be found as ",name," without also matching a
                // longer name that starts with it.
                row["Players"] = "," + Reader["WinnerName"].ToString() + "," + Reader["LoserName"].ToString() + ",";
                // A draw is still stored with a winner and a loser. The two goal counts are
                // compared as text, so 3-3 gives IsDraw true, GoalDiff 0 and TotalGoals 6, while
                // 5-2 gives Score "5-2", GoalDiff 3 and TotalGoals 7.
                row["IsDraw"] = row["WinnerGoals"].ToString() == row["LoserGoals"].ToString();
                row["GoalDiff"] = Convert.ToInt16(Reader["WinnerScore"]) - Convert.ToInt16(Reader["LoserScore"]);
                row["TotalGoals"] = Convert.ToInt16(Reader["WinnerScore"]) + Convert.ToInt16(Reader["LoserScore"]);
                dt.Rows.Add(row);
            }

            Reader.Close();

            return dt;
        }

        /// <summary>
        /// Counts a player's games as either winner or loser across every league.
        /// </summary>
        private static int GetPlayerGameCount(string player)
        {
            string Query = "SELECT  count(*) FROM  Games inner join Players W on w.playerid=games.winner inner join players L on l.playerid=games.loser "+
                  "WHERE W.PlayerName='" + EscapeText(player) + "' " +
                  "OR L.PlayerName='" + EscapeText(player) + "'";
            SqlCeDataReader Reader = Database.ExecuteReader(Query);
            // COUNT(*) with no GROUP BY always returns exactly one row, so the single Read is
            // enough.
            Reader.Read();
            int count = Convert.ToInt32(Reader[0]);
            Reader.Close();
            return count;
        }

        
        /// <summary>
        /// Compares each player's win percentage in their latest games with their win percentage
        /// over all games among the listed players, and writes one labelled block per player.
        /// </summary>
        public static string CreateTrends(List<string> players, int howManyGames)
        {
            StringBuilder txt = new StringBuilder();

            txt.AppendLine("In last " + howManyGames + " games");
            txt.AppendLine();

            DataTable leagueDataTable = null;
            // All games for the listed players are loaded, with no game limit, date limit or
            // league filter, so the all-time figures cover every league.
            DataTable games = Business.GetGames("",players, -1, DateTime.MinValue);

            Business.CreateRankingsTable(players, games,ref leagueDataTable);

            foreach (string player in players)
            {
                DataTable playerGames = CreateLeagueGamesDataTable();
                // games is sorted by GameId descending, so the first matches are the player's most
                // recent games by id.
                foreach (DataRow game in games.Rows)
                {
                    if (game["Winner"].ToString() == player || game["Loser"].ToString() == player)
                    {
                        DataRow newGame = playerGames.NewRow();
                        newGame.ItemArray = game.ItemArray;
                        playerGames.Rows.Add(newGame);
                        // The count is checked only after a row is added, so a howManyGames of 0
                        // or less never breaks and every game of the player is copied.
                        if (playerGames.Rows.Count == howManyGames)
                            break;
                    }
                }

                DataTable currentForm = null;
                CreateRankingsTable(new List<string>() { player }, playerGames, ref currentForm);

                // CreateRankingsTable adds a row for every listed player, even one with no games,
                // so index 0 always exists here.
                DataRow[] allTime = leagueDataTable.Select("playerName='"+EscapeText(player)+"'", "");
                int allTimeWin = Convert.ToInt32(allTime[0]["playerWinPerc"]);
                int currentFormWin = Convert.ToInt32(currentForm.Rows[0]["playerWinPerc"]);
                int difference = currentFormWin - allTimeWin;

                string trend = "";

                // The label depends on the gap in percentage points. For example, all-time 40 and
                // recent 60 give 20, which is "Very Improved". A gap of exactly 0 falls through to
                // "Slightly Bad Form".
                if(difference>30)
                    trend="Kicks ass";
                else if (difference > 15)
                    trend = "Very Improved";
                else if (difference > 5)
                    trend = "Improved";
                else if (difference > 0)
                    trend = "Slightly Improved";
                else if (difference > -5)
                    trend = "Slightly Bad Form";
                else if (difference > -15)
                    trend = "Bad form";
                else
                    trend = "Very bad form";

                // playerWDL is wins-draws-defeats over the latest games only, e.g. "3-1-1".
                txt.AppendLine(player+": "+currentForm.Rows[0]["playerWDL"]  +" , "+trend);
                txt.AppendLine("   Latest Win%: " + currentFormWin);
                txt.AppendLine("   All time Win%: " + allTimeWin);
                txt.AppendLine();

         
            }

            return txt.ToString();
        }

        /// <summary>
        /// Builds a text report of the top three players and games in several categories, limited
        /// to games among the listed players and to the lastGames and startDate filters.
        /// </summary>
        public static string CreateTitles(List<string> players, int lastGames,DateTime startDate)
        {
            StringBuilder txt = new StringBuilder();

            DataTable leagueDataTable = null;
            DataTable games = Business.GetGames("",players, lastGames, startDate);

            Business.CreateRankingsTable(players,games,ref leagueDataTable);

            txt.AppendLine("Best Players: ");
            // Only players with at least four games are ranked. Ties on points per game go to the
            // lower goals-per-game figure.
            DataRow[] data= leagueDataTable.Select("playerGames>3", "playerPPG DESC,playerGoalsForPG ASC");
            if(data.Length>0)
                txt.AppendLine("  "+PadText(data[0]["playerName"].ToString(),15)+PadText(data[0]["playerWinPerc"].ToString()+"% Wins",10) + data[0]["playerWDL"].ToString());
            if (data.Length > 1)
                txt.AppendLine("  " + PadText(data[1]["playerName"].ToString(), 15) + PadText(data[1]["playerWinPerc"].ToString() + "% Wins", 10) + data[1]["playerWDL"].ToString());
            if (data.Length > 2)
                txt.AppendLine("  " + PadText(data[2]["playerName"].ToString(), 15) + PadText(data[2]["playerWinPerc"].ToString() + "% Wins", 10) + data[2]["playerWDL"].ToString());
            txt.AppendLine();

            txt.AppendLine("Worst Players: ");
            // The same filter is used in ascending order, so with only a few qualifying players
            // the same names can show up in both the best and worst lists.
            data = leagueDataTable.Select("playerGames>3", "playerPPG ASC,playerGoalsForPG ASC");
            if (data.Length > 0)
                txt.AppendLine("  " + PadText(data[0]["playerName"].ToString(), 15) + PadText(data[0]["playerWinPerc"].ToString() + "% W", 10) + data[0]["playerWDL"].ToString());
            if (data.Length > 1)
                txt.AppendLine("  " + PadText(data[1]["playerName"].ToString(), 15) + PadText(data[1]["playerWinPerc"].ToString() + "% W", 10) + data[1]["playerWDL"].ToString());
            if (data.Length > 2)
                txt.AppendLine("  " + PadText(data[2]["playerName"].ToString(), 15) + PadText(data[2]["playerWinPerc"].ToString() + "% W", 10) + data[2]["playerWDL"].ToString());
            txt.AppendLine();

            txt.AppendLine("Most Goals: ");
            data = leagueDataTable.Select("playerGames>3", "playerGoalsForPG DESC,playerGoalsDiff ASC");
            if (data.Length > 0)
                txt.AppendLine("  " + PadText(data[0]["playerName"].ToString(), 15) + data[0]["playerGoalsForPG"].ToString());
            if (data.Length > 1)
                txt.AppendLine("  " + PadText(data[1]["playerName"].ToString(), 15) + data[1]["playerGoalsForPG"].ToString());
            if (data.Length > 2)
                txt.AppendLine("  " + PadText(data[2]["playerName"].ToString(), 15) + data[2]["playerGoalsForPG"].ToString());
            txt.AppendLine();

            txt.AppendLine("Most Goals Conceded: ");
            data = leagueDataTable.Select("playerGames>3", "playerGoalsAgainstPG DESC,playerGoalsDiff Desc");
            if (data.Length > 0)
                txt.AppendLine("  " + PadText(data[0]["playerName"].ToString(), 15) + data[0]["playerGoalsAgainstPG"].ToString());
            if (data.Length > 1)
                txt.AppendLine("  " + PadText(data[1]["playerName"].ToString(), 15) + data[1]["playerGoalsAgainstPG"].ToString());
            if (data.Length > 2)
                txt.AppendLine("  " + PadText(data[2]["playerName"].ToString(), 15) + data[2]["playerGoalsAgainstPG"].ToString());
            txt.AppendLine();

            txt.AppendLine("Best Wins: ");
            // DataRow column names are looked up without regard to case, so "winner" and
            // "winnerGoals" find the Winner and WinnerGoals columns. Draws are left out because
            // their GoalDiff is 0.
            data = games.Select("IsDraw=false", "GoalDiff DESC,winnerGoals DESC");
            if (data.Length > 0)
            {
                txt.AppendLine("  " + PadText(data[0]["winner"].ToString(),10)+" "+PadText(data[0]["loser"].ToString(),10));
                txt.AppendLine("  " + PadText(data[0]["winnerGoals"].ToString(),10) + " " + PadText(data[0]["loserGoals"].ToString(),10));
                txt.AppendLine();
            }

            if (data.Length > 1)
            {
                txt.AppendLine("  " + PadText(data[1]["winner"].ToString(), 10) + " " + PadText(data[1]["loser"].ToString(), 10));
                txt.AppendLine("  " + PadText(data[1]["winnerGoals"].ToString(), 10) + " " + PadText(data[1]["loserGoals"].ToString(), 10));
                txt.AppendLine();
            }

            if (data.Length > 2)
            {
                txt.AppendLine("  " + PadText(data[2]["winner"].ToString(), 10) + " " + PadText(data[2]["loser"].ToString(), 10));
                txt.AppendLine("  " + PadText(data[2]["winnerGoals"].ToString(), 10) + " " + PadText(data[2]["loserGoals"].ToString(), 10));
                txt.AppendLine();
            }

            txt.AppendLine("Most Goals: ");
            // Ranks non-draw games by goals scored by both sides together, and on a tie by the
            // winner's goals.
            data = games.Select("IsDraw=false", "TotalGoals DESC,winnerGoals DESC");
            if (data.Length > 0)
            {
                txt.AppendLine("  " + PadText(data[0]["winner"].ToString(), 10) + " " + PadText(data[0]["loser"].ToString(), 10));
                txt.AppendLine("  " + PadText(data[0]["winnerGoals"].ToString(), 10) + " " + PadText(data[0]["loserGoals"].ToString(), 10) + "  ("+data[0]["TotalGoals"].ToString()+")");
                txt.AppendLine();
            }

            if (data.Length > 1)
            {
                txt.AppendLine("  " + PadText(data[1]["winner"].ToString(), 10) + " " + PadText(data[1]["loser"].ToString(), 10));
                txt.AppendLine("  " + PadText(data[1]["winnerGoals"].ToString(), 10) + " " + PadText(data[1]["loserGoals"].ToString(), 10) + "  (" + data[1]["TotalGoals"].ToString() + ")");
                txt.AppendLine();
            }

            if (data.Length > 2)
            {
                txt.AppendLine("  " + PadText(data[2]["winner"].ToString(), 10) + " " + PadText(data[2]["loser"].ToString(), 10));
                txt.AppendLine("  " + PadText(data[2]["winnerGoals"].ToString(), 10) + " " + PadText(data[2]["loserGoals"].ToString(), 10) + "  (" + data[2]["TotalGoals"].ToString() + ")");
                txt.AppendLine();
            }

            // An empty players list adds no filter, so titles are then counted for every player.
            string Players = "";
            foreach(string player in players)
            {
                if (Players != "")
                    Players += ",";
                Players += "'" + EscapeText(player) + "'";
            }
            if (Players != "")
                Players = " AND PlayerName IN (" + Players + ") ";

            txt.AppendLine("Most Titles:");
            // Titles are counted from Leagues.WinnerId over all leagues. lastGames and startDate
            // do not narrow this list, unlike the lists above.
            string Query = " SELECT Leagues.WinnerId, Players.PlayerName, COUNT(*) AS titleCount "+
                        " FROM  Leagues INNER JOIN "+
                        " Players ON Players.PlayerId = Leagues.WinnerId "+
                        " WHERE (1=1) " + Players+
                      " GROUP BY Leagues.WinnerId, Players.PlayerName "+
                      " ORDER BY titleCount DESC ";

            SqlCeDataReader Reader = Database.ExecuteReader(Query);
            int i = 0;
            while (Reader.Read())
            {
                txt.AppendLine("  " + PadText(Reader["playerName"].ToString(), 10) + " " + Reader["titleCount"].ToString());
                i++;
                // Reading stops after three rows, so at most three title holders are printed.
                if (i == 3)
                    break;
            }
            Reader.Close();

            return txt.ToString();
        }
   
        /// <summary>
        /// Pads text with spaces to exactly length characters. Text of length characters or more
        /// is cut to length-3 characters followed by three spaces, so length must be at least 3,
        /// and the columns joined without a space stay apart. Example:
        /// PadText("Alexander",8) gives "Alexa   ".
        /// </summary>
        public static string PadText(string text, int length)
        {
            string padded = "";
            if (text.Length < length)
            {
                padded = text;
                // Appends one space per missing character, e.g. PadText("Bob",6) gives "Bob" plus
                // three spaces.
                for (int i = text.Length; i < length; i++)
                    padded += " ";
            }
            else
            {
                padded = text.Substring(0, length-3)+"   ";
            }
            return padded;
        }

        /// <summary>
        /// Builds one standings row per listed player from a games table. It returns the rows
        /// sorted by points, then fewer games, then goal difference, and hands back the unsorted
        /// table through leagueDataTable.
        /// </summary>
        public static DataRow[] CreateRankingsTable(List<string> players, DataTable games, ref DataTable leagueDataTable)
        {
            DataRow[] rankings= null;
            DataTable rnk = CreateLeagueTableDataTable();
        
            foreach (string player in players)
            {
                // The name is escaped so a quote in it cannot break the Compute filter strings
                // below.
                string filterName = EscapeText(player);
                int playerGames = 0;
                int playerPoints = 0;
                string playerWDL = "";
                int playerWins = 0;
                int playerDraws = 0;
                int playerDefeats = 0;
                int playerGoalsFor = 0;
                int playerGoalsAgainst = 0;
                int playerGoalsDiff = 0;
                decimal playerPPG=0;
                decimal playerGoalsForPG = 0;
                decimal playerGoalsAgainstPG = 0;
                int playerWinPerc =0;

                
                // A draw counts for a player whether they are listed as winner or loser. Wins and
                // defeats leave draws out, so wins + draws + defeats equals games.
                playerGames = Convert.ToInt16(games.Compute("count(GameId)", "(winner='" + filterName + "' OR loser='" + filterName + "')"));
                playerWins = Convert.ToInt16(games.Compute("count(GameId)", "winner='" + filterName + "' AND IsDraw=false"));
                playerDraws = Convert.ToInt16(games.Compute("count(GameId)", "(winner='" + filterName + "' OR loser='" + filterName + "') AND IsDraw=true"));
                playerDefeats = Convert.ToInt16(games.Compute("count(GameId)", "loser='" + filterName + "' AND IsDraw=false"));

                    // Compute's sum over no matching rows gives DBNull, and converting DBNull
                    // throws. The empty catch keeps the running total, so a player who never won
                    // simply adds nothing from winning games.
                    try { playerGoalsFor = Convert.ToInt16(games.Compute("sum(WinnerGoals)", "(winner='" + filterName + "')")); }
                    catch { }
                    try { playerGoalsFor += Convert.ToInt16(games.Compute("sum(LoserGoals)", "(loser='" + filterName + "')")); }
                    catch { }
         


                    try { playerGoalsAgainst = Convert.ToInt16(games.Compute("sum(LoserGoals)", "(winner='" + filterName + "')")); }
                    catch { }
                    try { playerGoalsAgainst += Convert.ToInt16(games.Compute("sum(WinnerGoals)", "(loser='" + filterName + "')")); }
                    catch { }
  

                playerGoalsDiff = playerGoalsFor - playerGoalsAgainst;

                playerWDL = playerWins + "-" + playerDraws + "-" + playerDefeats;
                // Points are 3 per win and 1 per draw. For example, 5 wins, 2 draws and 3 defeats
                // give 17 points over 10 games, shown as "5-2-3".
                playerPoints = (playerWins * 3) + playerDraws;

                // A player with no games keeps all averages at 0, which also avoids dividing by
                // zero.
                if (playerGames > 0)
                {
                    playerPPG = Math.Round((decimal)playerPoints / playerGames,1);
                    playerGoalsForPG = Math.Round((decimal)playerGoalsFor / playerGames,1);
                    playerGoalsAgainstPG = Math.Round((decimal)playerGoalsAgainst / playerGames,1);
                    // Averages are rounded to one decimal, e.g. 17 points over 10 games gives 1.7.
                    // Math.Round on decimal rounds halves to even by default, so 1 win in 8 games
                    // (12.5) gives 12.
                    playerWinPerc = (int)Math.Round((decimal)playerWins / playerGames * 100, 0);
                }

                // Values go in by position in the CreateLeagueTableDataTable column order.
                rnk.Rows.Add(player, playerGames, playerPoints, playerWins, playerDraws, playerDefeats, playerGoalsFor, playerGoalsAgainst, playerGoalsDiff, playerWDL, playerPPG,playerGoalsForPG ,playerGoalsAgainstPG, playerWinPerc);
            }

            // An empty filter selects every row. Players with equal points are ranked by fewer
            // games played first, then by higher goal difference.
            rankings = rnk.Select("", "playerPoints DESC,playerGames ASC,playerGoalsDiff DESC");
            // Callers such as CreateTrends and CreateTitles run their own Select calls on this
            // table rather than using the returned order.
            leagueDataTable = rnk;

            return rankings;
        }

        /// <summary>
        /// Returns each player's name and id, either for one league or for every player.
        /// </summary>
        public static DataTable GetLeaguePlayers(string leagueId)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PlayerName", typeof(string));
            dt.Columns.Add("PlayerId", typeof(int));
            // A name longer than 50 characters makes its assignment throw.
            dt.Columns[0].MaxLength = 50;

            String Query = "";
            // An empty leagueId returns every player. Otherwise only players linked through the
            // LeaguePlayers table are returned.
            if (leagueId != "")
            {
                Query = "SELECT PlayerName,Players.PlayerId" +
                        " FROM  LeaguePlayers inner join Players on LeaguePlayers.PlayerId=Players.PlayerId" +
                        " WHERE LeagueId = " + Convert.ToInt32(leagueId);
            }
            else
            {
                Query = "SELECT PlayerName,PlayerId FROM  Players ";
            }

            SqlCeDataReader Reader = Database.ExecuteReader(Query);

            while (Reader.Read())
            {
                System.Data.DataRow row = dt.NewRow();
                row["PlayerName"] = Reader["PlayerName"].ToString();
                // The id is read as text and then converted by the int column when it is stored.
                row["PlayerId"] = Reader["PlayerId"].ToString();
                dt.Rows.Add(row);
            }

            Reader.Close();

            return dt;
        }
    }
}
