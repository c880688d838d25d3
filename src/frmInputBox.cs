using System;
using System.Windows.Forms;

namespace SoccerMates {
    /// <summary>
    /// Asks for one line of text. After ShowDialog, text holds what was typed when OK was
    /// pressed, and stays empty when the box was cancelled.
    /// </summary>
    public partial class frmInputBox : Form {
        public string text = "";

        public frmInputBox(string prompt, string text) {
            InitializeComponent();
            lblPrompt.Text = prompt;
            txtText.Text = text;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            text = txtText.Text;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
