namespace EncoSightWin
{
    partial class StatusBarView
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
            this.components = new System.ComponentModel.Container();
            this.toolTipsStatusBar = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labEncoderConnected = new System.Windows.Forms.Label();
            this.labPowerOn = new System.Windows.Forms.Label();
            this.labInterfaceStatus = new System.Windows.Forms.Label();
            this.labPosThreadAlive = new System.Windows.Forms.Label();
            this.progressBarStatus = new System.Windows.Forms.ProgressBar();
            this.labTemperature = new System.Windows.Forms.Label();
            this.tBoxStatusBarLog = new System.Windows.Forms.TextBox();
            this.labSupply = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTipsStatusBar
            // 
            this.toolTipsStatusBar.AutoPopDelay = 3000;
            this.toolTipsStatusBar.InitialDelay = 500;
            this.toolTipsStatusBar.ReshowDelay = 100;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labEncoderConnected, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labPowerOn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labInterfaceStatus, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labPosThreadAlive, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.progressBarStatus, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTemperature, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSupply, 5, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 89);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(684, 43);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labEncoderConnected
            // 
            this.labEncoderConnected.AutoSize = true;
            this.labEncoderConnected.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncoderConnected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncoderConnected.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labEncoderConnected.Location = new System.Drawing.Point(162, 0);
            this.labEncoderConnected.Name = "labEncoderConnected";
            this.labEncoderConnected.Size = new System.Drawing.Size(85, 43);
            this.labEncoderConnected.TabIndex = 2;
            this.labEncoderConnected.Text = "Encoder disconnected";
            this.labEncoderConnected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labPowerOn
            // 
            this.labPowerOn.AutoSize = true;
            this.labPowerOn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPowerOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPowerOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labPowerOn.Location = new System.Drawing.Point(95, 0);
            this.labPowerOn.Name = "labPowerOn";
            this.labPowerOn.Size = new System.Drawing.Size(61, 43);
            this.labPowerOn.TabIndex = 1;
            this.labPowerOn.Text = "Power ON/OFF";
            this.labPowerOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labInterfaceStatus
            // 
            this.labInterfaceStatus.AutoSize = true;
            this.labInterfaceStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labInterfaceStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labInterfaceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labInterfaceStatus.Location = new System.Drawing.Point(3, 0);
            this.labInterfaceStatus.Name = "labInterfaceStatus";
            this.labInterfaceStatus.Size = new System.Drawing.Size(86, 43);
            this.labInterfaceStatus.TabIndex = 0;
            this.labInterfaceStatus.Text = "Interface disconnected";
            this.labInterfaceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labPosThreadAlive
            // 
            this.labPosThreadAlive.AutoSize = true;
            this.labPosThreadAlive.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPosThreadAlive.Cursor = System.Windows.Forms.Cursors.Default;
            this.labPosThreadAlive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPosThreadAlive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labPosThreadAlive.Location = new System.Drawing.Point(253, 0);
            this.labPosThreadAlive.Name = "labPosThreadAlive";
            this.labPosThreadAlive.Size = new System.Drawing.Size(67, 43);
            this.labPosThreadAlive.TabIndex = 3;
            this.labPosThreadAlive.Text = "Position Reading";
            this.labPosThreadAlive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarStatus
            // 
            this.progressBarStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarStatus.Location = new System.Drawing.Point(446, 3);
            this.progressBarStatus.Name = "progressBarStatus";
            this.progressBarStatus.Size = new System.Drawing.Size(235, 37);
            this.progressBarStatus.TabIndex = 4;
            // 
            // labTemperature
            // 
            this.labTemperature.AutoSize = true;
            this.labTemperature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labTemperature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTemperature.Location = new System.Drawing.Point(326, 0);
            this.labTemperature.Name = "labTemperature";
            this.labTemperature.Size = new System.Drawing.Size(44, 43);
            this.labTemperature.TabIndex = 5;
            this.labTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBoxStatusBarLog
            // 
            this.tBoxStatusBarLog.BackColor = System.Drawing.SystemColors.Control;
            this.tBoxStatusBarLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.tBoxStatusBarLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBoxStatusBarLog.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxStatusBarLog.ForeColor = System.Drawing.Color.Black;
            this.tBoxStatusBarLog.Location = new System.Drawing.Point(0, 0);
            this.tBoxStatusBarLog.Multiline = true;
            this.tBoxStatusBarLog.Name = "tBoxStatusBarLog";
            this.tBoxStatusBarLog.ReadOnly = true;
            this.tBoxStatusBarLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBoxStatusBarLog.Size = new System.Drawing.Size(684, 89);
            this.tBoxStatusBarLog.TabIndex = 7;
            this.tBoxStatusBarLog.Text = "\"Detecting devices... \"";
            // 
            // labSupply
            // 
            this.labSupply.AutoSize = true;
            this.labSupply.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSupply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSupply.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labSupply.Location = new System.Drawing.Point(376, 0);
            this.labSupply.Name = "labSupply";
            this.labSupply.Size = new System.Drawing.Size(64, 43);
            this.labSupply.TabIndex = 6;
            this.labSupply.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StatusBarView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tBoxStatusBarLog);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StatusBarView";
            this.Size = new System.Drawing.Size(684, 132);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTipsStatusBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labPowerOn;
        private System.Windows.Forms.Label labInterfaceStatus;
        private System.Windows.Forms.TextBox tBoxStatusBarLog;
        private System.Windows.Forms.Label labPosThreadAlive;
        private System.Windows.Forms.ProgressBar progressBarStatus;
        private System.Windows.Forms.Label labEncoderConnected;
        private System.Windows.Forms.Label labTemperature;
        private System.Windows.Forms.Label labSupply;
    }
}
