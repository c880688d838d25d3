/*
 * When the window loads, it reads the UpdateAddress setting from the program's configuration file
 * and fetches that address. It compares the version number returned with the running assembly's
 * version and writes the outcome into lblResult.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace SoccerMates {
    /// <summary>
    /// Asks the address in the program's UpdateAddress setting for the newest version number
    /// and compares it with this program's version.
    /// </summary>
    public partial class frmCheckVersion : Form {
        public frmCheckVersion() {
            InitializeComponent();
        }

        private void frmCheckVersion_Load(object sender, EventArgs e) {
            Assembly program = Assembly.GetExecutingAssembly();
            Version current = program.GetName().Version;
            try {
                // A missing setting, an unreachable address, no answer within ten seconds or an
                // unreadable body all end in the catch below with one message.
                string address = ConfigurationManager.OpenExeConfiguration(program.Location).AppSettings.Settings["UpdateAddress"].Value;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
                request.Timeout = 10000;
                Version newest;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream())) {
                    // The whole body, trimmed, must parse as a version such as 2.1.0; anything
                    // else throws.
                    newest = new Version(reader.ReadToEnd().Trim());
                }
                // Versions compare part by part, so 1.10 counts as newer than 1.9.
                if (newest > current) {
                    lblResult.Text = "A newer version is available: " + newest + ".";
                } else {
                    lblResult.Text = "You have the latest version (" + current + ").";
                }
            } catch (Exception) {
                lblResult.Text = "Could not check for a new version.";
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
