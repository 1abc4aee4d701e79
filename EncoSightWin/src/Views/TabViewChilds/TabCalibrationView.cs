/*
 * Places the self-calibration button beside a read-only instruction text. Other code can subscribe
 * to the button's clicks and can switch the button on or off from any thread. The button starts
 * disabled and stays off until AreButtonsEnable(true) is called.
 */
using System;
using System.Windows.Forms;

namespace EncoSightWin.Views.TabViewChilds
{
    /// <summary>
    /// Calibration tab: the self-calibration button and what it does.
    /// </summary>
    public class TabCalibrationView : UserControl, ITabCalibrationView
    {
        private System.ComponentModel.IContainer components = null;

        public TabCalibrationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The event has no backing field, because handlers are attached straight to the button's
        /// Click. The sender they receive is therefore the button.
        /// </summary>
        public event EventHandler ButSelfCalibrationClicked
        {
            add { this.butSelfCalibration.Click += value; }
            remove { this.butSelfCalibration.Click -= value; }
        }

        public void AreButtonsEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action<bool>(this.AreButtonsEnable), new object[] { isEnable });
                return;
            }
            this.butSelfCalibration.Enabled = isEnable;
        }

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
            this.tLPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.butSelfCalibration = new System.Windows.Forms.Button();
            this.tBoxSelfCalibration = new System.Windows.Forms.TextBox();
            this.tLPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLPanel1
            // 
            this.tLPanel1.ColumnCount = 2;
            this.tLPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tLPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel1.Controls.Add(this.butSelfCalibration, 0, 0);
            this.tLPanel1.Controls.Add(this.tBoxSelfCalibration, 1, 0);
            this.tLPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tLPanel1.Location = new System.Drawing.Point(0, 0);
            this.tLPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tLPanel1.Name = "tLPanel1";
            this.tLPanel1.RowCount = 1;
            this.tLPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel1.Size = new System.Drawing.Size(789, 68);
            this.tLPanel1.TabIndex = 0;
            // 
            // butSelfCalibration
            // 
            this.butSelfCalibration.Dock = System.Windows.Forms.DockStyle.Top;
            this.butSelfCalibration.Enabled = false;
            this.butSelfCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butSelfCalibration.Margin = new System.Windows.Forms.Padding(4);
            this.butSelfCalibration.Name = "butSelfCalibration";
            this.butSelfCalibration.Size = new System.Drawing.Size(183, 32);
            this.butSelfCalibration.TabIndex = 1;
            this.butSelfCalibration.Text = "Self-calibration";
            this.butSelfCalibration.UseVisualStyleBackColor = true;
            // 
            // tBoxSelfCalibration
            // 
            this.tBoxSelfCalibration.BackColor = System.Drawing.SystemColors.Window;
            this.tBoxSelfCalibration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBoxSelfCalibration.Cursor = System.Windows.Forms.Cursors.Default;
            this.tBoxSelfCalibration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBoxSelfCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxSelfCalibration.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxSelfCalibration.Multiline = true;
            this.tBoxSelfCalibration.Name = "tBoxSelfCalibration";
            this.tBoxSelfCalibration.ReadOnly = true;
            this.tBoxSelfCalibration.TabIndex = 2;
            this.tBoxSelfCalibration.TabStop = false;
            this.tBoxSelfCalibration.Text = "Self-calibration: turn the encoder ring at least one full turn within 10 seconds after starting.";
            // 
            // TabCalibrationView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tLPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TabCalibrationView";
            this.Size = new System.Drawing.Size(789, 706);
            this.tLPanel1.ResumeLayout(false);
            this.tLPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tLPanel1;
        private System.Windows.Forms.Button butSelfCalibration;
        private System.Windows.Forms.TextBox tBoxSelfCalibration;
    }
}
