namespace ChildrenDatasetCompanion
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.pbGesture = new System.Windows.Forms.PictureBox();
            this.timerPlayback = new System.Windows.Forms.Timer(this.components);
            this.lbParticipants = new System.Windows.Forms.ListBox();
            this.lbGestures = new System.Windows.Forms.ListBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxGestureInfo = new System.Windows.Forms.GroupBox();
            this.cbZoomLevels = new System.Windows.Forms.ComboBox();
            this.lblZoomLevel = new System.Windows.Forms.Label();
            this.panelPlaybackControls = new System.Windows.Forms.Panel();
            this.trackBarPlayback = new System.Windows.Forms.TrackBar();
            this.lblPlaybackFrameIndex = new System.Windows.Forms.Label();
            this.progressBarLoadDataset = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datasetSummaryToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.computeDissimilarityconsensusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.euclideanDistanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.averageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dTWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.maxToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.averageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hausdorffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.maxToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.averageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.modifiedHausdorffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.maxToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.averageToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.lbParticipant = new System.Windows.Forms.Label();
            this.lbGesture = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbGesture)).BeginInit();
            this.groupBoxGestureInfo.SuspendLayout();
            this.panelPlaybackControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPlayback)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbGesture
            // 
            this.pbGesture.Location = new System.Drawing.Point(9, 22);
            this.pbGesture.Margin = new System.Windows.Forms.Padding(4);
            this.pbGesture.Name = "pbGesture";
            this.pbGesture.Size = new System.Drawing.Size(493, 500);
            this.pbGesture.TabIndex = 0;
            this.pbGesture.TabStop = false;
            // 
            // timerPlayback
            // 
            this.timerPlayback.Interval = 35;
            this.timerPlayback.Tick += new System.EventHandler(this.timerPlayback_Tick);
            // 
            // lbParticipants
            // 
            this.lbParticipants.FormattingEnabled = true;
            this.lbParticipants.ItemHeight = 16;
            this.lbParticipants.Location = new System.Drawing.Point(12, 89);
            this.lbParticipants.Name = "lbParticipants";
            this.lbParticipants.Size = new System.Drawing.Size(69, 596);
            this.lbParticipants.TabIndex = 3;
            this.lbParticipants.SelectedIndexChanged += new System.EventHandler(this.lbParticipants_SelectedIndexChanged);
            // 
            // lbGestures
            // 
            this.lbGestures.FormattingEnabled = true;
            this.lbGestures.ItemHeight = 16;
            this.lbGestures.Location = new System.Drawing.Point(87, 89);
            this.lbGestures.Name = "lbGestures";
            this.lbGestures.Size = new System.Drawing.Size(236, 596);
            this.lbGestures.TabIndex = 4;
            this.lbGestures.SelectedIndexChanged += new System.EventHandler(this.lbGestures_SelectedIndexChanged);
            // 
            // groupBoxGestureInfo
            // 
            this.groupBoxGestureInfo.Controls.Add(this.cbZoomLevels);
            this.groupBoxGestureInfo.Controls.Add(this.lblZoomLevel);
            this.groupBoxGestureInfo.Controls.Add(this.panelPlaybackControls);
            this.groupBoxGestureInfo.Controls.Add(this.pbGesture);
            this.groupBoxGestureInfo.Location = new System.Drawing.Point(329, 83);
            this.groupBoxGestureInfo.Name = "groupBoxGestureInfo";
            this.groupBoxGestureInfo.Size = new System.Drawing.Size(658, 609);
            this.groupBoxGestureInfo.TabIndex = 5;
            this.groupBoxGestureInfo.TabStop = false;
            // 
            // cbZoomLevels
            // 
            this.cbZoomLevels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZoomLevels.FormattingEnabled = true;
            this.cbZoomLevels.Items.AddRange(new object[] {
            "1.00",
            "1.25",
            "1.50",
            "1.75",
            "2.00",
            "2.25",
            "2.50"});
            this.cbZoomLevels.Location = new System.Drawing.Point(589, 498);
            this.cbZoomLevels.Name = "cbZoomLevels";
            this.cbZoomLevels.Size = new System.Drawing.Size(63, 24);
            this.cbZoomLevels.TabIndex = 8;
            // 
            // lblZoomLevel
            // 
            this.lblZoomLevel.AutoSize = true;
            this.lblZoomLevel.Location = new System.Drawing.Point(516, 501);
            this.lblZoomLevel.Name = "lblZoomLevel";
            this.lblZoomLevel.Size = new System.Drawing.Size(76, 16);
            this.lblZoomLevel.TabIndex = 7;
            this.lblZoomLevel.Text = "zoom level:";
            // 
            // panelPlaybackControls
            // 
            this.panelPlaybackControls.Controls.Add(this.trackBarPlayback);
            this.panelPlaybackControls.Controls.Add(this.lblPlaybackFrameIndex);
            this.panelPlaybackControls.Location = new System.Drawing.Point(6, 529);
            this.panelPlaybackControls.Name = "panelPlaybackControls";
            this.panelPlaybackControls.Size = new System.Drawing.Size(646, 77);
            this.panelPlaybackControls.TabIndex = 3;
            // 
            // trackBarPlayback
            // 
            this.trackBarPlayback.Location = new System.Drawing.Point(4, 29);
            this.trackBarPlayback.Name = "trackBarPlayback";
            this.trackBarPlayback.Size = new System.Drawing.Size(639, 45);
            this.trackBarPlayback.TabIndex = 1;
            this.trackBarPlayback.ValueChanged += new System.EventHandler(this.trackBarPlayback_ValueChanged);
            // 
            // lblPlaybackFrameIndex
            // 
            this.lblPlaybackFrameIndex.AutoSize = true;
            this.lblPlaybackFrameIndex.Location = new System.Drawing.Point(7, 10);
            this.lblPlaybackFrameIndex.Name = "lblPlaybackFrameIndex";
            this.lblPlaybackFrameIndex.Size = new System.Drawing.Size(45, 16);
            this.lblPlaybackFrameIndex.TabIndex = 2;
            this.lblPlaybackFrameIndex.Text = "#0/0%";
            // 
            // progressBarLoadDataset
            // 
            this.progressBarLoadDataset.Location = new System.Drawing.Point(12, 27);
            this.progressBarLoadDataset.Name = "progressBarLoadDataset";
            this.progressBarLoadDataset.Size = new System.Drawing.Size(975, 23);
            this.progressBarLoadDataset.TabIndex = 6;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.datasetSummaryToFileToolStripMenuItem,
            this.computeDissimilarityconsensusToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.loadToolStripMenuItem.Text = "Load dataset...";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // datasetSummaryToFileToolStripMenuItem
            // 
            this.datasetSummaryToFileToolStripMenuItem.Name = "datasetSummaryToFileToolStripMenuItem";
            this.datasetSummaryToFileToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.datasetSummaryToFileToolStripMenuItem.Text = "Dataset summary to file";
            this.datasetSummaryToFileToolStripMenuItem.Click += new System.EventHandler(this.datasetSummaryToFileToolStripMenuItem_Click);
            // 
            // computeDissimilarityconsensusToolStripMenuItem
            // 
            this.computeDissimilarityconsensusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.euclideanDistanceToolStripMenuItem,
            this.dTWToolStripMenuItem,
            this.hausdorffToolStripMenuItem,
            this.modifiedHausdorffToolStripMenuItem});
            this.computeDissimilarityconsensusToolStripMenuItem.Name = "computeDissimilarityconsensusToolStripMenuItem";
            this.computeDissimilarityconsensusToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.computeDissimilarityconsensusToolStripMenuItem.Text = "Compute dissimilarity-consensus curves";
            // 
            // euclideanDistanceToolStripMenuItem
            // 
            this.euclideanDistanceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minToolStripMenuItem,
            this.maxToolStripMenuItem,
            this.averageToolStripMenuItem});
            this.euclideanDistanceToolStripMenuItem.Name = "euclideanDistanceToolStripMenuItem";
            this.euclideanDistanceToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.euclideanDistanceToolStripMenuItem.Text = "Euclidean distance";
            // 
            // minToolStripMenuItem
            // 
            this.minToolStripMenuItem.Name = "minToolStripMenuItem";
            this.minToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.minToolStripMenuItem.Text = "Min";
            this.minToolStripMenuItem.Click += new System.EventHandler(this.minToolStripMenuItem_Click);
            // 
            // maxToolStripMenuItem
            // 
            this.maxToolStripMenuItem.Name = "maxToolStripMenuItem";
            this.maxToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.maxToolStripMenuItem.Text = "Max";
            this.maxToolStripMenuItem.Click += new System.EventHandler(this.maxToolStripMenuItem_Click);
            // 
            // averageToolStripMenuItem
            // 
            this.averageToolStripMenuItem.Name = "averageToolStripMenuItem";
            this.averageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.averageToolStripMenuItem.Text = "Average";
            this.averageToolStripMenuItem.Click += new System.EventHandler(this.averageToolStripMenuItem_Click);
            // 
            // dTWToolStripMenuItem
            // 
            this.dTWToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minToolStripMenuItem1,
            this.maxToolStripMenuItem1,
            this.averageToolStripMenuItem1});
            this.dTWToolStripMenuItem.Name = "dTWToolStripMenuItem";
            this.dTWToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.dTWToolStripMenuItem.Text = "DTW";
            // 
            // minToolStripMenuItem1
            // 
            this.minToolStripMenuItem1.Name = "minToolStripMenuItem1";
            this.minToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.minToolStripMenuItem1.Text = "Min";
            this.minToolStripMenuItem1.Click += new System.EventHandler(this.minToolStripMenuItem1_Click);
            // 
            // maxToolStripMenuItem1
            // 
            this.maxToolStripMenuItem1.Name = "maxToolStripMenuItem1";
            this.maxToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.maxToolStripMenuItem1.Text = "Max";
            this.maxToolStripMenuItem1.Click += new System.EventHandler(this.maxToolStripMenuItem1_Click);
            // 
            // averageToolStripMenuItem1
            // 
            this.averageToolStripMenuItem1.Name = "averageToolStripMenuItem1";
            this.averageToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.averageToolStripMenuItem1.Text = "Average";
            this.averageToolStripMenuItem1.Click += new System.EventHandler(this.averageToolStripMenuItem1_Click);
            // 
            // hausdorffToolStripMenuItem
            // 
            this.hausdorffToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minToolStripMenuItem2,
            this.maxToolStripMenuItem2,
            this.averageToolStripMenuItem2});
            this.hausdorffToolStripMenuItem.Name = "hausdorffToolStripMenuItem";
            this.hausdorffToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.hausdorffToolStripMenuItem.Text = "Hausdorff";
            // 
            // minToolStripMenuItem2
            // 
            this.minToolStripMenuItem2.Name = "minToolStripMenuItem2";
            this.minToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.minToolStripMenuItem2.Text = "Min";
            this.minToolStripMenuItem2.Click += new System.EventHandler(this.minToolStripMenuItem2_Click);
            // 
            // maxToolStripMenuItem2
            // 
            this.maxToolStripMenuItem2.Name = "maxToolStripMenuItem2";
            this.maxToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.maxToolStripMenuItem2.Text = "Max";
            this.maxToolStripMenuItem2.Click += new System.EventHandler(this.maxToolStripMenuItem2_Click);
            // 
            // averageToolStripMenuItem2
            // 
            this.averageToolStripMenuItem2.Name = "averageToolStripMenuItem2";
            this.averageToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.averageToolStripMenuItem2.Text = "Average";
            this.averageToolStripMenuItem2.Click += new System.EventHandler(this.averageToolStripMenuItem2_Click);
            // 
            // modifiedHausdorffToolStripMenuItem
            // 
            this.modifiedHausdorffToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minToolStripMenuItem3,
            this.maxToolStripMenuItem3,
            this.averageToolStripMenuItem3});
            this.modifiedHausdorffToolStripMenuItem.Name = "modifiedHausdorffToolStripMenuItem";
            this.modifiedHausdorffToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.modifiedHausdorffToolStripMenuItem.Text = "Modified Hausdorff";
            // 
            // minToolStripMenuItem3
            // 
            this.minToolStripMenuItem3.Name = "minToolStripMenuItem3";
            this.minToolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.minToolStripMenuItem3.Text = "Min";
            this.minToolStripMenuItem3.Click += new System.EventHandler(this.minToolStripMenuItem3_Click);
            // 
            // maxToolStripMenuItem3
            // 
            this.maxToolStripMenuItem3.Name = "maxToolStripMenuItem3";
            this.maxToolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.maxToolStripMenuItem3.Text = "Max";
            this.maxToolStripMenuItem3.Click += new System.EventHandler(this.maxToolStripMenuItem3_Click);
            // 
            // averageToolStripMenuItem3
            // 
            this.averageToolStripMenuItem3.Name = "averageToolStripMenuItem3";
            this.averageToolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.averageToolStripMenuItem3.Text = "Average";
            this.averageToolStripMenuItem3.Click += new System.EventHandler(this.averageToolStripMenuItem3_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(999, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip1";
            // 
            // lbParticipant
            // 
            this.lbParticipant.AutoSize = true;
            this.lbParticipant.Location = new System.Drawing.Point(9, 70);
            this.lbParticipant.Name = "lbParticipant";
            this.lbParticipant.Size = new System.Drawing.Size(71, 16);
            this.lbParticipant.TabIndex = 9;
            this.lbParticipant.Text = "Participant";
            // 
            // lbGesture
            // 
            this.lbGesture.AutoSize = true;
            this.lbGesture.Location = new System.Drawing.Point(86, 70);
            this.lbGesture.Name = "lbGesture";
            this.lbGesture.Size = new System.Drawing.Size(55, 16);
            this.lbGesture.TabIndex = 10;
            this.lbGesture.Text = "Gesture";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 704);
            this.Controls.Add(this.lbGesture);
            this.Controls.Add(this.lbParticipant);
            this.Controls.Add(this.progressBarLoadDataset);
            this.Controls.Add(this.groupBoxGestureInfo);
            this.Controls.Add(this.lbGestures);
            this.Controls.Add(this.lbParticipants);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Companion App for the Children Whole-Body Gestures Dataset (v1.0, April 4, 2019)";
            ((System.ComponentModel.ISupportInitialize)(this.pbGesture)).EndInit();
            this.groupBoxGestureInfo.ResumeLayout(false);
            this.groupBoxGestureInfo.PerformLayout();
            this.panelPlaybackControls.ResumeLayout(false);
            this.panelPlaybackControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPlayback)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox pbGesture;
        private System.Windows.Forms.Timer timerPlayback;
        private System.Windows.Forms.ListBox lbParticipants;
        private System.Windows.Forms.ListBox lbGestures;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.GroupBox groupBoxGestureInfo;
        private System.Windows.Forms.Label lblPlaybackFrameIndex;
        private System.Windows.Forms.TrackBar trackBarPlayback;
        private System.Windows.Forms.Panel panelPlaybackControls;
        private System.Windows.Forms.ProgressBar progressBarLoadDataset;
        private System.Windows.Forms.Label lblZoomLevel;
        private System.Windows.Forms.ComboBox cbZoomLevels;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.Label lbParticipant;
        private System.Windows.Forms.Label lbGesture;
        private System.Windows.Forms.ToolStripMenuItem datasetSummaryToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem computeDissimilarityconsensusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem euclideanDistanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dTWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hausdorffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifiedHausdorffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem averageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem averageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem minToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem averageToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem minToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem averageToolStripMenuItem3;
    }
}
