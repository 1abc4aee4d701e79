namespace EncoSightWin.Views.TabViewChilds
{
    partial class TabEncConfig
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tLPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tBoxMTCounterValue = new System.Windows.Forms.TextBox();
            this.tBoxSetZeroPosition = new System.Windows.Forms.TextBox();
            this.butSetZeroPos = new System.Windows.Forms.Button();
            this.butFactoryReset = new System.Windows.Forms.Button();
            this.tBoxFactoryReset = new System.Windows.Forms.TextBox();
            this.butSetMultiturnCouP = new System.Windows.Forms.Button();
            this.tBoxSetMultiturnCouV = new System.Windows.Forms.TextBox();
            this.tBoxMTCounterInputValue = new System.Windows.Forms.TextBox();
            this.tLPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLPanel1
            // 
            this.tLPanel1.ColumnCount = 2;
            this.tLPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tLPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel1.Controls.Add(this.tBoxMTCounterValue, 1, 3);
            this.tLPanel1.Controls.Add(this.tBoxSetZeroPosition, 1, 1);
            this.tLPanel1.Controls.Add(this.butSetZeroPos, 0, 1);
            this.tLPanel1.Controls.Add(this.butFactoryReset, 0, 0);
            this.tLPanel1.Controls.Add(this.tBoxFactoryReset, 1, 0);
            this.tLPanel1.Controls.Add(this.butSetMultiturnCouP, 0, 2);
            this.tLPanel1.Controls.Add(this.tBoxSetMultiturnCouV, 1, 2);
            this.tLPanel1.Controls.Add(this.tBoxMTCounterInputValue, 0, 3);
            this.tLPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tLPanel1.Location = new System.Drawing.Point(0, 0);
            this.tLPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tLPanel1.Name = "tLPanel1";
            this.tLPanel1.RowCount = 4;
            this.tLPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00077F));
            this.tLPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00078F));
            this.tLPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.99828F));
            this.tLPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00016F));
            this.tLPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLPanel1.Size = new System.Drawing.Size(789, 274);
            this.tLPanel1.TabIndex = 0;
            // 
            // tBoxMTCounterValue
            // 
            this.tBoxMTCounterValue.AllowDrop = true;
            this.tBoxMTCounterValue.BackColor = System.Drawing.SystemColors.Window;
            this.tBoxMTCounterValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBoxMTCounterValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.tBoxMTCounterValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBoxMTCounterValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxMTCounterValue.Location = new System.Drawing.Point(195, 208);
            this.tBoxMTCounterValue.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxMTCounterValue.Multiline = true;
            this.tBoxMTCounterValue.Name = "tBoxMTCounterValue";
            this.tBoxMTCounterValue.ReadOnly = true;
            this.tBoxMTCounterValue.Size = new System.Drawing.Size(590, 62);
            this.tBoxMTCounterValue.TabIndex = 9;
            this.tBoxMTCounterValue.TabStop = false;
            this.tBoxMTCounterValue.Text = "New value of a multiturn counter preset. The input number must be a positive value from 0 to 65535. When value is valid the button \"Set multiturn counter\" is enabled.";
            // 
            // tBoxSetZeroPosition
            // 
            this.tBoxSetZeroPosition.AllowDrop = true;
            this.tBoxSetZeroPosition.BackColor = System.Drawing.SystemColors.Window;
            this.tBoxSetZeroPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBoxSetZeroPosition.Cursor = System.Windows.Forms.Cursors.Default;
            this.tBoxSetZeroPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBoxSetZeroPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxSetZeroPosition.Location = new System.Drawing.Point(195, 72);
            this.tBoxSetZeroPosition.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxSetZeroPosition.Multiline = true;
            this.tBoxSetZeroPosition.Name = "tBoxSetZeroPosition";
            this.tBoxSetZeroPosition.ReadOnly = true;
            this.tBoxSetZeroPosition.Size = new System.Drawing.Size(590, 60);
            this.tBoxSetZeroPosition.TabIndex = 5;
            this.tBoxSetZeroPosition.TabStop = false;
            this.tBoxSetZeroPosition.Text = "Current encoder singleturn position will be set as new start point for a singleturn position scale.\r\n";
            // 
            // butSetZeroPos
            // 
            this.butSetZeroPos.Dock = System.Windows.Forms.DockStyle.Top;
            this.butSetZeroPos.Enabled = false;
            this.butSetZeroPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butSetZeroPos.Location = new System.Drawing.Point(4, 72);
            this.butSetZeroPos.Margin = new System.Windows.Forms.Padding(4);
            this.butSetZeroPos.Name = "butSetZeroPos";
            this.butSetZeroPos.Size = new System.Drawing.Size(183, 32);
            this.butSetZeroPos.TabIndex = 10;
            this.butSetZeroPos.Text = "Set zero position";
            this.butSetZeroPos.UseVisualStyleBackColor = true;
            // 
            // butFactoryReset
            // 
            this.butFactoryReset.Dock = System.Windows.Forms.DockStyle.Top;
            this.butFactoryReset.Enabled = false;
            this.butFactoryReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butFactoryReset.Location = new System.Drawing.Point(4, 4);
            this.butFactoryReset.Margin = new System.Windows.Forms.Padding(4);
            this.butFactoryReset.Name = "butFactoryReset";
            this.butFactoryReset.Size = new System.Drawing.Size(183, 32);
            this.butFactoryReset.TabIndex = 9;
            this.butFactoryReset.Text = "Factory reset";
            this.butFactoryReset.UseVisualStyleBackColor = true;
            // 
            // tBoxFactoryReset
            // 
            this.tBoxFactoryReset.AllowDrop = true;
            this.tBoxFactoryReset.BackColor = System.Drawing.SystemColors.Window;
            this.tBoxFactoryReset.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBoxFactoryReset.Cursor = System.Windows.Forms.Cursors.Default;
            this.tBoxFactoryReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBoxFactoryReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxFactoryReset.Location = new System.Drawing.Point(195, 4);
            this.tBoxFactoryReset.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxFactoryReset.Multiline = true;
            this.tBoxFactoryReset.Name = "tBoxFactoryReset";
            this.tBoxFactoryReset.ReadOnly = true;
            this.tBoxFactoryReset.Size = new System.Drawing.Size(590, 60);
            this.tBoxFactoryReset.TabIndex = 4;
            this.tBoxFactoryReset.TabStop = false;
            this.tBoxFactoryReset.Text = "Resetting the encoder to factory settings will set all programed parameters to the default ones.\r\n";
            // 
            // butSetMultiturnCouP
            // 
            this.butSetMultiturnCouP.Dock = System.Windows.Forms.DockStyle.Top;
            this.butSetMultiturnCouP.Enabled = false;
            this.butSetMultiturnCouP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butSetMultiturnCouP.Location = new System.Drawing.Point(4, 140);
            this.butSetMultiturnCouP.Margin = new System.Windows.Forms.Padding(4);
            this.butSetMultiturnCouP.Name = "butSetMultiturnCouP";
            this.butSetMultiturnCouP.Size = new System.Drawing.Size(183, 31);
            this.butSetMultiturnCouP.TabIndex = 12;
            this.butSetMultiturnCouP.Text = "Set multiturn counter\r\n";
            this.butSetMultiturnCouP.UseVisualStyleBackColor = true;
            // 
            // tBoxSetMultiturnCouV
            // 
            this.tBoxSetMultiturnCouV.AllowDrop = true;
            this.tBoxSetMultiturnCouV.BackColor = System.Drawing.SystemColors.Window;
            this.tBoxSetMultiturnCouV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBoxSetMultiturnCouV.Cursor = System.Windows.Forms.Cursors.Default;
            this.tBoxSetMultiturnCouV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBoxSetMultiturnCouV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxSetMultiturnCouV.Location = new System.Drawing.Point(195, 140);
            this.tBoxSetMultiturnCouV.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxSetMultiturnCouV.Multiline = true;
            this.tBoxSetMultiturnCouV.Name = "tBoxSetMultiturnCouV";
            this.tBoxSetMultiturnCouV.ReadOnly = true;
            this.tBoxSetMultiturnCouV.Size = new System.Drawing.Size(590, 60);
            this.tBoxSetMultiturnCouV.TabIndex = 7;
            this.tBoxSetMultiturnCouV.TabStop = false;
            this.tBoxSetMultiturnCouV.Text = "Multiturn counter preset is available only in a multiturn encoder. User must write new value of multiturn counter preset.\r\n\r\n";
            // 
            // tBoxMTCounterInputValue
            // 
            this.tBoxMTCounterInputValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.tBoxMTCounterInputValue.Enabled = false;
            this.tBoxMTCounterInputValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxMTCounterInputValue.Location = new System.Drawing.Point(4, 208);
            this.tBoxMTCounterInputValue.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxMTCounterInputValue.Name = "tBoxMTCounterInputValue";
            this.tBoxMTCounterInputValue.Size = new System.Drawing.Size(183, 22);
            this.tBoxMTCounterInputValue.TabIndex = 13;
            // 
            // TabEncConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.tLPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TabEncConfig";
            this.Size = new System.Drawing.Size(789, 706);
            this.tLPanel1.ResumeLayout(false);
            this.tLPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tLPanel1;
        private System.Windows.Forms.Button butFactoryReset;
        private System.Windows.Forms.Button butSetZeroPos;
        private System.Windows.Forms.TextBox tBoxFactoryReset;
        private System.Windows.Forms.TextBox tBoxSetZeroPosition;
        private System.Windows.Forms.Button butSetMultiturnCouP;
        private System.Windows.Forms.TextBox tBoxSetMultiturnCouV;
        private System.Windows.Forms.TextBox tBoxMTCounterInputValue;
        private System.Windows.Forms.TextBox tBoxMTCounterValue;
    }
}
