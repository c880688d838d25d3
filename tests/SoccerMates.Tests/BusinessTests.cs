/*
 * Builds one league of three players on a fresh test database and checks the form and titles text
 * that Business produces from its games.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace SoccerMates.Tests
{
    /// <summary>The rules of the Form and Titles pages that the stats jobs rest on.</summary>
    public class BusinessTests
    {
        static readonly List<string> Players = new List<string> { "Ann", "Bob", "Cy" };

        /// <summary>Bob beats Ann four times, Cy beats Ann once, then Ann beats Bob.</summary>
        static void AnnTurnsItAround()
        {
            TestDatabase.Create();
            TestDatabase.AddPlayers(Players.ToArray());
            int league = TestDatabase.AddLeague(DateTime.Now, 1, 2, 3);
            for (int i = 0; i < 4; i++)
                TestDatabase.AddGame(league, 2, 2, 1, 0, DateTime.Now);
            TestDatabase.AddGame(league, 3, 1, 1, 0, DateTime.Now);
            TestDatabase.AddGame(league, 1, 3, 2, 2, DateTime.Now);
        }

        [Fact]
        public void FormLabelsFollowTheGapBetweenLatestAndAllTimeWinRates()
        {
            AnnTurnsItAround();
            // With one latest game counted, Ann's form is 100% wins against about 17% all-time and
            // Bob's is 0% against 80%, giving the two far ends of the labels.
            string form = Business.CreateTrends(Players, 1);
            Assert.Contains("Ann: 1-0-0 , Kicks ass", form);
            Assert.Contains("Bob: 0-0-1 , Very bad form", form);
            Assert.Contains("Cy: 1-0-0 , Slightly Bad Form", form);
        }

        [Fact]
        public void TitlesRankOnlyPlayersWithMoreThanThreeGames()
        {
            AnnTurnsItAround();
            string[] lines = Business.CreateTitles(Players, -1, DateTime.MinValue).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Bob's 4-0-1 is 4 wins in 5 games, 80%; Ann's 1-0-5 is 1 win in 6, shown as 17%; Cy
            // has one game and is left out, and the empty fourth line ends the list.
            Assert.Equal(new[] { "Best Players: ", "  Bob            80% Wins  4-0-1", "  Ann            17% Wins  1-0-5", "" }, new ArraySegment<string>(lines, 0, 4));
        }
    }
}
