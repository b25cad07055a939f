namespace VallaLix
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rescanNetworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupMasterIDAndPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.managementToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iPFindByBroadcastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishenUSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chinesezhCNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewDevices = new System.Windows.Forms.TreeView();
            this.contextMenuStripForDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.recordToMPEG2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordToMPEG4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordToH264ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.stopVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.goToPresentationURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setIDAndPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setNetworkInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.vlcPlayerControl1 = new DZ.MediaPlayer.Vlc.WindowsForms.VlcPlayerControl();
            this.listViewInformation = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripForDevice.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(629, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(34, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(89, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rescanNetworkToolStripMenuItem,
            this.setupMasterIDAndPasswordToolStripMenuItem,
            this.managementToolToolStripMenuItem,
            this.iPFindByBroadcastToolStripMenuItem,
            this.autoConnectToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.viewToolStripMenuItem.Text = "Tool";
            // 
            // rescanNetworkToolStripMenuItem
            // 
            this.rescanNetworkToolStripMenuItem.Name = "rescanNetworkToolStripMenuItem";
            this.rescanNetworkToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.rescanNetworkToolStripMenuItem.Text = "Search Network";
            this.rescanNetworkToolStripMenuItem.Click += new System.EventHandler(this.rescanNetworkToolStripMenuItem_Click);
            // 
            // setupMasterIDAndPasswordToolStripMenuItem
            // 
            this.setupMasterIDAndPasswordToolStripMenuItem.Name = "setupMasterIDAndPasswordToolStripMenuItem";
            this.setupMasterIDAndPasswordToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.setupMasterIDAndPasswordToolStripMenuItem.Text = "Set Master ID and Password";
            this.setupMasterIDAndPasswordToolStripMenuItem.Click += new System.EventHandler(this.setupMasterIDAndPasswordToolStripMenuItem_Click);
            // 
            // managementToolToolStripMenuItem
            // 
            this.managementToolToolStripMenuItem.Name = "managementToolToolStripMenuItem";
            this.managementToolToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.managementToolToolStripMenuItem.Text = "Management Tool";
            this.managementToolToolStripMenuItem.Click += new System.EventHandler(this.managementToolToolStripMenuItem_Click);
            // 
            // iPFindByBroadcastToolStripMenuItem
            // 
            this.iPFindByBroadcastToolStripMenuItem.Name = "iPFindByBroadcastToolStripMenuItem";
            this.iPFindByBroadcastToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.iPFindByBroadcastToolStripMenuItem.Text = "IP Find By Broadcast";
            this.iPFindByBroadcastToolStripMenuItem.Visible = false;
            this.iPFindByBroadcastToolStripMenuItem.Click += new System.EventHandler(this.iPFindByBroadcastToolStripMenuItem_Click);
            // 
            // autoConnectToolStripMenuItem
            // 
            this.autoConnectToolStripMenuItem.CheckOnClick = true;
            this.autoConnectToolStripMenuItem.Name = "autoConnectToolStripMenuItem";
            this.autoConnectToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.autoConnectToolStripMenuItem.Text = "Auto Connect";
            this.autoConnectToolStripMenuItem.Visible = false;
            this.autoConnectToolStripMenuItem.Click += new System.EventHandler(this.autoConnectToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishenUSToolStripMenuItem,
            this.chinesezhCNToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // englishenUSToolStripMenuItem
            // 
            this.englishenUSToolStripMenuItem.Checked = true;
            this.englishenUSToolStripMenuItem.CheckOnClick = true;
            this.englishenUSToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.englishenUSToolStripMenuItem.Name = "englishenUSToolStripMenuItem";
            this.englishenUSToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.englishenUSToolStripMenuItem.Text = "English (en-US)";
            this.englishenUSToolStripMenuItem.Click += new System.EventHandler(this.englishenUSToolStripMenuItem_Click);
            // 
            // chinesezhCNToolStripMenuItem
            // 
            this.chinesezhCNToolStripMenuItem.CheckOnClick = true;
            this.chinesezhCNToolStripMenuItem.Name = "chinesezhCNToolStripMenuItem";
            this.chinesezhCNToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.chinesezhCNToolStripMenuItem.Text = "Chinese (zh-CN)";
            this.chinesezhCNToolStripMenuItem.Click += new System.EventHandler(this.chinesezhCHSToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewDevices);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(629, 466);
            this.splitContainer1.SplitterDistance = 273;
            this.splitContainer1.TabIndex = 1;
            // 
            // treeViewDevices
            // 
            this.treeViewDevices.ContextMenuStrip = this.contextMenuStripForDevice;
            this.treeViewDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewDevices.ImageIndex = 0;
            this.treeViewDevices.ImageList = this.imageList1;
            this.treeViewDevices.Location = new System.Drawing.Point(0, 0);
            this.treeViewDevices.Name = "treeViewDevices";
            this.treeViewDevices.SelectedImageIndex = 0;
            this.treeViewDevices.Size = new System.Drawing.Size(273, 466);
            this.treeViewDevices.TabIndex = 0;
            this.treeViewDevices.DoubleClick += new System.EventHandler(this.treeViewDevices_DoubleClick);
            this.treeViewDevices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDevices_AfterSelect);
            // 
            // contextMenuStripForDevice
            // 
            this.contextMenuStripForDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recordToMPEG2ToolStripMenuItem,
            this.recordToMPEG4ToolStripMenuItem,
            this.recordToH264ToolStripMenuItem,
            this.toolStripSeparator1,
            this.stopVideoToolStripMenuItem,
            this.stopRecordToolStripMenuItem,
            this.toolStripSeparator2,
            this.goToPresentationURLToolStripMenuItem,
            this.setIDAndPasswordToolStripMenuItem,
            this.setNetworkInformationToolStripMenuItem,
            this.firmwareUpdateToolStripMenuItem});
            this.contextMenuStripForDevice.Name = "contextMenuStripForVLC";
            this.contextMenuStripForDevice.Size = new System.Drawing.Size(201, 214);
            this.contextMenuStripForDevice.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripForDevice_Opening);
            // 
            // recordToMPEG2ToolStripMenuItem
            // 
            this.recordToMPEG2ToolStripMenuItem.Name = "recordToMPEG2ToolStripMenuItem";
            this.recordToMPEG2ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.recordToMPEG2ToolStripMenuItem.Tag = "mpeg2";
            this.recordToMPEG2ToolStripMenuItem.Text = "Record To MPEG2";
            this.recordToMPEG2ToolStripMenuItem.Visible = false;
            this.recordToMPEG2ToolStripMenuItem.Click += new System.EventHandler(this.recordToMPEG2ToolStripMenuItem_Click);
            // 
            // recordToMPEG4ToolStripMenuItem
            // 
            this.recordToMPEG4ToolStripMenuItem.Name = "recordToMPEG4ToolStripMenuItem";
            this.recordToMPEG4ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.recordToMPEG4ToolStripMenuItem.Tag = "mpeg4";
            this.recordToMPEG4ToolStripMenuItem.Text = "Record To MPEG4";
            this.recordToMPEG4ToolStripMenuItem.Visible = false;
            this.recordToMPEG4ToolStripMenuItem.Click += new System.EventHandler(this.recordToMPEG4ToolStripMenuItem_Click);
            // 
            // recordToH264ToolStripMenuItem
            // 
            this.recordToH264ToolStripMenuItem.Name = "recordToH264ToolStripMenuItem";
            this.recordToH264ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.recordToH264ToolStripMenuItem.Tag = "h264";
            this.recordToH264ToolStripMenuItem.Text = "Record To H.264";
            this.recordToH264ToolStripMenuItem.Visible = false;
            this.recordToH264ToolStripMenuItem.Click += new System.EventHandler(this.recordToH264ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // stopVideoToolStripMenuItem
            // 
            this.stopVideoToolStripMenuItem.Name = "stopVideoToolStripMenuItem";
            this.stopVideoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.stopVideoToolStripMenuItem.Text = "Stop Video";
            this.stopVideoToolStripMenuItem.Visible = false;
            this.stopVideoToolStripMenuItem.Click += new System.EventHandler(this.stopVideoToolStripMenuItem_Click);
            // 
            // stopRecordToolStripMenuItem
            // 
            this.stopRecordToolStripMenuItem.Enabled = false;
            this.stopRecordToolStripMenuItem.Name = "stopRecordToolStripMenuItem";
            this.stopRecordToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.stopRecordToolStripMenuItem.Text = "Stop Record";
            this.stopRecordToolStripMenuItem.Visible = false;
            this.stopRecordToolStripMenuItem.Click += new System.EventHandler(this.stopRecordToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // goToPresentationURLToolStripMenuItem
            // 
            this.goToPresentationURLToolStripMenuItem.Name = "goToPresentationURLToolStripMenuItem";
            this.goToPresentationURLToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.goToPresentationURLToolStripMenuItem.Text = "Go to Presentation URL";
            this.goToPresentationURLToolStripMenuItem.Click += new System.EventHandler(this.goToPresentationURLToolStripMenuItem_Click);
            // 
            // setIDAndPasswordToolStripMenuItem
            // 
            this.setIDAndPasswordToolStripMenuItem.Name = "setIDAndPasswordToolStripMenuItem";
            this.setIDAndPasswordToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.setIDAndPasswordToolStripMenuItem.Text = "Set Device ID and Password";
            this.setIDAndPasswordToolStripMenuItem.Click += new System.EventHandler(this.setIDAndPasswordToolStripMenuItem_Click);
            // 
            // setNetworkInformationToolStripMenuItem
            // 
            this.setNetworkInformationToolStripMenuItem.Name = "setNetworkInformationToolStripMenuItem";
            this.setNetworkInformationToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.setNetworkInformationToolStripMenuItem.Text = "Set Network Information";
            this.setNetworkInformationToolStripMenuItem.Click += new System.EventHandler(this.setNetworkInformationToolStripMenuItem_Click);
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.firmwareUpdateToolStripMenuItem.Text = "Management Tool";
            this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "All-Devices_32x32.gif");
            this.imageList1.Images.SetKeyName(1, "New-devics_32x32.gif");
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.vlcPlayerControl1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.listViewInformation);
            this.splitContainer2.Size = new System.Drawing.Size(352, 466);
            this.splitContainer2.SplitterDistance = 242;
            this.splitContainer2.TabIndex = 0;
            // 
            // vlcPlayerControl1
            // 
            this.vlcPlayerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vlcPlayerControl1.Location = new System.Drawing.Point(0, 0);
            this.vlcPlayerControl1.Name = "vlcPlayerControl1";
            this.vlcPlayerControl1.Position = 0D;
            this.vlcPlayerControl1.Size = new System.Drawing.Size(352, 242);
            this.vlcPlayerControl1.TabIndex = 0;
            this.vlcPlayerControl1.Time = System.TimeSpan.Parse("00:00:00");
            this.vlcPlayerControl1.Volume = 50;
            // 
            // listViewInformation
            // 
            this.listViewInformation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderValue});
            this.listViewInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewInformation.Location = new System.Drawing.Point(0, 0);
            this.listViewInformation.Name = "listViewInformation";
            this.listViewInformation.Size = new System.Drawing.Size(352, 220);
            this.listViewInformation.TabIndex = 2;
            this.listViewInformation.UseCompatibleStateImageBehavior = false;
            this.listViewInformation.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "Value";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 490);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(629, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(104, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 512);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IP Finder";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripForDevice.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewDevices;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rescanNetworkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForDevice;
        private System.Windows.Forms.ToolStripMenuItem goToPresentationURLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordToMPEG2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordToMPEG4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordToH264ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem stopRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView listViewInformation;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem setIDAndPasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setNetworkInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupMasterIDAndPasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopVideoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem managementToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iPFindByBroadcastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoConnectToolStripMenuItem;
        private DZ.MediaPlayer.Vlc.WindowsForms.VlcPlayerControl vlcPlayerControl1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishenUSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chinesezhCNToolStripMenuItem;
    }
}
