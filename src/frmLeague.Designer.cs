namespace SoccerMates {
    partial class frmLeague {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabLeaguePlayers = new System.Windows.Forms.TabPage();
            this.lsvPlayers = new System.Windows.Forms.ListView();
            this.tabLeagueGames = new System.Windows.Forms.TabPage();
            this.btnDeleteGame = new System.Windows.Forms.Button();
            this.lsvLeagueGames = new System.Windows.Forms.ListView();
            this.colWinner = new System.Windows.Forms.ColumnHeader();
            this.colLoser = new System.Windows.Forms.ColumnHeader();
            this.colScore = new System.Windows.Forms.ColumnHeader();
            this.colGameId = new System.Windows.Forms.ColumnHeader();
            this.btnAddGame = new System.Windows.Forms.Button();
            this.cboScore2 = new System.Windows.Forms.ComboBox();
            this.cboScore1 = new System.Windows.Forms.ComboBox();
            this.cboPlayer2 = new System.Windows.Forms.ComboBox();
            this.cboPlayer1 = new System.Windows.Forms.ComboBox();
            this.lsvRanking = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.soccerMatesDataSet = new SoccerMates.SoccerMatesDataSet();
            this.playersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.playersTableAdapter = new SoccerMates.SoccerMatesDataSetTableAdapters.PlayersTableAdapter();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.tabControl1.SuspendLayout();
            this.tabLeaguePlayers.SuspendLayout();
            this.tabLeagueGames.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.soccerMatesDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playersBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabLeaguePlayers);
            this.tabControl1.Controls.Add(this.tabLeagueGames);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 168);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabLeaguePlayers
            // 
            this.tabLeaguePlayers.AutoScroll = true;
            this.tabLeaguePlayers.Controls.Add(this.lsvPlayers);
            this.tabLeaguePlayers.Location = new System.Drawing.Point(0, 0);
            this.tabLeaguePlayers.Name = "tabLeaguePlayers";
            this.tabLeaguePlayers.Size = new System.Drawing.Size(240, 143);
            this.tabLeaguePlayers.Text = "Players";
            // 
            // lsvPlayers
            // 
            this.lsvPlayers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvPlayers.BackColor = System.Drawing.SystemColors.Info;
            this.lsvPlayers.CheckBoxes = true;
            this.lsvPlayers.Location = new System.Drawing.Point(6, 7);
            this.lsvPlayers.Name = "lsvPlayers";
            this.lsvPlayers.Size = new System.Drawing.Size(227, 133);
            this.lsvPlayers.TabIndex = 0;
            this.lsvPlayers.View = System.Windows.Forms.View.List;
            this.lsvPlayers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lsvPlayers_ItemCheck);
            // 
            // tabLeagueGames
            // 
            this.tabLeagueGames.AutoScroll = true;
            this.tabLeagueGames.Controls.Add(this.btnDeleteGame);
            this.tabLeagueGames.Controls.Add(this.lsvLeagueGames);
            this.tabLeagueGames.Controls.Add(this.btnAddGame);
            this.tabLeagueGames.Controls.Add(this.cboScore2);
            this.tabLeagueGames.Controls.Add(this.cboScore1);
            this.tabLeagueGames.Controls.Add(this.cboPlayer2);
            this.tabLeagueGames.Controls.Add(this.cboPlayer1);
            this.tabLeagueGames.Location = new System.Drawing.Point(0, 0);
            this.tabLeagueGames.Name = "tabLeagueGames";
            this.tabLeagueGames.Size = new System.Drawing.Size(232, 141);
            this.tabLeagueGames.Text = "Games";
            // 
            // btnDeleteGame
            // 
            this.btnDeleteGame.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnDeleteGame.Location = new System.Drawing.Point(207, 89);
            this.btnDeleteGame.Name = "btnDeleteGame";
            this.btnDeleteGame.Size = new System.Drawing.Size(26, 26);
            this.btnDeleteGame.TabIndex = 7;
            this.btnDeleteGame.Text = "-";
            this.btnDeleteGame.Click += new System.EventHandler(this.btnDeleteGame_Click);
            // 
            // lsvLeagueGames
            // 
            this.lsvLeagueGames.Columns.Add(this.colWinner);
            this.lsvLeagueGames.Columns.Add(this.colLoser);
            this.lsvLeagueGames.Columns.Add(this.colScore);
            this.lsvLeagueGames.Columns.Add(this.colGameId);
            this.lsvLeagueGames.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lsvLeagueGames.FullRowSelect = true;
            this.lsvLeagueGames.Location = new System.Drawing.Point(7, 60);
            this.lsvLeagueGames.Name = "lsvLeagueGames";
            this.lsvLeagueGames.Size = new System.Drawing.Size(194, 80);
            this.lsvLeagueGames.TabIndex = 6;
            this.lsvLeagueGames.View = System.Windows.Forms.View.Details;
            // 
            // colWinner
            // 
            this.colWinner.Text = "Winner";
            this.colWinner.Width = 56;
            // 
            // colLoser
            // 
            this.colLoser.Text = "Loser";
            this.colLoser.Width = 56;
            // 
            // colScore
            // 
            this.colScore.Text = "Score";
            this.colScore.Width = 56;
            // 
            // colGameId
            // 
            this.colGameId.Text = "GameId";
            this.colGameId.Width = 0;
            // 
            // btnAddGame
            // 
            this.btnAddGame.Location = new System.Drawing.Point(207, 9);
            this.btnAddGame.Name = "btnAddGame";
            this.btnAddGame.Size = new System.Drawing.Size(26, 46);
            this.btnAddGame.TabIndex = 5;
            this.btnAddGame.Text = "+";
            this.btnAddGame.Click += new System.EventHandler(this.btnAddGame_Click);
            // 
            // cboScore2
            // 
            this.cboScore2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboScore2.Items.Add("0");
            this.cboScore2.Items.Add("1");
            this.cboScore2.Items.Add("2");
            this.cboScore2.Items.Add("3");
            this.cboScore2.Items.Add("4");
            this.cboScore2.Items.Add("5");
            this.cboScore2.Items.Add("6");
            this.cboScore2.Items.Add("7");
            this.cboScore2.Items.Add("8");
            this.cboScore2.Items.Add("9");
            this.cboScore2.Items.Add("10");
            this.cboScore2.Items.Add("11");
            this.cboScore2.Items.Add("12");
            this.cboScore2.Items.Add("13");
            this.cboScore2.Items.Add("14");
            this.cboScore2.Items.Add("15");
            this.cboScore2.Location = new System.Drawing.Point(159, 35);
            this.cboScore2.Name = "cboScore2";
            this.cboScore2.Size = new System.Drawing.Size(42, 19);
            this.cboScore2.TabIndex = 4;
            // 
            // cboScore1
            // 
            this.cboScore1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboScore1.Items.Add("0");
            this.cboScore1.Items.Add("1");
            this.cboScore1.Items.Add("2");
            this.cboScore1.Items.Add("3");
            this.cboScore1.Items.Add("4");
            this.cboScore1.Items.Add("5");
            this.cboScore1.Items.Add("6");
            this.cboScore1.Items.Add("7");
            this.cboScore1.Items.Add("8");
            this.cboScore1.Items.Add("9");
            this.cboScore1.Items.Add("10");
            this.cboScore1.Items.Add("11");
            this.cboScore1.Items.Add("12");
            this.cboScore1.Items.Add("13");
            this.cboScore1.Items.Add("14");
            this.cboScore1.Items.Add("15");
            this.cboScore1.Location = new System.Drawing.Point(159, 9);
            this.cboScore1.Name = "cboScore1";
            this.cboScore1.Size = new System.Drawing.Size(42, 19);
            this.cboScore1.TabIndex = 3;
            // 
            // cboPlayer2
            // 
            this.cboPlayer2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboPlayer2.Location = new System.Drawing.Point(7, 35);
            this.cboPlayer2.Name = "cboPlayer2";
            this.cboPlayer2.Size = new System.Drawing.Size(148, 19);
            this.cboPlayer2.TabIndex = 2;
            // 
            // cboPlayer1
            // 
            this.cboPlayer1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboPlayer1.Location = new System.Drawing.Point(7, 9);
            this.cboPlayer1.Name = "cboPlayer1";
            this.cboPlayer1.Size = new System.Drawing.Size(148, 19);
            this.cboPlayer1.TabIndex = 0;
            // 
            // lsvRanking
            // 
            this.lsvRanking.BackColor = System.Drawing.Color.Yellow;
            this.lsvRanking.Columns.Add(this.columnHeader1);
            this.lsvRanking.Columns.Add(this.columnHeader2);
            this.lsvRanking.Columns.Add(this.columnHeader3);
            this.lsvRanking.Columns.Add(this.columnHeader7);
            this.lsvRanking.Columns.Add(this.columnHeader4);
            this.lsvRanking.Columns.Add(this.columnHeader5);
            this.lsvRanking.Columns.Add(this.columnHeader6);
            this.lsvRanking.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lsvRanking.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lsvRanking.ForeColor = System.Drawing.Color.Black;
            this.lsvRanking.Location = new System.Drawing.Point(0, 191);
            this.lsvRanking.Name = "lsvRanking";
            this.lsvRanking.Size = new System.Drawing.Size(240, 77);
            this.lsvRanking.TabIndex = 1;
            this.lsvRanking.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Player";
            this.columnHeader1.Width = 65;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "G";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 22;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "P";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 22;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "W-D-L";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader7.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "GF";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 25;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "GA";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 30;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "GD";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 30;
            // 
            // soccerMatesDataSet
            // 
            this.soccerMatesDataSet.DataSetName = "SoccerMatesDataSet";
            this.soccerMatesDataSet.Prefix = "";
            this.soccerMatesDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // playersBindingSource
            // 
            this.playersBindingSource.DataMember = "Players";
            this.playersBindingSource.DataSource = this.soccerMatesDataSet;
            // 
            // playersTableAdapter
            // 
            this.playersTableAdapter.ClearBeforeFill = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(0, 171);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(62, 20);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.Text = "Legend";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(194, 171);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(43, 20);
            this.linkLabel2.TabIndex = 7;
            this.linkLabel2.Text = "Close";
            this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_Click);
            // 
            // frmLeague
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.lsvRanking);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "frmLeague";
            this.Load += new System.EventHandler(this.frmLeague_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmLeague_Closing);
            this.tabControl1.ResumeLayout(false);
            this.tabLeaguePlayers.ResumeLayout(false);
            this.tabLeagueGames.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.soccerMatesDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playersBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabLeaguePlayers;
        private System.Windows.Forms.TabPage tabLeagueGames;
        private System.Windows.Forms.ListView lsvRanking;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ListView lsvPlayers;
        private System.Windows.Forms.ComboBox cboPlayer2;
        private System.Windows.Forms.ComboBox cboPlayer1;
        private System.Windows.Forms.ComboBox cboScore2;
        private System.Windows.Forms.ComboBox cboScore1;
        private System.Windows.Forms.Button btnAddGame;
        private System.Windows.Forms.Button btnDeleteGame;
        private System.Windows.Forms.ListView lsvLeagueGames;
        private System.Windows.Forms.ColumnHeader colWinner;
        private System.Windows.Forms.ColumnHeader colLoser;
        private System.Windows.Forms.ColumnHeader colScore;
        private SoccerMatesDataSet soccerMatesDataSet;
        private System.Windows.Forms.BindingSource playersBindingSource;
        private SoccerMates.SoccerMatesDataSetTableAdapters.PlayersTableAdapter playersTableAdapter;
        private System.Windows.Forms.ColumnHeader colGameId;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;




    }
}
