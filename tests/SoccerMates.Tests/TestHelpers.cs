using System;
using System.Collections.Concurrent;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoccerMates.Tests
{
    /// <summary>
    /// Runs test code on one user-interface thread, as the program runs its forms, and answers
    /// the modal windows that the code opens.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action action in Work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Hands the next modal window that opens to act, which answers or closes it.
        /// </summary>
        public static void OnModal(Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (modal == null)
                    return;
                timer.Stop();
                act(modal);
            };
            timer.Start();
        }

        /// <summary>Clicks the window's button that shows the given text.</summary>
        public static void Press(Form form, string button)
        {
            Controls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        /// <summary>Opens the main window, as Program.Main does, for the length of test.</summary>
        public static void WithMain(Action<frmMain> test)
        {
            Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                try { test(main); }
                finally { main.Close(); }
            });
        }

        public static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        /// <summary>The texts of a list view's rows, column by column.</summary>
        public static string[][] Rows(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Calls a form's event handler, as its control does.</summary>
        public static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }
    }

    /// <summary>
    /// A fresh SoccerMates.sdf beside the program, made from the program's schema.
    /// </summary>
    static class TestDatabase
    {
        public static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(Database).Assembly.CodeBase).LocalPath);

        public static void Create()
        {
            Database.CloseConnection();
            string file = Path.Combine(Folder, "SoccerMates.sdf");
            File.WriteAllBytes(file, new byte[0]);
            Execute(File.ReadAllText(Path.Combine(Folder, "SoccerMates.sql")));
        }

        /// <summary>Runs sql with the values bound to @p0, @p1 and so on.</summary>
        public static void Execute(string sql, params object[] values)
        {
            SqlCeConnection connection = new SqlCeConnection();
            connection.ConnectionString = "Data Source =" + Path.Combine(Folder, "SoccerMates.sdf");
            connection.Open();
            SqlCeCommand command = new SqlCeCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            command.ExecuteNonQuery();
            connection.Close();
        }

        public static void AddPlayers(params string[] names)
        {
            foreach (string name in names)
                Execute("INSERT INTO Players (PlayerName) VALUES (@p0)", name);
        }

        /// <summary>Adds a league of the given players, which are ids, and returns its id.</summary>
        public static int AddLeague(DateTime date, params int[] players)
        {
            Execute("INSERT INTO Leagues (LeagueDate) VALUES (@p0)", date);
            int league = int.Parse(Database.LookUpValue("max(LeagueId)", "Leagues", ""));
            foreach (int player in players)
                Execute("INSERT INTO LeaguePlayers (LeagueId, PlayerId) VALUES (@p0, @p1)", league, player);
            return league;
        }

        public static void AddGame(int league, int winner, int winnerScore, int loser, int loserScore, DateTime date)
        {
            Execute("INSERT INTO Games (LeagueId, Winner, WinnerScore, Loser, LoserScore, GameDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                league, winner, winnerScore, loser, loserScore, date);
        }
    }
}
