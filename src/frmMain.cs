/*
 * Main window of the app. The Players tab adds, renames and deletes rows of the Players table. The
 * Leagues tab lists leagues and opens or deletes them. The Stats tab has inner tabs for a ranking
 * table, titles, recent form and a per-player game list. Player and league edits go through the
 * dataset's table adapters, while the stats views call Business with the names checked on the
 * Settings tab and the date-range choice. Views are rebuilt when their tab is selected, and the
 * Settings checklist is rebuilt only when it is empty, which the add and delete handlers arrange
 * by clearing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;

namespace SoccerMates
{
	public class frmMain : System.Windows.Forms.Form
	{

		#region Form Variables


		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the Players and Leagues tables that the adapters fill on load and write back after
        /// each add, rename, delete or new league. The stats views get their data from Business
        /// calls instead.
        /// </summary>
        private SoccerMates.SoccerMatesDataSet SoccerMatesDS;
        private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPlayers;
		private System.Windows.Forms.TabPage tabLeagues;
		private System.Windows.Forms.TabPage tabStats;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.TextBox txtNewPlayer;
		private System.Windows.Forms.Button btnAddPlayer;
        /// <summary>
        /// Items are added in the order of SoccerMatesDS.Players.Rows, so the edit and delete
        /// handlers use SelectedIndex directly as a row index.
        /// </summary>
        private System.Windows.Forms.ListBox lstPlayers;
        private System.Windows.Forms.BindingSource playersBindingSource;
        private SoccerMatesDataSetTableAdapters.PlayersTableAdapter playersTableAdapter;
		private System.Windows.Forms.Button btnDeleteLeague;
		private System.Windows.Forms.Button btnOpenLeague;
		private System.Windows.Forms.Button btnNewLeague;
		private System.Windows.Forms.ListView lsvLeagues;
		private System.Windows.Forms.ColumnHeader colDate;
		private System.Windows.Forms.ColumnHeader colGames;
		private System.Windows.Forms.ColumnHeader colPlayers;
        private System.Windows.Forms.BindingSource leaguesBindingSource;
        private SoccerMates.SoccerMatesDataSetTableAdapters.LeaguesTableAdapter leaguesTableAdapter;
		/// <summary>
		/// Zero-width first column that carries each league's LeagueId; the Open and Delete
		/// handlers parse it back from SubItems[0].
		/// </summary>
		private System.Windows.Forms.ColumnHeader colLeagueId;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ColumnHeader colWinner;
		private System.Windows.Forms.TabControl tabStatistics;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.ListView lsvRanking;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Checklist on the Settings tab. The names of its checked items are what ShowStats,
		/// ShowTitles and ShowTrends pass to Business. It is rebuilt only when empty, so checks
		/// survive tab switches until a player is added or deleted.
		/// </summary>
		private System.Windows.Forms.ListView lsvPlayers;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TextBox txtTitles;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem mnuInstructions;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox2;
        private MenuItem mnuCheck;
        private MenuItem menuItem1;
        /// <summary>
        /// Its SelectedIndex is read by GetSetting_LastGames and GetSettings_StartDate, which split
        /// its nine entries into game-count choices and start-date choices.
        /// </summary>
        private ComboBox cboDateRange;
        private Label label3;
        private LinkLabel linkLabel1;
        private TabPage tabPage4;
        private TextBox txtTrends;
        /// <summary>
        /// ShowTrends parses its text rather than its index, so every entry must be a whole number.
        /// </summary>
        private ComboBox cboTrendDays;
        private Label label4;
        private Label label5;
        private TabPage tabPage5;
        /// <summary>
        /// Hidden template on the Games tab. The game list copies its Left, Width, Height and Font,
        /// and stacks rows below its Top.
        /// </summary>
        private Label lblGame;
        private ComboBox cboGamesPlayer;
        private Label label6;

        

        #endregion


        public frmMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The binding sources were created with this container, so disposing it disposes
                // them too.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "13.3.08",
            "alex parker",
            "alex,ben,chris,alex",
            "10"}, -1);
            this.SoccerMatesDS = new SoccerMates.SoccerMatesDataSet();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPlayers = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lstPlayers = new System.Windows.Forms.ListBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtNewPlayer = new System.Windows.Forms.TextBox();
            this.btnAddPlayer = new System.Windows.Forms.Button();
            this.tabLeagues = new System.Windows.Forms.TabPage();
            this.btnDeleteLeague = new System.Windows.Forms.Button();
            this.btnOpenLeague = new System.Windows.Forms.Button();
            this.btnNewLeague = new System.Windows.Forms.Button();
            this.lsvLeagues = new System.Windows.Forms.ListView();
            this.colLeagueId = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colWinner = new System.Windows.Forms.ColumnHeader();
            this.colPlayers = new System.Windows.Forms.ColumnHeader();
            this.colGames = new System.Windows.Forms.ColumnHeader();
            this.tabStats = new System.Windows.Forms.TabPage();
            this.tabStatistics = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lsvRanking = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtTitles = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtTrends = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lblGame = new System.Windows.Forms.Label();
            this.cboGamesPlayer = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cboTrendDays = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboDateRange = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lsvPlayers = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.playersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.playersTableAdapter = new SoccerMates.SoccerMatesDataSetTableAdapters.PlayersTableAdapter();
            this.leaguesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.leaguesTableAdapter = new SoccerMates.SoccerMatesDataSetTableAdapters.LeaguesTableAdapter();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnuInstructions = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuCheck = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.SoccerMatesDS)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPlayers.SuspendLayout();
            this.tabLeagues.SuspendLayout();
            this.tabStats.SuspendLayout();
            this.tabStatistics.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.playersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leaguesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // SoccerMatesDS
            // 
            this.SoccerMatesDS.DataSetName = "SoccerMatesDataSet";
            this.SoccerMatesDS.Prefix = "";
            this.SoccerMatesDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPlayers);
            this.tabControl1.Controls.Add(this.tabLeagues);
            this.tabControl1.Controls.Add(this.tabStats);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(259, 268);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPlayers
            // 
            this.tabPlayers.Controls.Add(this.pictureBox2);
            this.tabPlayers.Controls.Add(this.pictureBox1);
            this.tabPlayers.Controls.Add(this.label2);
            this.tabPlayers.Controls.Add(this.lstPlayers);
            this.tabPlayers.Controls.Add(this.btnEdit);
            this.tabPlayers.Controls.Add(this.btnDelete);
            this.tabPlayers.Controls.Add(this.txtNewPlayer);
            this.tabPlayers.Controls.Add(this.btnAddPlayer);
            this.tabPlayers.Location = new System.Drawing.Point(0, 0);
            this.tabPlayers.Name = "tabPlayers";
            this.tabPlayers.Size = new System.Drawing.Size(259, 243);
            this.tabPlayers.Text = "Players";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(197, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(28, 26);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(38, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 26);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(72, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 20);
            this.label2.Text = "Soccer Mates";
            // 
            // lstPlayers
            // 
            this.lstPlayers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPlayers.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lstPlayers.Location = new System.Drawing.Point(7, 57);
            this.lstPlayers.Name = "lstPlayers";
            this.lstPlayers.Size = new System.Drawing.Size(245, 158);
            this.lstPlayers.TabIndex = 5;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnEdit.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnEdit.Location = new System.Drawing.Point(102, 219);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(72, 20);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnDelete.Location = new System.Drawing.Point(180, 219);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 20);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtNewPlayer
            // 
            this.txtNewPlayer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtNewPlayer.Location = new System.Drawing.Point(7, 35);
            this.txtNewPlayer.Name = "txtNewPlayer";
            this.txtNewPlayer.Size = new System.Drawing.Size(120, 19);
            this.txtNewPlayer.TabIndex = 2;
            // 
            // btnAddPlayer
            // 
            this.btnAddPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddPlayer.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnAddPlayer.Location = new System.Drawing.Point(133, 35);
            this.btnAddPlayer.Name = "btnAddPlayer";
            this.btnAddPlayer.Size = new System.Drawing.Size(41, 20);
            this.btnAddPlayer.TabIndex = 1;
            this.btnAddPlayer.Text = "Add";
            this.btnAddPlayer.Click += new System.EventHandler(this.btnAddPlayer_Click);
            // 
            // tabLeagues
            // 
            this.tabLeagues.BackColor = System.Drawing.SystemColors.Info;
            this.tabLeagues.Controls.Add(this.btnDeleteLeague);
            this.tabLeagues.Controls.Add(this.btnOpenLeague);
            this.tabLeagues.Controls.Add(this.btnNewLeague);
            this.tabLeagues.Controls.Add(this.lsvLeagues);
            this.tabLeagues.Location = new System.Drawing.Point(0, 0);
            this.tabLeagues.Name = "tabLeagues";
            this.tabLeagues.Size = new System.Drawing.Size(251, 241);
            this.tabLeagues.Text = "Leagues";
            this.tabLeagues.Click += new System.EventHandler(this.tabLeagues_Click);
            // 
            // btnDeleteLeague
            // 
            this.btnDeleteLeague.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDeleteLeague.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnDeleteLeague.Location = new System.Drawing.Point(193, 3);
            this.btnDeleteLeague.Name = "btnDeleteLeague";
            this.btnDeleteLeague.Size = new System.Drawing.Size(51, 20);
            this.btnDeleteLeague.TabIndex = 3;
            this.btnDeleteLeague.Text = "Delete";
            this.btnDeleteLeague.Click += new System.EventHandler(this.btnDeleteLeague_Click);
            // 
            // btnOpenLeague
            // 
            this.btnOpenLeague.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOpenLeague.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnOpenLeague.Location = new System.Drawing.Point(136, 3);
            this.btnOpenLeague.Name = "btnOpenLeague";
            this.btnOpenLeague.Size = new System.Drawing.Size(51, 20);
            this.btnOpenLeague.TabIndex = 2;
            this.btnOpenLeague.Text = "Open";
            this.btnOpenLeague.Click += new System.EventHandler(this.btnOpenLeague_Click);
            // 
            // btnNewLeague
            // 
            this.btnNewLeague.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnNewLeague.Location = new System.Drawing.Point(7, 3);
            this.btnNewLeague.Name = "btnNewLeague";
            this.btnNewLeague.Size = new System.Drawing.Size(51, 20);
            this.btnNewLeague.TabIndex = 1;
            this.btnNewLeague.Text = "New";
            this.btnNewLeague.Click += new System.EventHandler(this.btnNewLeague_Click);
            // 
            // lsvLeagues
            // 
            this.lsvLeagues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvLeagues.Columns.Add(this.colLeagueId);
            this.lsvLeagues.Columns.Add(this.colDate);
            this.lsvLeagues.Columns.Add(this.colWinner);
            this.lsvLeagues.Columns.Add(this.colPlayers);
            this.lsvLeagues.Columns.Add(this.colGames);
            this.lsvLeagues.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lsvLeagues.FullRowSelect = true;
            this.lsvLeagues.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvLeagues.Items.Add(listViewItem1);
            this.lsvLeagues.Location = new System.Drawing.Point(7, 26);
            this.lsvLeagues.Name = "lsvLeagues";
            this.lsvLeagues.Size = new System.Drawing.Size(237, 212);
            this.lsvLeagues.TabIndex = 0;
            this.lsvLeagues.View = System.Windows.Forms.View.Details;
            this.lsvLeagues.SelectedIndexChanged += new System.EventHandler(this.lsvLeagues_SelectedIndexChanged);
            // 
            // colLeagueId
            // 
            this.colLeagueId.Text = "ColumnHeader";
            this.colLeagueId.Width = 0;
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            this.colDate.Width = 51;
            // 
            // colWinner
            // 
            this.colWinner.Text = "Winner";
            this.colWinner.Width = 63;
            // 
            // colPlayers
            // 
            this.colPlayers.Text = "Players";
            this.colPlayers.Width = 190;
            // 
            // colGames
            // 
            this.colGames.Text = "Games";
            this.colGames.Width = 60;
            // 
            // tabStats
            // 
            this.tabStats.BackColor = System.Drawing.SystemColors.Info;
            this.tabStats.Controls.Add(this.tabStatistics);
            this.tabStats.Location = new System.Drawing.Point(0, 0);
            this.tabStats.Name = "tabStats";
            this.tabStats.Size = new System.Drawing.Size(259, 243);
            this.tabStats.Text = "Stats";
            // 
            // tabStatistics
            // 
            this.tabStatistics.Controls.Add(this.tabPage1);
            this.tabStatistics.Controls.Add(this.tabPage3);
            this.tabStatistics.Controls.Add(this.tabPage4);
            this.tabStatistics.Controls.Add(this.tabPage5);
            this.tabStatistics.Controls.Add(this.tabPage2);
            this.tabStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabStatistics.Location = new System.Drawing.Point(0, 0);
            this.tabStatistics.Name = "tabStatistics";
            this.tabStatistics.SelectedIndex = 0;
            this.tabStatistics.Size = new System.Drawing.Size(259, 243);
            this.tabStatistics.TabIndex = 3;
            this.tabStatistics.SelectedIndexChanged += new System.EventHandler(this.tabStatistics_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.linkLabel1);
            this.tabPage1.Controls.Add(this.lsvRanking);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(259, 218);
            this.tabPage1.Text = "Table";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(3, 198);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(62, 20);
            this.linkLabel1.TabIndex = 7;
            this.linkLabel1.Text = "Legend";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click_1);
            // 
            // lsvRanking
            // 
            this.lsvRanking.BackColor = System.Drawing.Color.Yellow;
            this.lsvRanking.Columns.Add(this.columnHeader1);
            this.lsvRanking.Columns.Add(this.columnHeader2);
            this.lsvRanking.Columns.Add(this.columnHeader3);
            this.lsvRanking.Columns.Add(this.columnHeader8);
            this.lsvRanking.Columns.Add(this.columnHeader11);
            this.lsvRanking.Columns.Add(this.columnHeader7);
            this.lsvRanking.Columns.Add(this.columnHeader4);
            this.lsvRanking.Columns.Add(this.columnHeader5);
            this.lsvRanking.Columns.Add(this.columnHeader9);
            this.lsvRanking.Columns.Add(this.columnHeader10);
            this.lsvRanking.Columns.Add(this.columnHeader6);
            this.lsvRanking.Dock = System.Windows.Forms.DockStyle.Top;
            this.lsvRanking.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lsvRanking.ForeColor = System.Drawing.Color.Black;
            this.lsvRanking.Location = new System.Drawing.Point(0, 0);
            this.lsvRanking.Name = "lsvRanking";
            this.lsvRanking.Size = new System.Drawing.Size(259, 198);
            this.lsvRanking.TabIndex = 3;
            this.lsvRanking.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Player";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "G";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 24;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "P";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 24;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Pa";
            this.columnHeader8.Width = 24;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "W%";
            this.columnHeader11.Width = 27;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "W-D-L";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader7.Width = 45;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "GF";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 24;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "GA";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 24;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "GFa";
            this.columnHeader9.Width = 27;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "GAa";
            this.columnHeader10.Width = 27;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "GD";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 24;
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.txtTitles);
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(251, 216);
            this.tabPage3.Text = "Titles";
            // 
            // txtTitles
            // 
            this.txtTitles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTitles.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Regular);
            this.txtTitles.Location = new System.Drawing.Point(0, 0);
            this.txtTitles.Multiline = true;
            this.txtTitles.Name = "txtTitles";
            this.txtTitles.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTitles.Size = new System.Drawing.Size(251, 216);
            this.txtTitles.TabIndex = 0;
            this.txtTitles.WordWrap = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.txtTrends);
            this.tabPage4.Location = new System.Drawing.Point(0, 0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(251, 216);
            this.tabPage4.Text = "Form";
            // 
            // txtTrends
            // 
            this.txtTrends.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTrends.Location = new System.Drawing.Point(0, 0);
            this.txtTrends.Multiline = true;
            this.txtTrends.Name = "txtTrends";
            this.txtTrends.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTrends.Size = new System.Drawing.Size(251, 216);
            this.txtTrends.TabIndex = 1;
            this.txtTrends.WordWrap = false;
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Controls.Add(this.lblGame);
            this.tabPage5.Controls.Add(this.cboGamesPlayer);
            this.tabPage5.Controls.Add(this.label6);
            this.tabPage5.Location = new System.Drawing.Point(0, 0);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(259, 218);
            this.tabPage5.Text = "Games";
            // 
            // lblGame
            // 
            this.lblGame.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblGame.ForeColor = System.Drawing.Color.Blue;
            this.lblGame.Location = new System.Drawing.Point(7, 37);
            this.lblGame.Name = "lblGame";
            this.lblGame.Size = new System.Drawing.Size(497, 20);
            this.lblGame.Visible = false;
            // 
            // cboGamesPlayer
            // 
            this.cboGamesPlayer.Location = new System.Drawing.Point(99, 3);
            this.cboGamesPlayer.Name = "cboGamesPlayer";
            this.cboGamesPlayer.Size = new System.Drawing.Size(120, 23);
            this.cboGamesPlayer.TabIndex = 1;
            this.cboGamesPlayer.SelectedIndexChanged += new System.EventHandler(this.cboGamesPlayer_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(7, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.Text = "Select Player :";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cboTrendDays);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.cboDateRange);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.lsvPlayers);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(251, 216);
            this.tabPage2.Text = "Settings";
            // 
            // cboTrendDays
            // 
            this.cboTrendDays.Items.Add("5");
            this.cboTrendDays.Items.Add("10");
            this.cboTrendDays.Items.Add("20");
            this.cboTrendDays.Items.Add("30");
            this.cboTrendDays.Items.Add("40");
            this.cboTrendDays.Location = new System.Drawing.Point(98, 183);
            this.cboTrendDays.Name = "cboTrendDays";
            this.cboTrendDays.Size = new System.Drawing.Size(36, 23);
            this.cboTrendDays.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(7, 183);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(220, 17);
            this.label5.Text = "use the latest                      games";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(7, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(220, 17);
            this.label4.Text = "To define the latest form of a player";
            // 
            // cboDateRange
            // 
            this.cboDateRange.Items.Add("All Time ");
            this.cboDateRange.Items.Add("Today");
            this.cboDateRange.Items.Add("Last 5 games");
            this.cboDateRange.Items.Add("Last 10 games");
            this.cboDateRange.Items.Add("Last 50 games");
            this.cboDateRange.Items.Add("Last 100 games");
            this.cboDateRange.Items.Add("Games of last week");
            this.cboDateRange.Items.Add("Games of last month");
            this.cboDateRange.Items.Add("Games of last 3 months");
            this.cboDateRange.Location = new System.Drawing.Point(89, 120);
            this.cboDateRange.Name = "cboDateRange";
            this.cboDateRange.Size = new System.Drawing.Size(138, 23);
            this.cboDateRange.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(7, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(217, 17);
            this.label3.Text = "Date Range :";
            // 
            // lsvPlayers
            // 
            this.lsvPlayers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvPlayers.BackColor = System.Drawing.SystemColors.Info;
            this.lsvPlayers.CheckBoxes = true;
            this.lsvPlayers.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lsvPlayers.Location = new System.Drawing.Point(10, 30);
            this.lsvPlayers.Name = "lsvPlayers";
            this.lsvPlayers.Size = new System.Drawing.Size(234, 87);
            this.lsvPlayers.TabIndex = 1;
            this.lsvPlayers.View = System.Windows.Forms.View.List;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 17);
            this.label1.Text = "Players included in stats:";
            // 
            // playersBindingSource
            // 
            this.playersBindingSource.DataMember = "Players";
            this.playersBindingSource.DataSource = this.SoccerMatesDS;
            // 
            // playersTableAdapter
            // 
            this.playersTableAdapter.ClearBeforeFill = true;
            // 
            // leaguesBindingSource
            // 
            this.leaguesBindingSource.DataMember = "Leagues";
            this.leaguesBindingSource.DataSource = this.SoccerMatesDS;
            // 
            // leaguesTableAdapter
            // 
            this.leaguesTableAdapter.ClearBeforeFill = true;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuExit);
            this.mainMenu1.MenuItems.Add(this.mnuHelp);
            // 
            // mnuExit
            // 
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.MenuItems.Add(this.mnuInstructions);
            this.mnuHelp.MenuItems.Add(this.mnuAbout);
            this.mnuHelp.MenuItems.Add(this.menuItem1);
            this.mnuHelp.MenuItems.Add(this.mnuCheck);
            this.mnuHelp.Text = "Help";
            // 
            // mnuInstructions
            // 
            this.mnuInstructions.Text = "Instructions";
            this.mnuInstructions.Click += new System.EventHandler(this.mnuInstructions_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // mnuCheck
            // 
            this.mnuCheck.Text = "Check For New Version";
            this.mnuCheck.Click += new System.EventHandler(this.mnuCheck_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(259, 268);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.Name = "frmMain";
            this.Text = "Soccer Mates ";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Closed += new System.EventHandler(this.frmMain_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.SoccerMatesDS)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPlayers.ResumeLayout(false);
            this.tabLeagues.ResumeLayout(false);
            this.tabStats.ResumeLayout(false);
            this.tabStatistics.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.playersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leaguesBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


		

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			// Builds the Settings checklist and the Games player box from Business before the
			// adapters fill the dataset.
			ShowAllPlayers();

			// Loads both tables into the dataset; ShowPlayers below reads Players from it.
			leaguesTableAdapter.Fill(this.SoccerMatesDS.Leagues);			
			playersTableAdapter.Fill(this.SoccerMatesDS.Players);

            tabControl1.SelectedIndex = 0;
            // The Players tab is already selected, so the line above raises no
            // SelectedIndexChanged and the list is filled here.
            this.ShowPlayers();
            // Selects "10", the default number of recent games for ShowTrends.
            cboTrendDays.SelectedIndex = 1;

			// Selects "All Time", for which the two date-range helpers return -1 and
			// DateTime.MinValue.
			cboDateRange.SelectedIndex = 0;
		}

        /// <summary>
        /// Rebuilds the player list box from the dataset's Players rows, keeping row order so list
        /// index equals row index. It then clears and focuses the name box, and selects the first
        /// player if there is one.
        /// </summary>
        private void ShowPlayers()
        {
            lstPlayers.Items.Clear();

            foreach (DataRow row in this.SoccerMatesDS.Players.Rows)
            {
                lstPlayers.Items.Add(row["PlayerName"].ToString());
            }

            txtNewPlayer.Text = "";
            txtNewPlayer.Focus();

            if (lstPlayers.Items.Count > 0)
            {
                lstPlayers.SelectedIndex = 0;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each main tab reloads its data whenever it becomes the selected tab.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    this.ShowPlayers();
                    break;
                case 1:
                    this.ShowLeagues();
                    break;
                case 2:
                    // Adding or deleting a player clears the Settings checklist, which is rebuilt
                    // here so that the stats include the players again.
                    this.ShowAllPlayers();
                    this.ShowStats();
                    break;
            }
        }

	    /// <summary>
	    /// Maps the date-range choice to a number of latest games: index 2 gives 5, 3 gives 10, 4
	    /// gives 50 and 5 gives 100. Every other index, including All Time, Today and the week and
	    /// month entries, returns -1, so that choice sets no game count.
	    /// </summary>
	    private int GetSetting_LastGames()
	    {
	       switch (cboDateRange.SelectedIndex)
	       {
	           case 2 :
		        return 5;
	           case 3 :
		        return 10;
	           case 4 :
		        return 50;
	           case 5 :
		        return 100;
	           default :
		        return -1;
	        } 
	    }

	    /// <summary>
	    /// Companion to GetSetting_LastGames for the date-based entries. Today gives today's date
	    /// at midnight, index 6 goes back 7 days, 7 goes back 30 and 8 goes back 92. Indices 0 and
	    /// 2 to 5 return DateTime.MinValue.
	    /// </summary>
	    private DateTime GetSettings_StartDate()
    	{
	        switch (cboDateRange.SelectedIndex)
   	     {
        	    case 1 :
		            return DateTime.Today;
		        case 6 :
		            return DateTime.Today.AddDays(-7);
		        case 7 :
		            return DateTime.Today.AddDays(-30);
		         case 8 :
		            return DateTime.Today.AddDays(-92);
		        default :
		            return DateTime.MinValue;
		    } 
	    }

		/// <summary>
		/// Collects the checked names, fetches the games matching them and the date-range settings,
		/// ranks the players and writes the ranking into lsvRanking.
		/// </summary>
		private void ShowStats()
		{
			Cursor.Current = Cursors.WaitCursor;
			
			System.Collections.Generic.List<string> includedPlayers = new System.Collections.Generic.List<string>();

			foreach (ListViewItem item in this.lsvPlayers.Items)
			{
				if (item.Checked == true)
				{
					includedPlayers.Add(item.Text);
				}
			}
			
			// Starts as null and is passed by ref to CreateRankingsTable; this method does nothing
			// with it afterwards.
			DataTable leagueDataTable = null;

			DataTable games = Business.GetGames("",includedPlayers, this.GetSetting_LastGames(), this.GetSettings_StartDate());

			DataRow[] rankings = Business.CreateRankingsTable(includedPlayers, games, ref leagueDataTable);

			Business.ShowRankingsInListView(rankings, this.lsvRanking, true);
						
			Cursor.Current = Cursors.Default;
		}

        /// <summary>
        /// Refills the league list from Business.GetLeagues rather than from the dataset, one item
        /// per row with the id in the hidden first column.
        /// </summary>
        private void ShowLeagues()
        {
            Cursor.Current = Cursors.WaitCursor; 
            
            DataTable dt = Business.GetLeagues();

            this.lsvLeagues.Items.Clear();

            foreach (DataRow row in dt.Rows)
            {
                // The Date value goes through its string form and back to a DateTime so it can be
                // shown as day-month-two-digit-year.
                DateTime d = System.DateTime.Parse(row["Date"].ToString());
                string date = d.ToString("dd-MM-yy");

                ListViewItem item = new ListViewItem(new string[] { row["LeagueId"].ToString(), date, row["Winner"].ToString(), row["Players"].ToString(), row["Games"].ToString() });
                this.lsvLeagues.Items.Add(item);
            }

            Cursor.Current = Cursors.Default; 
        }


		private void btnAddPlayer_Click(object sender, System.EventArgs e)
		{
            // Names that are empty or only spaces are ignored; any other name is stored as typed,
            // spaces included.
            if (txtNewPlayer.Text.Trim().Length == 0) return;

            this.SoccerMatesDS.Players.AddPlayersRow(txtNewPlayer.Text);
	    	// Update writes the new row to the database, and AcceptChanges then marks the dataset
	    	// unchanged.
	    	this.playersTableAdapter.Update(this.SoccerMatesDS.Players);
            this.SoccerMatesDS.AcceptChanges();			

            // Emptying the checklist makes the next ShowAllPlayers rebuild it with the new player,
            // with every player checked again.
            this.lsvPlayers.Items.Clear();
            this.ShowPlayers();
		}

		/// <summary>
		/// Renames the selected player through an input dialog; an empty result leaves the name
		/// unchanged.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (lstPlayers.SelectedIndex == -1) return;

			string name = this.SoccerMatesDS.Players.Rows[lstPlayers.SelectedIndex]["PlayerName"].ToString();

			frmInputBox inputbox = new frmInputBox("Enter player's name:", name);
			inputbox.ShowDialog();
			string text = inputbox.text;
			inputbox.Dispose();
			inputbox = null;
			
			if (text.Length > 0)
			{
                // Reloads Players before editing, so the row at the list's index comes from the
                // fresh table. This relies on the reload returning rows in the order ShowPlayers
                // listed them.
                this.playersTableAdapter.Fill(this.SoccerMatesDS.Players);

                 this.SoccerMatesDS.Players.Rows[lstPlayers.SelectedIndex].BeginEdit();
	             this.SoccerMatesDS.Players.Rows[lstPlayers.SelectedIndex]["PlayerName"] = text;
                 this.SoccerMatesDS.Players.Rows[lstPlayers.SelectedIndex].EndEdit();

                this.playersTableAdapter.Update(this.SoccerMatesDS.Players);
                this.SoccerMatesDS.AcceptChanges();

				this.ShowPlayers();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Does nothing when no player is selected.
			if (lstPlayers.SelectedIndex == -1) return;

			string playerName = this.SoccerMatesDS.Players.Rows[lstPlayers.SelectedIndex]["PlayerName"].ToString();

			DialogResult result = MessageBox.Show("Are you sure you want to delete this player?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			
			if (result == DialogResult.Yes)
			{
		
                // After confirmation, the row at the list's index is marked deleted, and the
                // adapter sends the delete to the database.
                this.SoccerMatesDS.Players.Rows[lstPlayers.SelectedIndex].BeginEdit();
                this.SoccerMatesDS.Players.Rows[lstPlayers.SelectedIndex].Delete();
                this.SoccerMatesDS.Players.Rows[lstPlayers.SelectedIndex].EndEdit();

				this.playersTableAdapter.Update(this.SoccerMatesDS.Players);
				this.SoccerMatesDS.AcceptChanges();
				
				// As after adding, the checklist is emptied so it is rebuilt without the removed
				// player.
				this.lsvPlayers.Items.Clear();

				this.ShowPlayers();
			}
		}

        private void frmMain_Closed(object sender, System.EventArgs e)
        {
            // The form's Closing handler, which runs before this one, also calls CloseConnection.
            Database.CloseConnection();
        }

		private void btnExit_Click(object sender, System.EventArgs e)
		{
            Database.CloseConnection();

			this.Close();

            Application.Exit();
			
		}
		
		private void btnNewLeague_Click(object sender, System.EventArgs e)
		{
			// Creates a league dated now and saves it through the adapter.
			this.SoccerMatesDS.Leagues.AddLeaguesRow(DateTime.Now);
			this.leaguesTableAdapter.Update(this.SoccerMatesDS.Leagues);
			this.SoccerMatesDS.AcceptChanges();

			// Reads back max(leagueId) from Leagues as the new league's id, relying on the new row
			// having the highest id.
			int leagueId = Convert.ToInt16(Database.LookUpValue("max(leagueId)", "Leagues", ""));

			// The new league is edited in a modal frmLeague, and the list is refreshed when the
			// dialog returns.
			frmLeague f = new frmLeague(leagueId);
			f.ShowDialog();
			f.Close();
			f.Dispose();
			f = null;
			this.ShowLeagues();			

		}

		private void btnDeleteLeague_Click(object sender, System.EventArgs e)
		{
			if (this.lsvLeagues.SelectedIndices.Count == 0) return;

			DialogResult ret = MessageBox.Show("Are you sure you want to delete this league?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (ret != DialogResult.Yes) return;

			// Reads the id of the first selected league from the hidden column.
			int index = this.lsvLeagues.SelectedIndices[0];
			int leagueId = int.Parse(this.lsvLeagues.Items[index].SubItems[0].Text);

			// Deletes the league row and then all its games by LeagueId, after which the dataset's
			// Leagues table and the list are reloaded.
			Database.ExecuteNonQuery("DELETE FROM Leagues WHERE LeagueId = " + leagueId.ToString());
			Database.ExecuteNonQuery("DELETE FROM Games WHERE LeagueId = " + leagueId.ToString());

            this.leaguesTableAdapter.Fill(this.SoccerMatesDS.Leagues);
			this.ShowLeagues();
		}

		private void btnOpenLeague_Click(object sender, System.EventArgs e)
		{
			if (this.lsvLeagues.SelectedIndices.Count == 0) return;

			int index = this.lsvLeagues.SelectedIndices[0];
			int leagueId = int.Parse(this.lsvLeagues.Items[index].SubItems[0].Text);

			// Opens the selected league modally and refreshes the list afterwards to pick up
			// changes made there.
			frmLeague f = new frmLeague(leagueId);
			f.ShowDialog();
			f.Close();
			f.Dispose();
			f = null;
			this.ShowLeagues();			
		}

		private void lsvLeagues_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void tabLeagues_Click(object sender, System.EventArgs e)
		{
		
		}

		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Database.CloseConnection();
		}

		private void lsvPlayers_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
		
		}

		private void tabStatistics_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			// Refreshes the inner stats tab that is shown: 0 is Table, 1 Titles, 2 Form and 3
			// Games. Settings, at index 4, has nothing to load.
			if (tabStatistics.SelectedIndex == 0) 
			{
				ShowStats();
			}
			else if (tabStatistics.SelectedIndex == 1) 
			{
				ShowTitles();
			}
			else if (tabStatistics.SelectedIndex == 2) 
			{
				ShowTrends();
			}
			else if (tabStatistics.SelectedIndex == 3) 
			{
				// On the Games tab this fills cboGamesPlayer, but only when the checklist is
				// empty; the games themselves appear once a player is picked.
				ShowAllPlayers();			
			}
		}

        /// <summary>
        /// Sends the checked names and the number in cboTrendDays to Business.CreateTrends and
        /// shows the returned text. Unlike the other views, it ignores the date-range choice.
        /// </summary>
        private void ShowTrends()
        {
            Cursor.Current = Cursors.WaitCursor;

            System.Collections.Generic.List<string> includedPlayers = new System.Collections.Generic.List<string>();

            foreach (ListViewItem item in this.lsvPlayers.Items)
            {
                if (item.Checked == true)
                {
                    includedPlayers.Add(item.Text);
                }
            }

            this.txtTrends.Text = Business.CreateTrends(includedPlayers, int.Parse(this.cboTrendDays.Text));

            Cursor.Current = Cursors.Default;
        }

		/// <summary>
		/// Builds the Titles text from the checked players and the same game-count and start-date
		/// settings that ShowStats uses.
		/// </summary>
		private void ShowTitles()
		{
			Cursor.Current = Cursors.WaitCursor;

			System.Collections.Generic.List<string> includedPlayers = new System.Collections.Generic.List<string>();

			foreach (ListViewItem item in this.lsvPlayers.Items)
			{
				if (item.Checked == true)
				{
					includedPlayers.Add(item.Text);
				}
			}

			this.txtTitles.Text = Business.CreateTitles(includedPlayers, this.GetSetting_LastGames(), this.GetSettings_StartDate());

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Builds the Settings checklist and the Games player box from Business.GetLeaguePlayers,
		/// one entry per row in the same order.
		/// </summary>
		private void ShowAllPlayers()
		{
			// An existing checklist, with the user's checks, is kept as it is.
			if (this.lsvPlayers.Items.Count > 0) return;

			this.lsvPlayers.Items.Clear();
            this.cboGamesPlayer.Items.Clear();

			foreach (DataRow row in Business.GetLeaguePlayers("").Rows)
			{
				// Each item carries the name as its text and the PlayerId as a second subitem; the
				// stats code reads only the text.
				string[] str = new string[2];
				str[0] = row["PlayerName"].ToString();
				str[1] = row["PlayerId"].ToString();

				ListViewItem item = new ListViewItem(str);
				// New items start checked, so by default every player is in the stats.
				item.Checked = true;

				this.lsvPlayers.Items.Add(item);
                this.cboGamesPlayer.Items.Add(row["PlayerName"].ToString());
			}
		}

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout f = new frmAbout();
			f.ShowDialog();
			f.Close();
			f.Dispose();
			f = null;

		}

		private void mnuInstructions_Click(object sender, System.EventArgs e)
		{
			frmInstructions f = new frmInstructions();
			f.ShowDialog();
			f.Close();
			f.Dispose();
			f = null;
		}

		private void linkLabel1_Click(object sender, System.EventArgs e)
		{
		
		}

       

        private void mnuCheck_Click(object sender, System.EventArgs e)
        {
            frmCheckVersion f = new frmCheckVersion();
            f.ShowDialog();
            f.Close();
            f.Dispose();
            f = null;
        }

        private void linkLabel1_Click_1(object sender, System.EventArgs e)
        {
            MessageBox.Show("G=Games Played\r\nP=Points\r\nPa=Points Avg\r\nW%=Win Percentage\r\nGF=Goals For\r\nGA=Goals Against\r\nGFa=Goals For Avg\r\nGAa=Gaols Against Avg\r\nGD=Goal Difference\r\n", "Legend");
        }

        private void tabPage4_Click(object sender, EventArgs e)
        {

        }

       /// <summary>
       /// Builds the label for one game of the player chosen in cboGamesPlayer and updates the four
       /// streak counters passed by ref. A draw extends the unbeaten and winless runs and ends the
       /// win and loss runs. A win extends wins and unbeaten and ends the other two, and a loss
       /// does the reverse. A row that is not a draw and names the player neither as winner nor
       /// loser changes nothing.
       /// </summary>
       System.Windows.Forms.Label GetGameLabel(DataRow row, ref int winsInARow, ref int losesInARow, ref int unbeatenInARow, ref int noWinInARow)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();

            // Text is winner-loser, each name passed through Globals.LimitText with 9, then the
            // score and the game date as dd/MM/yyyy.
            label.Text = Globals.LimitText(row["Winner"].ToString(), 9) + "-" + Globals.LimitText(row["Loser"].ToString(), 9) + "   " + row["Score"].ToString() + "   " + Convert.ToDateTime(row["GameDate"]).ToString("dd/MM/yyyy");

            if (System.Convert.ToBoolean(row["IsDraw"]))
            {
                label.ForeColor = Color.Black;
                unbeatenInARow++;
                noWinInARow++;
                winsInARow = 0;
                losesInARow = 0;
            }
            else if (row["Winner"].ToString() == this.cboGamesPlayer.Text)
            {
                label.ForeColor = Color.Blue;
                winsInARow++;
                unbeatenInARow++;
                losesInARow = 0;
                noWinInARow = 0;
            }
            else if (row["Loser"].ToString() == this.cboGamesPlayer.Text)
            {
                label.ForeColor = Color.Red;
                winsInARow = 0;
                unbeatenInARow = 0;
                noWinInARow++;
                losesInARow++;
            }

            return label;
        }

        /// <summary>
        /// Lists every game of the chosen player on the Games tab, newest first, one label per
        /// game. A message line is inserted where a notable run ends.
        /// </summary>
        private void cboGamesPlayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string player = this.cboGamesPlayer.Text;

            // Uses the same values the All Time setting produces and no player list. The rows are
            // then sorted by GameDate, newest first, and filtered by player below.
            DataTable data = Business.GetGames("", null, -1, DateTime.MinValue);
            DataRow[] rows = data.Select("", "GameDate DESC");

            //hide all game labels
            foreach (Control control in new System.Collections.ArrayList(this.tabPage5.Controls))
            {
                // The loop walks a copy of Controls because Dispose takes a control out of its
                // parent, which would otherwise change the collection during enumeration.
                if (control is System.Windows.Forms.Label)
                {
                    System.Windows.Forms.Label label = (System.Windows.Forms.Label)control;
                    // Every label except the fixed "Select Player :" caption is blanked and
                    // hidden, and labels added by earlier runs are disposed, leaving the lblGame
                    // template.
                    if (label.Text != "Select Player :")
                    {
                        label.Text = "";
                        label.Visible = false;
                        if (label != this.lblGame)
                            label.Dispose();
                    }
                }
            }

            // index numbers the games shown, while gameIndex counts vertical slots, which also
            // include message lines.
            int index = 1;

            // Layout is suspended while labels are added and placed, and resumed once after the
            // loop.
            this.tabPage5.SuspendLayout();

            int gameIndex = 0;

            // Run lengths are counted back in time from the newest game, since rows are visited
            // newest first.
            int winsInARow = 0;
            int losesInARow = 0;
            int unbeatenInARow = 0;
            int noWinInARow = 0;

            foreach (DataRow row in rows)
            {
                if (row["Winner"].ToString() == player || row["Loser"].ToString() == player)
                {
                    string winsMessage = "";
                    string defeatsMessage = "";
                    string unbeatenMessage = "";
                    string noWinMessage = "";
                    string strMessage = "";

                    // Messages are built from the counts before this game and kept only if this
                    // game resets that count, so a run is announced where it ends. Example: the
                    // three newest games are wins, then a loss. On the loss winsInARow is 3, the
                    // loss sets it to 0, and "3 WINS IN A ROW!!! " appears above it. Wins and
                    // defeats need at least 3, unbeaten and winless runs at least 5.
                    if (winsInARow > 2)
                    {
                        winsMessage = winsInARow.ToString() + " WINS IN A ROW!!! ";
                    }
                    if (losesInARow > 2)
                    {
                        defeatsMessage = losesInARow.ToString() + " DEFEATS IN A ROW... ";
                    }
                    if (unbeatenInARow > 4)
                    {
                        unbeatenMessage = "UNBEATEN FOR " + unbeatenInARow.ToString() + " GAMES! ";
                    }
                    if (noWinInARow > 4)
                    {
                        noWinMessage = "NO WIN IN " + noWinInARow.ToString() + " GAMES... ";
                    }

                    // This call updates the counters for the current game, so the checks below see
                    // the counts after it.
                    System.Windows.Forms.Label label = GetGameLabel(row, ref winsInARow, ref losesInARow, ref unbeatenInARow, ref noWinInARow);

                    if (winsInARow == 0 && winsMessage != "")
                    {
                        strMessage = strMessage + winsMessage;
                    }
                    if (losesInARow == 0 && defeatsMessage != "")
                    {
                        strMessage = strMessage + defeatsMessage;
                    }
                    if (unbeatenInARow == 0 && unbeatenMessage != "")
                    {
                        strMessage = strMessage + unbeatenMessage;
                    }
                    if (noWinInARow == 0 && noWinMessage != "")
                    {
                        strMessage = strMessage + noWinMessage;
                    }

                    int labelLeft = this.lblGame.Left;
                    // Slots are stacked one label height apart below the template, plus one pixel.
                    // With the template at top 37 and height 20, the first slot is at 38 and the
                    // next at 58.
                    int labelTop = this.lblGame.Top + (gameIndex * this.lblGame.Height) + 1;

                    // A message takes a slot of its own above the game, pushing this game's label
                    // down one slot.
                    if (strMessage != "")
                    {
                        System.Windows.Forms.Label msgLabel = new System.Windows.Forms.Label();
                        msgLabel.Text = "--" + strMessage;
                        msgLabel.Left = this.lblGame.Left;
                        msgLabel.Top = labelTop;
                        msgLabel.Width = this.lblGame.Width;
                        msgLabel.Height = this.lblGame.Height;
                        msgLabel.Font = this.lblGame.Font;
                        msgLabel.ForeColor = Color.Black;
                        msgLabel.Visible = true;
                        msgLabel.BringToFront();
                        this.tabPage5.Controls.Add(msgLabel);

                        gameIndex++;
                        labelTop = this.lblGame.Top + (gameIndex * this.lblGame.Height) + 1;
                    }

                    label.Font = this.lblGame.Font;
                    this.tabPage5.Controls.Add(label);

                    label.Left = labelLeft;
                    label.Top = labelTop;
                    label.Width = this.lblGame.Width;
                    label.Height = this.lblGame.Height;
                    // Prefixes the game's position in the list, such as "1." for the newest game.
                    label.Text = index.ToString() + "." + label.Text;
                    label.Visible = true;
                    label.BringToFront();

                    gameIndex++;
                    index++;
                }
            }

            this.tabPage5.ResumeLayout();

            Cursor.Current = Cursors.Default;
        }
    }
}
