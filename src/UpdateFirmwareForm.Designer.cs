namespace VallaLix
{
    partial class UpdateFirmwareForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonSelectAll;
        private System.Windows.Forms.Button buttonUnselectAll;
        private System.Windows.Forms.Button buttonSelectFirmware;
        private System.Windows.Forms.Button buttonUpdateFirmware;
        private System.Windows.Forms.Label labelFirmware;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonRestartCamera;
        private System.Windows.Forms.Button buttonFactoryDefault;
        private System.Windows.Forms.Button buttonHardFactoryDefault;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Update;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn KernelVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn UniqueDeviceName;




        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateFirmwareForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Update = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KernelVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UniqueDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.buttonUnselectAll = new System.Windows.Forms.Button();
            this.buttonSelectFirmware = new System.Windows.Forms.Button();
            this.buttonUpdateFirmware = new System.Windows.Forms.Button();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.buttonExit = new System.Windows.Forms.Button();
            this.buttonRestartCamera = new System.Windows.Forms.Button();
            this.buttonFactoryDefault = new System.Windows.Forms.Button();
            this.buttonHardFactoryDefault = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(731, 354);
            this.panel1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Update,
            this.ModelName,
            this.IPAddress,
            this.AppVersion,
            this.KernelVersion,
            this.Status,
            this.UniqueDeviceName});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(731, 354);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Update
            // 
            this.Update.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Update.FalseValue = "false";
            this.Update.HeaderText = "Update";
            this.Update.Name = "Update";
            this.Update.ReadOnly = true;
            this.Update.TrueValue = "true";
            this.Update.Width = 44;
            // 
            // ModelName
            // 
            this.ModelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ModelName.HeaderText = "Model_Name";
            this.ModelName.Name = "ModelName";
            this.ModelName.ReadOnly = true;
            this.ModelName.Width = 93;
            // 
            // IPAddress
            // 
            this.IPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.IPAddress.HeaderText = "IP_Address";
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.ReadOnly = true;
            this.IPAddress.Width = 83;
            // 
            // AppVersion
            // 
            this.AppVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AppVersion.HeaderText = "App_Version";
            this.AppVersion.Name = "AppVersion";
            this.AppVersion.ReadOnly = true;
            this.AppVersion.Width = 92;
            // 
            // KernelVersion
            // 
            this.KernelVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.KernelVersion.HeaderText = "Kernel_Version";
            this.KernelVersion.Name = "KernelVersion";
            this.KernelVersion.ReadOnly = true;
            this.KernelVersion.Width = 103;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 57;
            // 
            // UniqueDeviceName
            // 
            this.UniqueDeviceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.UniqueDeviceName.HeaderText = "Unique Device Name";
            this.UniqueDeviceName.Name = "UniqueDeviceName";
            this.UniqueDeviceName.ReadOnly = true;
            this.UniqueDeviceName.Visible = false;
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(12, 369);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(94, 37);
            this.buttonSelectAll.TabIndex = 1;
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonUnselectAll
            // 
            this.buttonUnselectAll.Location = new System.Drawing.Point(114, 369);
            this.buttonUnselectAll.Name = "buttonUnselectAll";
            this.buttonUnselectAll.Size = new System.Drawing.Size(94, 37);
            this.buttonUnselectAll.TabIndex = 2;
            this.buttonUnselectAll.Text = "Unselect All";
            this.buttonUnselectAll.UseVisualStyleBackColor = true;
            this.buttonUnselectAll.Click += new System.EventHandler(this.buttonUnselectAll_Click);
            // 
            // buttonSelectFirmware
            // 
            this.buttonSelectFirmware.Location = new System.Drawing.Point(216, 369);
            this.buttonSelectFirmware.Name = "buttonSelectFirmware";
            this.buttonSelectFirmware.Size = new System.Drawing.Size(94, 37);
            this.buttonSelectFirmware.TabIndex = 3;
            this.buttonSelectFirmware.Text = "Select Firmware";
            this.buttonSelectFirmware.UseVisualStyleBackColor = true;
            this.buttonSelectFirmware.Click += new System.EventHandler(this.buttonSelectFirmware_Click);
            // 
            // buttonUpdateFirmware
            // 
            this.buttonUpdateFirmware.Location = new System.Drawing.Point(318, 369);
            this.buttonUpdateFirmware.Name = "buttonUpdateFirmware";
            this.buttonUpdateFirmware.Size = new System.Drawing.Size(94, 37);
            this.buttonUpdateFirmware.TabIndex = 4;
            this.buttonUpdateFirmware.Text = "Update Firmware";
            this.buttonUpdateFirmware.UseVisualStyleBackColor = true;
            this.buttonUpdateFirmware.Click += new System.EventHandler(this.buttonUpdateFirmware_Click);
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoSize = true;
            this.labelFirmware.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFirmware.Location = new System.Drawing.Point(12, 425);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Size = new System.Drawing.Size(130, 17);
            this.labelFirmware.TabIndex = 5;
            this.labelFirmware.Text = "The Firmware File is";
            // 
            // buttonExit
            // 
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonExit.Location = new System.Drawing.Point(624, 416);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(94, 37);
            this.buttonExit.TabIndex = 6;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonRestartCamera
            // 
            this.buttonRestartCamera.Location = new System.Drawing.Point(420, 369);
            this.buttonRestartCamera.Name = "buttonRestartCamera";
            this.buttonRestartCamera.Size = new System.Drawing.Size(94, 37);
            this.buttonRestartCamera.TabIndex = 7;
            this.buttonRestartCamera.Text = "Restart Camera";
            this.buttonRestartCamera.UseVisualStyleBackColor = true;
            this.buttonRestartCamera.Click += new System.EventHandler(this.buttonRestartCamera_Click);
            // 
            // buttonFactoryDefault
            // 
            this.buttonFactoryDefault.Location = new System.Drawing.Point(522, 369);
            this.buttonFactoryDefault.Name = "buttonFactoryDefault";
            this.buttonFactoryDefault.Size = new System.Drawing.Size(94, 37);
            this.buttonFactoryDefault.TabIndex = 8;
            this.buttonFactoryDefault.Text = "Factory Default";
            this.buttonFactoryDefault.UseVisualStyleBackColor = true;
            this.buttonFactoryDefault.Click += new System.EventHandler(this.buttonFactoryDefault_Click);
            // 
            // buttonHardFactoryDefault
            // 
            this.buttonHardFactoryDefault.Location = new System.Drawing.Point(624, 369);
            this.buttonHardFactoryDefault.Name = "buttonHardFactoryDefault";
            this.buttonHardFactoryDefault.Size = new System.Drawing.Size(94, 37);
            this.buttonHardFactoryDefault.TabIndex = 9;
            this.buttonHardFactoryDefault.Text = "Hard Factory Default";
            this.buttonHardFactoryDefault.UseVisualStyleBackColor = true;
            this.buttonHardFactoryDefault.Click += new System.EventHandler(this.buttonHardFactoryDefault_Click);
            // 
            // UpdateFirmwareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 469);
            this.Controls.Add(this.buttonHardFactoryDefault);
            this.Controls.Add(this.buttonFactoryDefault);
            this.Controls.Add(this.buttonRestartCamera);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.labelFirmware);
            this.Controls.Add(this.buttonUpdateFirmware);
            this.Controls.Add(this.buttonSelectFirmware);
            this.Controls.Add(this.buttonUnselectAll);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpdateFirmwareForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Management Tool";
            this.Load += new System.EventHandler(this.UpdateFirmwareForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
