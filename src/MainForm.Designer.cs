namespace fmGrabber
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chooseLibraryLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleCompareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regExpSpecialcharsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jaroWinklerAlgorithmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToDestinationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uglyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jaroMinimalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jaroMinimalRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsJaro50 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsJaro60 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsJaro70 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsJaro80 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsJaro90 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsJaro95 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearLibraryCollectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeJoinedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importedFavsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileListDialog = new System.Windows.Forms.OpenFileDialog();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.libraryLocationFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.listGridView = new System.Windows.Forms.DataGridView();
            this.songCopyDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.songFindedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.songAuthorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.songTitleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.songMatchDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.songLocationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.copyDestinationFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.grabberItemListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grabberItemListBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.chooseLibraryLocationToolStripMenuItem,
            this.processToolStripMenuItem,
            this.copyToDestinationToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.uglyReportToolStripMenuItem,
            this.jaroMinimalToolStripMenuItem,
            this.clearLibraryCollectionToolStripMenuItem,
            this.removeJoinedToolStripMenuItem,
            this.importedFavsToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(994, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "Main menu";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.importToolStripMenuItem.Text = "Import favs!";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // chooseLibraryLocationToolStripMenuItem
            // 
            this.chooseLibraryLocationToolStripMenuItem.Name = "chooseLibraryLocationToolStripMenuItem";
            this.chooseLibraryLocationToolStripMenuItem.Size = new System.Drawing.Size(132, 20);
            this.chooseLibraryLocationToolStripMenuItem.Text = "Add (choose) storage";
            this.chooseLibraryLocationToolStripMenuItem.Click += new System.EventHandler(this.chooseLibraryLocationToolStripMenuItem_Click);
            // 
            // processToolStripMenuItem
            // 
            this.processToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simpleCompareToolStripMenuItem,
            this.regExpSpecialcharsToolStripMenuItem,
            this.jaroWinklerAlgorithmToolStripMenuItem});
            this.processToolStripMenuItem.Enabled = false;
            this.processToolStripMenuItem.Name = "processToolStripMenuItem";
            this.processToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.processToolStripMenuItem.Text = "Match IT";
            // 
            // simpleCompareToolStripMenuItem
            // 
            this.simpleCompareToolStripMenuItem.Name = "simpleCompareToolStripMenuItem";
            this.simpleCompareToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.simpleCompareToolStripMenuItem.Text = "(fast/less accure) Simple Compare";
            this.simpleCompareToolStripMenuItem.Click += new System.EventHandler(this.simpleCompareToolStripMenuItem_Click);
            // 
            // regExpSpecialcharsToolStripMenuItem
            // 
            this.regExpSpecialcharsToolStripMenuItem.Name = "regExpSpecialcharsToolStripMenuItem";
            this.regExpSpecialcharsToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.regExpSpecialcharsToolStripMenuItem.Text = "(slow/better) RegExp Specialchars";
            this.regExpSpecialcharsToolStripMenuItem.Click += new System.EventHandler(this.regExpSpecialcharsToolStripMenuItem_Click);
            // 
            // jaroWinklerAlgorithmToolStripMenuItem
            // 
            this.jaroWinklerAlgorithmToolStripMenuItem.Name = "jaroWinklerAlgorithmToolStripMenuItem";
            this.jaroWinklerAlgorithmToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            this.jaroWinklerAlgorithmToolStripMenuItem.Text = "(slow/best matches) JaroWinkler Algorithm";
            this.jaroWinklerAlgorithmToolStripMenuItem.Click += new System.EventHandler(this.jaroWinklerAlgorithmToolStripMenuItem_Click);
            // 
            // copyToDestinationToolStripMenuItem
            // 
            this.copyToDestinationToolStripMenuItem.Enabled = false;
            this.copyToDestinationToolStripMenuItem.Name = "copyToDestinationToolStripMenuItem";
            this.copyToDestinationToolStripMenuItem.Size = new System.Drawing.Size(123, 20);
            this.copyToDestinationToolStripMenuItem.Text = "Copy to destination";
            this.copyToDestinationToolStripMenuItem.Click += new System.EventHandler(this.copyToDestinationToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // uglyReportToolStripMenuItem
            // 
            this.uglyReportToolStripMenuItem.AccessibleDescription = "Ugly Reports - for debug purposes";
            this.uglyReportToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uglyReportToolStripMenuItem.CheckOnClick = true;
            this.uglyReportToolStripMenuItem.Name = "uglyReportToolStripMenuItem";
            this.uglyReportToolStripMenuItem.Size = new System.Drawing.Size(34, 20);
            this.uglyReportToolStripMenuItem.Text = "UR";
            this.uglyReportToolStripMenuItem.Click += new System.EventHandler(this.uglyReportToolStripMenuItem_Click);
            // 
            // jaroMinimalToolStripMenuItem
            // 
            this.jaroMinimalToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.jaroMinimalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jaroMinimalRateToolStripMenuItem,
            this.tsJaro50,
            this.tsJaro60,
            this.tsJaro70,
            this.tsJaro80,
            this.tsJaro90,
            this.tsJaro95});
            this.jaroMinimalToolStripMenuItem.Name = "jaroMinimalToolStripMenuItem";
            this.jaroMinimalToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.jaroMinimalToolStripMenuItem.Text = "JMM";
            // 
            // jaroMinimalRateToolStripMenuItem
            // 
            this.jaroMinimalRateToolStripMenuItem.Enabled = false;
            this.jaroMinimalRateToolStripMenuItem.Name = "jaroMinimalRateToolStripMenuItem";
            this.jaroMinimalRateToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.jaroMinimalRateToolStripMenuItem.Text = "Jaro Minimal Match Rate";
            // 
            // tsJaro50
            // 
            this.tsJaro50.Name = "tsJaro50";
            this.tsJaro50.Size = new System.Drawing.Size(205, 22);
            this.tsJaro50.Text = "50%";
            this.tsJaro50.Click += new System.EventHandler(this.tsJaro50_Click);
            // 
            // tsJaro60
            // 
            this.tsJaro60.Name = "tsJaro60";
            this.tsJaro60.Size = new System.Drawing.Size(205, 22);
            this.tsJaro60.Text = "60%";
            this.tsJaro60.Click += new System.EventHandler(this.tsJaro60_Click);
            // 
            // tsJaro70
            // 
            this.tsJaro70.Name = "tsJaro70";
            this.tsJaro70.Size = new System.Drawing.Size(205, 22);
            this.tsJaro70.Text = "70%";
            this.tsJaro70.Click += new System.EventHandler(this.tsJaro70_Click);
            // 
            // tsJaro80
            // 
            this.tsJaro80.Name = "tsJaro80";
            this.tsJaro80.Size = new System.Drawing.Size(205, 22);
            this.tsJaro80.Text = "80%";
            this.tsJaro80.Click += new System.EventHandler(this.tsJaro80_Click);
            // 
            // tsJaro90
            // 
            this.tsJaro90.Checked = true;
            this.tsJaro90.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsJaro90.Name = "tsJaro90";
            this.tsJaro90.Size = new System.Drawing.Size(205, 22);
            this.tsJaro90.Text = "90%";
            this.tsJaro90.Click += new System.EventHandler(this.tsJaro90_Click);
            // 
            // tsJaro95
            // 
            this.tsJaro95.Name = "tsJaro95";
            this.tsJaro95.Size = new System.Drawing.Size(205, 22);
            this.tsJaro95.Text = "95%";
            this.tsJaro95.Click += new System.EventHandler(this.tsJaro95_Click);
            // 
            // clearLibraryCollectionToolStripMenuItem
            // 
            this.clearLibraryCollectionToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.clearLibraryCollectionToolStripMenuItem.Name = "clearLibraryCollectionToolStripMenuItem";
            this.clearLibraryCollectionToolStripMenuItem.Size = new System.Drawing.Size(128, 20);
            this.clearLibraryCollectionToolStripMenuItem.Text = "Clean library data (0)";
            this.clearLibraryCollectionToolStripMenuItem.Click += new System.EventHandler(this.clearLibraryCollectionToolStripMenuItem_Click);
            // 
            // removeJoinedToolStripMenuItem
            // 
            this.removeJoinedToolStripMenuItem.Enabled = false;
            this.removeJoinedToolStripMenuItem.Name = "removeJoinedToolStripMenuItem";
            this.removeJoinedToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.removeJoinedToolStripMenuItem.Text = "Forget joined";
            this.removeJoinedToolStripMenuItem.Click += new System.EventHandler(this.removeJoinedToolStripMenuItem_Click);
            // 
            // importedFavsToolStripMenuItem
            // 
            this.importedFavsToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.importedFavsToolStripMenuItem.Enabled = false;
            this.importedFavsToolStripMenuItem.Name = "importedFavsToolStripMenuItem";
            this.importedFavsToolStripMenuItem.Size = new System.Drawing.Size(12, 20);
            // 
            // openFileListDialog
            // 
            this.openFileListDialog.FileName = "*_lovedtracks.xspf";
            this.openFileListDialog.Filter = "LastFm Loved Tracks List XSPF file|*.xspf";
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(0, 475);
            this.progressBar.MarqueeAnimationSpeed = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(994, 17);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 1;
            // 
            // listGridView
            // 
            this.listGridView.AllowUserToAddRows = false;
            this.listGridView.AllowUserToDeleteRows = false;
            this.listGridView.AllowUserToResizeRows = false;
            this.listGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.listGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.songCopyDataGridViewCheckBoxColumn,
            this.songFindedDataGridViewCheckBoxColumn,
            this.songAuthorDataGridViewTextBoxColumn,
            this.songTitleDataGridViewTextBoxColumn,
            this.songMatchDataGridViewTextBoxColumn,
            this.songLocationDataGridViewTextBoxColumn});
            this.listGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.listGridView.EnableHeadersVisualStyles = false;
            this.listGridView.Location = new System.Drawing.Point(0, 24);
            this.listGridView.Name = "listGridView";
            this.listGridView.RowHeadersVisible = false;
            this.listGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.listGridView.ShowEditingIcon = false;
            this.listGridView.Size = new System.Drawing.Size(994, 451);
            this.listGridView.TabIndex = 2;
            this.listGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.listGridView_CellClick);
            this.listGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.listGridView_ColumnHeaderMouseClick);
            // 
            // songCopyDataGridViewCheckBoxColumn
            // 
            this.songCopyDataGridViewCheckBoxColumn.DataPropertyName = "Selected";
            this.songCopyDataGridViewCheckBoxColumn.HeaderText = "S";
            this.songCopyDataGridViewCheckBoxColumn.Name = "songCopyDataGridViewCheckBoxColumn";
            this.songCopyDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.songCopyDataGridViewCheckBoxColumn.Width = 20;
            // 
            // songFindedDataGridViewCheckBoxColumn
            // 
            this.songFindedDataGridViewCheckBoxColumn.DataPropertyName = "SongFound";
            this.songFindedDataGridViewCheckBoxColumn.HeaderText = "Found";
            this.songFindedDataGridViewCheckBoxColumn.Name = "songFindedDataGridViewCheckBoxColumn";
            this.songFindedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.songFindedDataGridViewCheckBoxColumn.Width = 35;
            // 
            // songAuthorDataGridViewTextBoxColumn
            // 
            this.songAuthorDataGridViewTextBoxColumn.DataPropertyName = "SongAuthor";
            this.songAuthorDataGridViewTextBoxColumn.HeaderText = "Artist";
            this.songAuthorDataGridViewTextBoxColumn.Name = "songAuthorDataGridViewTextBoxColumn";
            this.songAuthorDataGridViewTextBoxColumn.ReadOnly = true;
            this.songAuthorDataGridViewTextBoxColumn.Width = 180;
            // 
            // songTitleDataGridViewTextBoxColumn
            // 
            this.songTitleDataGridViewTextBoxColumn.DataPropertyName = "SongTitle";
            this.songTitleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.songTitleDataGridViewTextBoxColumn.Name = "songTitleDataGridViewTextBoxColumn";
            this.songTitleDataGridViewTextBoxColumn.ReadOnly = true;
            this.songTitleDataGridViewTextBoxColumn.Width = 320;
            // 
            // songMatchDataGridViewTextBoxColumn
            // 
            this.songMatchDataGridViewTextBoxColumn.DataPropertyName = "SongMatch";
            this.songMatchDataGridViewTextBoxColumn.HeaderText = "%";
            this.songMatchDataGridViewTextBoxColumn.Name = "songMatchDataGridViewTextBoxColumn";
            this.songMatchDataGridViewTextBoxColumn.ReadOnly = true;
            this.songMatchDataGridViewTextBoxColumn.Width = 40;
            // 
            // songLocationDataGridViewTextBoxColumn
            // 
            this.songLocationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.songLocationDataGridViewTextBoxColumn.DataPropertyName = "SongLocation";
            this.songLocationDataGridViewTextBoxColumn.HeaderText = "Location";
            this.songLocationDataGridViewTextBoxColumn.Name = "songLocationDataGridViewTextBoxColumn";
            this.songLocationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 492);
            this.Controls.Add(this.listGridView);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.mainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(980, 400);
            this.Name = "MainForm";
            this.Text = "fmGrabber";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grabberItemListBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chooseLibraryLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToDestinationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileListDialog;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.FolderBrowserDialog libraryLocationFolderDialog;
        private System.Windows.Forms.DataGridView listGridView;
        private System.Windows.Forms.ToolStripMenuItem clearLibraryCollectionToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog copyDestinationFolderDialog;
        private System.Windows.Forms.ToolStripMenuItem uglyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeJoinedToolStripMenuItem;
        private System.Windows.Forms.BindingSource grabberItemListBindingSource;
        private System.Windows.Forms.ToolStripMenuItem importedFavsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpleCompareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regExpSpecialcharsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jaroWinklerAlgorithmToolStripMenuItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn songCopyDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn songFindedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn songAuthorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn songTitleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn songMatchDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn songLocationDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripMenuItem jaroMinimalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsJaro50;
        private System.Windows.Forms.ToolStripMenuItem tsJaro60;
        private System.Windows.Forms.ToolStripMenuItem tsJaro70;
        private System.Windows.Forms.ToolStripMenuItem tsJaro80;
        private System.Windows.Forms.ToolStripMenuItem tsJaro90;
        private System.Windows.Forms.ToolStripMenuItem tsJaro95;
        private System.Windows.Forms.ToolStripMenuItem jaroMinimalRateToolStripMenuItem;
    }
}
