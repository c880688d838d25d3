namespace SoccerMates {
    partial class frmInstructions {
        private void InitializeComponent() {
            this.txtInstructions = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtInstructions
            // 
            this.txtInstructions.Location = new System.Drawing.Point(7, 7);
            this.txtInstructions.Multiline = true;
            this.txtInstructions.Name = "txtInstructions";
            this.txtInstructions.ReadOnly = true;
            this.txtInstructions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInstructions.Size = new System.Drawing.Size(226, 224);
            this.txtInstructions.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(84, 238);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 22);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmInstructions
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.txtInstructions);
            this.Controls.Add(this.btnOK);
            this.MinimizeBox = false;
            this.Name = "frmInstructions";
            this.Text = "Instructions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtInstructions;
        private System.Windows.Forms.Button btnOK;
    }
}
