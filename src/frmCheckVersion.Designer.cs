namespace SoccerMates {
    partial class frmCheckVersion {
        private void InitializeComponent() {
            this.lblResult = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(7, 20);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(226, 50);
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(84, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 22);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmCheckVersion
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(240, 118);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnOK);
            this.MinimizeBox = false;
            this.Name = "frmCheckVersion";
            this.Text = "Check For New Version";
            this.Load += new System.EventHandler(this.frmCheckVersion_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnOK;
    }
}
