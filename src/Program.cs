/*
 * Starts the program: if Database.TestConnection reports that SoccerMates.sdf can't be opened, it
 * shows a message and exits; otherwise it runs the main window.
 */
using System;
using System.Windows.Forms;

namespace SoccerMates
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            if (!Database.TestConnection())
            {
                MessageBox.Show("The database SoccerMates.sdf cannot be opened.", "Soccer Mates");
                return;
            }
            Application.Run(new frmMain());
        }
    }
}
