namespace EncoSightWin
{
    partial class TabView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.TabPageInterfaceSettings = new System.Windows.Forms.TabPage();
            this.TabPageEncoderPos = new System.Windows.Forms.TabPage();
            this.TabPageEncoderStatus = new System.Windows.Forms.TabPage();
            this.TabPageEleDataSheed = new System.Windows.Forms.TabPage();
            this.TabPageEncConfig = new System.Windows.Forms.TabPage();
            this.TabPageEncoderCalibration = new System.Windows.Forms.TabPage();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.TabPageInterfaceSettings);
            this.tabControl.Controls.Add(this.TabPageEncoderPos);
            this.tabControl.Controls.Add(this.TabPageEncoderStatus);
            this.tabControl.Controls.Add(this.TabPageEleDataSheed);
            this.tabControl.Controls.Add(this.TabPageEncConfig);
            this.tabControl.Controls.Add(this.TabPageEncoderCalibration);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(600, 600);
            this.tabControl.TabIndex = 6;
            // 
            // TabPageInterfaceSettings
            // 
            this.TabPageInterfaceSettings.Location = new System.Drawing.Point(4, 22);
            this.TabPageInterfaceSettings.Name = "TabPageInterfaceSettings";
            this.TabPageInterfaceSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageInterfaceSettings.Size = new System.Drawing.Size(592, 574);
            this.TabPageInterfaceSettings.TabIndex = 0;
            this.TabPageInterfaceSettings.Text = "Interface Settings";
            this.TabPageInterfaceSettings.UseVisualStyleBackColor = true;
            // 
            // TabPageEncoderPos
            // 
            this.TabPageEncoderPos.Location = new System.Drawing.Point(4, 22);
            this.TabPageEncoderPos.Name = "TabPageEncoderPos";
            this.TabPageEncoderPos.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageEncoderPos.Size = new System.Drawing.Size(592, 574);
            this.TabPageEncoderPos.TabIndex = 4;
            this.TabPageEncoderPos.Text = "Encoder Position";
            this.TabPageEncoderPos.UseVisualStyleBackColor = true;
            // 
            // TabPageEncoderStatus
            // 
            this.TabPageEncoderStatus.Location = new System.Drawing.Point(4, 22);
            this.TabPageEncoderStatus.Name = "TabPageEncoderStatus";
            this.TabPageEncoderStatus.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageEncoderStatus.Size = new System.Drawing.Size(592, 574);
            this.TabPageEncoderStatus.TabIndex = 1;
            this.TabPageEncoderStatus.Text = "Encoder Status";
            this.TabPageEncoderStatus.UseVisualStyleBackColor = true;
            // 
            // TabPageEleDataSheed
            // 
            this.TabPageEleDataSheed.Location = new System.Drawing.Point(4, 22);
            this.TabPageEleDataSheed.Name = "TabPageEleDataSheed";
            this.TabPageEleDataSheed.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageEleDataSheed.Size = new System.Drawing.Size(592, 574);
            this.TabPageEleDataSheed.TabIndex = 2;
            this.TabPageEleDataSheed.Text = "Electronic Data Sheet";
            this.TabPageEleDataSheed.UseVisualStyleBackColor = true;
            // 
            // TabPageEncConfig
            // 
            this.TabPageEncConfig.Location = new System.Drawing.Point(4, 22);
            this.TabPageEncConfig.Name = "TabPageEncConfig";
            this.TabPageEncConfig.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageEncConfig.Size = new System.Drawing.Size(592, 574);
            this.TabPageEncConfig.TabIndex = 3;
            this.TabPageEncConfig.Text = "Encoder Configuration";
            this.TabPageEncConfig.UseVisualStyleBackColor = true;
            // 
            // TabPageEncoderCalibration
            // 
            this.TabPageEncoderCalibration.Location = new System.Drawing.Point(4, 22);
            this.TabPageEncoderCalibration.Name = "TabPageEncoderCalibration";
            this.TabPageEncoderCalibration.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageEncoderCalibration.Size = new System.Drawing.Size(592, 574);
            this.TabPageEncoderCalibration.TabIndex = 5;
            this.TabPageEncoderCalibration.Text = "Encoder Calibration";
            this.TabPageEncoderCalibration.UseVisualStyleBackColor = true;
            // 
            // TabView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControl);
            this.Name = "TabView";
            this.Size = new System.Drawing.Size(600, 600);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage TabPageEleDataSheed;
        private System.Windows.Forms.TabPage TabPageInterfaceSettings;
        private System.Windows.Forms.TabPage TabPageEncoderStatus;
        private System.Windows.Forms.TabPage TabPageEncConfig;
        private System.Windows.Forms.TabPage TabPageEncoderPos;
        private System.Windows.Forms.TabPage TabPageEncoderCalibration;
    }
}
