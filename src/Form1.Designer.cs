namespace GH360
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button UpdateDTB;
        private System.Windows.Forms.TextBox Artist;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Songname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView songListView;
        private System.Windows.Forms.ColumnHeader Song;
        private System.Windows.Forms.Button SelectArk;
        private System.Windows.Forms.TextBox arkPath;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem instructionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button SelectHDR;
        private System.Windows.Forms.TextBox hdrPath;
        private System.Windows.Forms.OpenFileDialog openArkFile;
        private System.Windows.Forms.OpenFileDialog openMoggFile;
        private System.Windows.Forms.OpenFileDialog openMidFile;
        private System.Windows.Forms.OpenFileDialog openHdrFile;
        private System.Windows.Forms.TextBox LoggBox;
        private System.Windows.Forms.Button InjectSongsDTB;
        private System.Windows.Forms.Button PrepareFiles;
        private System.Windows.Forms.GroupBox Initialization;
        private System.Windows.Forms.Label CharactersLeft;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button replaceMid;
        private System.Windows.Forms.Button replaceMogg;
        private System.Windows.Forms.TextBox moggTextBox;
        private System.Windows.Forms.TextBox midTextBox;
        private System.Windows.Forms.Button startVerifyButton;
        private System.Windows.Forms.Button injectFilesIntoSong;
        private System.Windows.Forms.Button suggestSong;
        private System.Windows.Forms.RadioButton CoopOggRadio;
        private System.Windows.Forms.RadioButton NormalOggRadio;
        private System.Windows.Forms.PictureBox channelBox;
        private System.Windows.Forms.PictureBox moggBox;
        private System.Windows.Forms.PictureBox midBox;
        private System.Windows.Forms.GroupBox songDetailsGroupBox;
        private System.Windows.Forms.Label channelLabel2;
        private System.Windows.Forms.Label moggSizeLabel2;
        private System.Windows.Forms.Label midSizelabel2;
        private System.Windows.Forms.Label ChannelLabel;
        private System.Windows.Forms.Label moggSizeLabel1;
        private System.Windows.Forms.Label midSizelabel1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editLocaledtbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editDifficultiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMiscellaneousToolStripMenuItem;
        private System.Windows.Forms.Button lockSongButton;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Drawing.Printing.PrintDocument printDocument;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Tier 1", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Tier 2", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Tier 3", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Tier 4", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("Tier 5", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("Tier 6", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup7 = new System.Windows.Forms.ListViewGroup("Tier 7", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup8 = new System.Windows.Forms.ListViewGroup("Tier 8", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup9 = new System.Windows.Forms.ListViewGroup("Bonus Songs", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CoopOggRadio = new System.Windows.Forms.RadioButton();
            this.NormalOggRadio = new System.Windows.Forms.RadioButton();
            this.moggTextBox = new System.Windows.Forms.TextBox();
            this.midTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CharactersLeft = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Artist = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Songname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.songListView = new System.Windows.Forms.ListView();
            this.Song = new System.Windows.Forms.ColumnHeader();
            this.arkPath = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editLocaledtbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editDifficultiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMiscellaneousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hdrPath = new System.Windows.Forms.TextBox();
            this.openArkFile = new System.Windows.Forms.OpenFileDialog();
            this.openMoggFile = new System.Windows.Forms.OpenFileDialog();
            this.openMidFile = new System.Windows.Forms.OpenFileDialog();
            this.openHdrFile = new System.Windows.Forms.OpenFileDialog();
            this.LoggBox = new System.Windows.Forms.TextBox();
            this.Initialization = new System.Windows.Forms.GroupBox();
            this.songDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.channelLabel2 = new System.Windows.Forms.Label();
            this.moggSizeLabel2 = new System.Windows.Forms.Label();
            this.midSizelabel2 = new System.Windows.Forms.Label();
            this.ChannelLabel = new System.Windows.Forms.Label();
            this.moggSizeLabel1 = new System.Windows.Forms.Label();
            this.midSizelabel1 = new System.Windows.Forms.Label();
            this.PrepareFiles = new System.Windows.Forms.Button();
            this.SelectHDR = new System.Windows.Forms.Button();
            this.SelectArk = new System.Windows.Forms.Button();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instructionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startVerifyButton = new System.Windows.Forms.Button();
            this.injectFilesIntoSong = new System.Windows.Forms.Button();
            this.suggestSong = new System.Windows.Forms.Button();
            this.channelBox = new System.Windows.Forms.PictureBox();
            this.moggBox = new System.Windows.Forms.PictureBox();
            this.midBox = new System.Windows.Forms.PictureBox();
            this.replaceMid = new System.Windows.Forms.Button();
            this.replaceMogg = new System.Windows.Forms.Button();
            this.lockSongButton = new System.Windows.Forms.Button();
            this.InjectSongsDTB = new System.Windows.Forms.Button();
            this.UpdateDTB = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.Initialization.SuspendLayout();
            this.songDetailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moggBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.midBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.startVerifyButton);
            this.groupBox2.Controls.Add(this.injectFilesIntoSong);
            this.groupBox2.Controls.Add(this.suggestSong);
            this.groupBox2.Controls.Add(this.CoopOggRadio);
            this.groupBox2.Controls.Add(this.NormalOggRadio);
            this.groupBox2.Controls.Add(this.channelBox);
            this.groupBox2.Controls.Add(this.moggBox);
            this.groupBox2.Controls.Add(this.midBox);
            this.groupBox2.Controls.Add(this.moggTextBox);
            this.groupBox2.Controls.Add(this.midTextBox);
            this.groupBox2.Controls.Add(this.replaceMid);
            this.groupBox2.Controls.Add(this.replaceMogg);
            this.groupBox2.Location = new System.Drawing.Point(6, 402);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(567, 104);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Change song files";
            // 
            // CoopOggRadio
            // 
            this.CoopOggRadio.AutoSize = true;
            this.CoopOggRadio.Enabled = false;
            this.CoopOggRadio.Location = new System.Drawing.Point(435, 45);
            this.CoopOggRadio.Name = "CoopOggRadio";
            this.CoopOggRadio.Size = new System.Drawing.Size(119, 17);
            this.CoopOggRadio.TabIndex = 16;
            this.CoopOggRadio.Text = "Replace &co-op .ogg";
            this.CoopOggRadio.UseVisualStyleBackColor = true;
            this.CoopOggRadio.CheckedChanged += new System.EventHandler(this.CoopOggRadio_CheckedChanged);
            // 
            // NormalOggRadio
            // 
            this.NormalOggRadio.AutoSize = true;
            this.NormalOggRadio.Checked = true;
            this.NormalOggRadio.Enabled = false;
            this.NormalOggRadio.Location = new System.Drawing.Point(435, 22);
            this.NormalOggRadio.Name = "NormalOggRadio";
            this.NormalOggRadio.Size = new System.Drawing.Size(123, 17);
            this.NormalOggRadio.TabIndex = 15;
            this.NormalOggRadio.TabStop = true;
            this.NormalOggRadio.Text = "Replace &normal .ogg";
            this.NormalOggRadio.UseVisualStyleBackColor = true;
            this.NormalOggRadio.CheckedChanged += new System.EventHandler(this.NormalOggRadio_CheckedChanged);
            // 
            // moggTextBox
            // 
            this.moggTextBox.Location = new System.Drawing.Point(107, 47);
            this.moggTextBox.Name = "moggTextBox";
            this.moggTextBox.ReadOnly = true;
            this.moggTextBox.Size = new System.Drawing.Size(210, 20);
            this.moggTextBox.TabIndex = 14;
            this.moggTextBox.TabStop = false;
            // 
            // midTextBox
            // 
            this.midTextBox.Location = new System.Drawing.Point(107, 21);
            this.midTextBox.Name = "midTextBox";
            this.midTextBox.ReadOnly = true;
            this.midTextBox.Size = new System.Drawing.Size(210, 20);
            this.midTextBox.TabIndex = 13;
            this.midTextBox.TabStop = false;
            this.midTextBox.TextChanged += new System.EventHandler(this.midTextBox_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lockSongButton);
            this.groupBox1.Controls.Add(this.CharactersLeft);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.InjectSongsDTB);
            this.groupBox1.Controls.Add(this.UpdateDTB);
            this.groupBox1.Controls.Add(this.Artist);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.Songname);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(354, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 206);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Change song properties";
            // 
            // CharactersLeft
            // 
            this.CharactersLeft.AutoSize = true;
            this.CharactersLeft.Location = new System.Drawing.Point(166, 77);
            this.CharactersLeft.Name = "CharactersLeft";
            this.CharactersLeft.Size = new System.Drawing.Size(25, 13);
            this.CharactersLeft.TabIndex = 15;
            this.CharactersLeft.Text = "0    ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(157, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Available characters remaining :";
            // 
            // Artist
            // 
            this.Artist.Location = new System.Drawing.Point(76, 19);
            this.Artist.MaxLength = 250;
            this.Artist.Name = "Artist";
            this.Artist.Size = new System.Drawing.Size(134, 20);
            this.Artist.TabIndex = 6;
            this.Artist.Enter += new System.EventHandler(this.Artist_Enter);
            this.Artist.TextChanged += new System.EventHandler(this.Artist_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Songname :";
            // 
            // Songname
            // 
            this.Songname.Location = new System.Drawing.Point(76, 47);
            this.Songname.MaxLength = 250;
            this.Songname.Name = "Songname";
            this.Songname.Size = new System.Drawing.Size(134, 20);
            this.Songname.TabIndex = 7;
            this.Songname.Enter += new System.EventHandler(this.Songname_Enter);
            this.Songname.TextChanged += new System.EventHandler(this.Songname_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Artist :";
            // 
            // songListView
            // 
            this.songListView.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.songListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Song});
            this.songListView.FullRowSelect = true;
            listViewGroup1.Header = "Tier 1";
            listViewGroup1.Name = "group1";
            listViewGroup2.Header = "Tier 2";
            listViewGroup2.Name = "group2";
            listViewGroup3.Header = "Tier 3";
            listViewGroup3.Name = "group3";
            listViewGroup4.Header = "Tier 4";
            listViewGroup4.Name = "group4";
            listViewGroup5.Header = "Tier 5";
            listViewGroup5.Name = "group5";
            listViewGroup6.Header = "Tier 6";
            listViewGroup6.Name = "group6";
            listViewGroup7.Header = "Tier 7";
            listViewGroup7.Name = "group7";
            listViewGroup8.Header = "Tier 8";
            listViewGroup8.Name = "group8";
            listViewGroup9.Header = "Bonus Songs";
            listViewGroup9.Name = "group9";
            this.songListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5,
            listViewGroup6,
            listViewGroup7,
            listViewGroup8,
            listViewGroup9});
            this.songListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.songListView.HideSelection = false;
            this.songListView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.songListView.LabelWrap = false;
            this.songListView.Location = new System.Drawing.Point(6, 115);
            this.songListView.MultiSelect = false;
            this.songListView.Name = "songListView";
            this.songListView.Size = new System.Drawing.Size(340, 286);
            this.songListView.TabIndex = 4;
            this.songListView.UseCompatibleStateImageBehavior = false;
            this.songListView.View = System.Windows.Forms.View.Details;
            this.songListView.SelectedIndexChanged += new System.EventHandler(this.songListView_SelectedIndexChanged);
            this.songListView.FontChanged += new System.EventHandler(this.songListView_FontChanged);
            // 
            // Song
            // 
            this.Song.Text = "Artist - Songname";
            this.Song.Width = 318;
            // 
            // arkPath
            // 
            this.arkPath.Location = new System.Drawing.Point(117, 19);
            this.arkPath.Name = "arkPath";
            this.arkPath.ReadOnly = true;
            this.arkPath.Size = new System.Drawing.Size(319, 20);
            this.arkPath.TabIndex = 21;
            this.arkPath.TabStop = false;
            this.arkPath.TextChanged += new System.EventHandler(this.arkPath_TextChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuItem,
            this.toolsToolStripMenuItem,
            this.HelpMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(579, 24);
            this.menuStrip1.TabIndex = 22;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // FileMenuItem
            // 
            this.FileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.FileMenuItem.Name = "FileMenuItem";
            this.FileMenuItem.Size = new System.Drawing.Size(35, 20);
            this.FileMenuItem.Text = "File";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editLocaledtbToolStripMenuItem,
            this.editDifficultiesToolStripMenuItem,
            this.editMiscellaneousToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // editLocaledtbToolStripMenuItem
            // 
            this.editLocaledtbToolStripMenuItem.Name = "editLocaledtbToolStripMenuItem";
            this.editLocaledtbToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.editLocaledtbToolStripMenuItem.Text = "Edit Tiernames ...";
            this.editLocaledtbToolStripMenuItem.Click += new System.EventHandler(this.editLocaledtbToolStripMenuItem_Click);
            // 
            // editDifficultiesToolStripMenuItem
            // 
            this.editDifficultiesToolStripMenuItem.Name = "editDifficultiesToolStripMenuItem";
            this.editDifficultiesToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.editDifficultiesToolStripMenuItem.Text = "Edit Difficulties ...";
            this.editDifficultiesToolStripMenuItem.Click += new System.EventHandler(this.editDifficultiesToolStripMenuItem_Click);
            // 
            // editMiscellaneousToolStripMenuItem
            // 
            this.editMiscellaneousToolStripMenuItem.Name = "editMiscellaneousToolStripMenuItem";
            this.editMiscellaneousToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.editMiscellaneousToolStripMenuItem.Text = "Edit Miscellaneous ...";
            this.editMiscellaneousToolStripMenuItem.Click += new System.EventHandler(this.editMiscellaneousToolStripMenuItem_Click);
            // 
            // HelpMenuItem
            // 
            this.HelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.instructionsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.HelpMenuItem.Name = "HelpMenuItem";
            this.HelpMenuItem.Size = new System.Drawing.Size(40, 20);
            this.HelpMenuItem.Text = "Help";
            // 
            // hdrPath
            // 
            this.hdrPath.Location = new System.Drawing.Point(117, 48);
            this.hdrPath.Name = "hdrPath";
            this.hdrPath.ReadOnly = true;
            this.hdrPath.Size = new System.Drawing.Size(319, 20);
            this.hdrPath.TabIndex = 26;
            this.hdrPath.TabStop = false;
            this.hdrPath.TextChanged += new System.EventHandler(this.hdrPath_TextChanged);
            // 
            // openArkFile
            // 
            this.openArkFile.Filter = "GH2 .ark files (*.ark)|*.ark";
            this.openArkFile.Title = "Select the .ark file you want to modify";
            // 
            // openMoggFile
            // 
            this.openMoggFile.Filter = "GH2 .ogg files (*.ogg)|*.ogg";
            this.openMoggFile.Title = "Select the .ogg file you want to modify";
            // 
            // openMidFile
            // 
            this.openMidFile.Filter = "GH2 .mid files (*.mid)|*.mid";
            this.openMidFile.Title = "Select the .mid file you want to modify";
            // 
            // openHdrFile
            // 
            this.openHdrFile.Filter = "GH2 .hdr files (*.hdr)|*.hdr";
            this.openHdrFile.Title = "Select the .hdr file you want to modify";
            // 
            // LoggBox
            // 
            this.LoggBox.Location = new System.Drawing.Point(6, 512);
            this.LoggBox.Multiline = true;
            this.LoggBox.Name = "LoggBox";
            this.LoggBox.ReadOnly = true;
            this.LoggBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LoggBox.Size = new System.Drawing.Size(567, 62);
            this.LoggBox.TabIndex = 24;
            this.LoggBox.TabStop = false;
            // 
            // Initialization
            // 
            this.Initialization.Controls.Add(this.arkPath);
            this.Initialization.Controls.Add(this.PrepareFiles);
            this.Initialization.Controls.Add(this.SelectHDR);
            this.Initialization.Controls.Add(this.hdrPath);
            this.Initialization.Controls.Add(this.SelectArk);
            this.Initialization.Location = new System.Drawing.Point(6, 27);
            this.Initialization.Name = "Initialization";
            this.Initialization.Size = new System.Drawing.Size(567, 82);
            this.Initialization.TabIndex = 28;
            this.Initialization.TabStop = false;
            this.Initialization.Text = "Initialization";
            // 
            // songDetailsGroupBox
            // 
            this.songDetailsGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.songDetailsGroupBox.Controls.Add(this.channelLabel2);
            this.songDetailsGroupBox.Controls.Add(this.moggSizeLabel2);
            this.songDetailsGroupBox.Controls.Add(this.midSizelabel2);
            this.songDetailsGroupBox.Controls.Add(this.ChannelLabel);
            this.songDetailsGroupBox.Controls.Add(this.moggSizeLabel1);
            this.songDetailsGroupBox.Controls.Add(this.midSizelabel1);
            this.songDetailsGroupBox.Location = new System.Drawing.Point(353, 317);
            this.songDetailsGroupBox.Name = "songDetailsGroupBox";
            this.songDetailsGroupBox.Padding = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.songDetailsGroupBox.Size = new System.Drawing.Size(220, 84);
            this.songDetailsGroupBox.TabIndex = 29;
            this.songDetailsGroupBox.TabStop = false;
            this.songDetailsGroupBox.Text = "Original song details";
            // 
            // channelLabel2
            // 
            this.channelLabel2.AutoSize = true;
            this.channelLabel2.Location = new System.Drawing.Point(63, 16);
            this.channelLabel2.Name = "channelLabel2";
            this.channelLabel2.Size = new System.Drawing.Size(13, 13);
            this.channelLabel2.TabIndex = 33;
            this.channelLabel2.Text = "0";
            // 
            // moggSizeLabel2
            // 
            this.moggSizeLabel2.AutoSize = true;
            this.moggSizeLabel2.Location = new System.Drawing.Point(109, 58);
            this.moggSizeLabel2.Name = "moggSizeLabel2";
            this.moggSizeLabel2.Size = new System.Drawing.Size(13, 13);
            this.moggSizeLabel2.TabIndex = 32;
            this.moggSizeLabel2.Text = "0";
            // 
            // midSizelabel2
            // 
            this.midSizelabel2.AutoSize = true;
            this.midSizelabel2.Location = new System.Drawing.Point(99, 37);
            this.midSizelabel2.Name = "midSizelabel2";
            this.midSizelabel2.Size = new System.Drawing.Size(13, 13);
            this.midSizelabel2.TabIndex = 31;
            this.midSizelabel2.Text = "0";
            // 
            // ChannelLabel
            // 
            this.ChannelLabel.AutoSize = true;
            this.ChannelLabel.Location = new System.Drawing.Point(6, 16);
            this.ChannelLabel.Name = "ChannelLabel";
            this.ChannelLabel.Size = new System.Drawing.Size(57, 13);
            this.ChannelLabel.TabIndex = 30;
            this.ChannelLabel.Text = "Channels :";
            // 
            // moggSizeLabel1
            // 
            this.moggSizeLabel1.AutoSize = true;
            this.moggSizeLabel1.Location = new System.Drawing.Point(6, 58);
            this.moggSizeLabel1.Name = "moggSizeLabel1";
            this.moggSizeLabel1.Size = new System.Drawing.Size(97, 13);
            this.moggSizeLabel1.TabIndex = 28;
            this.moggSizeLabel1.Text = ".mogg size (bytes) :";
            // 
            // midSizelabel1
            // 
            this.midSizelabel1.AutoSize = true;
            this.midSizelabel1.Location = new System.Drawing.Point(6, 37);
            this.midSizelabel1.Name = "midSizelabel1";
            this.midSizelabel1.Size = new System.Drawing.Size(87, 13);
            this.midSizelabel1.TabIndex = 26;
            this.midSizelabel1.Text = ".mid size (bytes) :";
            // 
            // PrepareFiles
            // 
            this.PrepareFiles.Enabled = false;
            this.PrepareFiles.Image = global::GH360.Properties.Resources.cog;
            this.PrepareFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PrepareFiles.Location = new System.Drawing.Point(443, 46);
            this.PrepareFiles.Name = "PrepareFiles";
            this.PrepareFiles.Size = new System.Drawing.Size(116, 23);
            this.PrepareFiles.TabIndex = 3;
            this.PrepareFiles.Text = "    &Prepare files";
            this.PrepareFiles.UseVisualStyleBackColor = true;
            this.PrepareFiles.Click += new System.EventHandler(this.PrepareFiles_Click);
            // 
            // SelectHDR
            // 
            this.SelectHDR.Image = global::GH360.Properties.Resources.folder_page;
            this.SelectHDR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectHDR.Location = new System.Drawing.Point(6, 46);
            this.SelectHDR.Name = "SelectHDR";
            this.SelectHDR.Size = new System.Drawing.Size(105, 23);
            this.SelectHDR.TabIndex = 2;
            this.SelectHDR.Text = "   Select .&hdr file";
            this.SelectHDR.UseVisualStyleBackColor = true;
            this.SelectHDR.Click += new System.EventHandler(this.SelectHDR_Click);
            // 
            // SelectArk
            // 
            this.SelectArk.Image = global::GH360.Properties.Resources.folder_page;
            this.SelectArk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectArk.Location = new System.Drawing.Point(6, 17);
            this.SelectArk.Name = "SelectArk";
            this.SelectArk.Size = new System.Drawing.Size(105, 23);
            this.SelectArk.TabIndex = 1;
            this.SelectArk.Text = "   Select .&ark file";
            this.SelectArk.UseVisualStyleBackColor = true;
            this.SelectArk.Click += new System.EventHandler(this.SelectArk_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = global::GH360.Properties.Resources.action_print;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::GH360.Properties.Resources.door_in;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = global::GH360.Properties.Resources.wrench;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.settingsToolStripMenuItem.Text = "Settings ...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // instructionsToolStripMenuItem
            // 
            this.instructionsToolStripMenuItem.Image = global::GH360.Properties.Resources.help;
            this.instructionsToolStripMenuItem.Name = "instructionsToolStripMenuItem";
            this.instructionsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.instructionsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.instructionsToolStripMenuItem.Text = "Help";
            this.instructionsToolStripMenuItem.Click += new System.EventHandler(this.instructionsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::GH360.Properties.Resources.information;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.aboutToolStripMenuItem.Text = "About GH360";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // startVerifyButton
            // 
            this.startVerifyButton.Enabled = false;
            this.startVerifyButton.Image = global::GH360.Properties.Resources.accept;
            this.startVerifyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.startVerifyButton.Location = new System.Drawing.Point(6, 74);
            this.startVerifyButton.Name = "startVerifyButton";
            this.startVerifyButton.Size = new System.Drawing.Size(152, 23);
            this.startVerifyButton.TabIndex = 13;
            this.startVerifyButton.Text = "     &Verify .mid + .ogg files";
            this.startVerifyButton.UseVisualStyleBackColor = true;
            this.startVerifyButton.Click += new System.EventHandler(this.startVerifyButton_Click);
            // 
            // injectFilesIntoSong
            // 
            this.injectFilesIntoSong.Enabled = false;
            this.injectFilesIntoSong.Image = global::GH360.Properties.Resources.lightning;
            this.injectFilesIntoSong.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.injectFilesIntoSong.Location = new System.Drawing.Point(167, 74);
            this.injectFilesIntoSong.Name = "injectFilesIntoSong";
            this.injectFilesIntoSong.Size = new System.Drawing.Size(150, 23);
            this.injectFilesIntoSong.TabIndex = 14;
            this.injectFilesIntoSong.Text = "    &Inject .mid + .ogg";
            this.injectFilesIntoSong.UseVisualStyleBackColor = true;
            this.injectFilesIntoSong.Click += new System.EventHandler(this.injectFilesIntoSong_Click);
            // 
            // suggestSong
            // 
            this.suggestSong.Enabled = false;
            this.suggestSong.Image = global::GH360.Properties.Resources.lightbulb;
            this.suggestSong.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.suggestSong.Location = new System.Drawing.Point(407, 74);
            this.suggestSong.Name = "suggestSong";
            this.suggestSong.Size = new System.Drawing.Size(151, 23);
            this.suggestSong.TabIndex = 17;
            this.suggestSong.Text = "    Sugges&t song to replace";
            this.suggestSong.UseVisualStyleBackColor = true;
            this.suggestSong.MouseLeave += new System.EventHandler(this.suggestSong_MouseLeave);
            this.suggestSong.Click += new System.EventHandler(this.suggestSong_Click);
            // 
            // channelBox
            // 
            this.channelBox.Location = new System.Drawing.Point(348, 49);
            this.channelBox.Name = "channelBox";
            this.channelBox.Size = new System.Drawing.Size(17, 15);
            this.channelBox.TabIndex = 22;
            this.channelBox.TabStop = false;
            // 
            // moggBox
            // 
            this.moggBox.Location = new System.Drawing.Point(323, 49);
            this.moggBox.Name = "moggBox";
            this.moggBox.Size = new System.Drawing.Size(17, 15);
            this.moggBox.TabIndex = 21;
            this.moggBox.TabStop = false;
            // 
            // midBox
            // 
            this.midBox.InitialImage = null;
            this.midBox.Location = new System.Drawing.Point(323, 23);
            this.midBox.Name = "midBox";
            this.midBox.Size = new System.Drawing.Size(17, 16);
            this.midBox.TabIndex = 20;
            this.midBox.TabStop = false;
            // 
            // replaceMid
            // 
            this.replaceMid.Image = global::GH360.Properties.Resources.folder_page;
            this.replaceMid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.replaceMid.Location = new System.Drawing.Point(6, 19);
            this.replaceMid.Name = "replaceMid";
            this.replaceMid.Size = new System.Drawing.Size(95, 23);
            this.replaceMid.TabIndex = 11;
            this.replaceMid.Text = "     Select .&mid";
            this.replaceMid.UseVisualStyleBackColor = true;
            this.replaceMid.Click += new System.EventHandler(this.replaceMid_Click);
            // 
            // replaceMogg
            // 
            this.replaceMogg.Image = global::GH360.Properties.Resources.folder_page;
            this.replaceMogg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.replaceMogg.Location = new System.Drawing.Point(6, 45);
            this.replaceMogg.Name = "replaceMogg";
            this.replaceMogg.Size = new System.Drawing.Size(95, 23);
            this.replaceMogg.TabIndex = 12;
            this.replaceMogg.Text = "     Select .&ogg";
            this.replaceMogg.UseVisualStyleBackColor = true;
            this.replaceMogg.Click += new System.EventHandler(this.replaceMogg_Click);
            // 
            // lockSongButton
            // 
            this.lockSongButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lockSongButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lockSongButton.Image = global::GH360.Properties.Resources.lock_closed;
            this.lockSongButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lockSongButton.Location = new System.Drawing.Point(39, 173);
            this.lockSongButton.Name = "lockSongButton";
            this.lockSongButton.Size = new System.Drawing.Size(141, 23);
            this.lockSongButton.TabIndex = 30;
            this.lockSongButton.Text = "Loc&k song !";
            this.lockSongButton.UseVisualStyleBackColor = true;
            this.lockSongButton.Click += new System.EventHandler(this.lockSongButton_Click);
            // 
            // InjectSongsDTB
            // 
            this.InjectSongsDTB.BackColor = System.Drawing.SystemColors.Control;
            this.InjectSongsDTB.Enabled = false;
            this.InjectSongsDTB.Image = global::GH360.Properties.Resources.action_save;
            this.InjectSongsDTB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.InjectSongsDTB.Location = new System.Drawing.Point(39, 134);
            this.InjectSongsDTB.Name = "InjectSongsDTB";
            this.InjectSongsDTB.Size = new System.Drawing.Size(141, 24);
            this.InjectSongsDTB.TabIndex = 9;
            this.InjectSongsDTB.Text = "     Inject songlist into .ar&k";
            this.InjectSongsDTB.UseVisualStyleBackColor = true;
            this.InjectSongsDTB.Click += new System.EventHandler(this.InjectSongsDTB_Click);
            // 
            // UpdateDTB
            // 
            this.UpdateDTB.Enabled = false;
            this.UpdateDTB.Image = global::GH360.Properties.Resources.table_refresh;
            this.UpdateDTB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpdateDTB.Location = new System.Drawing.Point(39, 104);
            this.UpdateDTB.Name = "UpdateDTB";
            this.UpdateDTB.Size = new System.Drawing.Size(141, 24);
            this.UpdateDTB.TabIndex = 8;
            this.UpdateDTB.Text = "&Update songlist";
            this.UpdateDTB.UseVisualStyleBackColor = true;
            this.UpdateDTB.Click += new System.EventHandler(this.UpdateDTB_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 579);
            this.Controls.Add(this.songDetailsGroupBox);
            this.Controls.Add(this.Initialization);
            this.Controls.Add(this.LoggBox);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.songListView);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GH360 v2.1 - Lorralio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.Initialization.ResumeLayout(false);
            this.Initialization.PerformLayout();
            this.songDetailsGroupBox.ResumeLayout(false);
            this.songDetailsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moggBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.midBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
