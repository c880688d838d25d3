/*
 * Shows the program's name and, under it, the version number of the running assembly; OK closes
 * the window.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SoccerMates {
    public partial class frmAbout : Form {
        public frmAbout() {
            InitializeComponent();
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
