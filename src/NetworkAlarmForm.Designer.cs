namespace VallaLix
{
    partial class NetworkAlarmForm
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
            this.labelNetworkAlarm = new System.Windows.Forms.Label();
            this.checkBoxNetworkAlarm = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNetworkAlarm
            // 
            this.labelNetworkAlarm.Location = new System.Drawing.Point(12, 12);
            this.labelNetworkAlarm.Name = "labelNetworkAlarm";
            this.labelNetworkAlarm.Size = new System.Drawing.Size(360, 90);
            this.labelNetworkAlarm.TabIndex = 0;
            // 
            // checkBoxNetworkAlarm
            // 
            this.checkBoxNetworkAlarm.AutoSize = true;
            this.checkBoxNetworkAlarm.Location = new System.Drawing.Point(12, 112);
            this.checkBoxNetworkAlarm.Name = "checkBoxNetworkAlarm";
            this.checkBoxNetworkAlarm.Size = new System.Drawing.Size(200, 16);
            this.checkBoxNetworkAlarm.TabIndex = 1;
            this.checkBoxNetworkAlarm.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(297, 138);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // NetworkAlarmForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 175);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxNetworkAlarm);
            this.Controls.Add(this.labelNetworkAlarm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkAlarmForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelNetworkAlarm;
        public System.Windows.Forms.CheckBox checkBoxNetworkAlarm;
        private System.Windows.Forms.Button buttonOK;
    }
}
