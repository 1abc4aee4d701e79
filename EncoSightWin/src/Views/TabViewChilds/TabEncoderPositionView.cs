/*
 * Pairs a read button with a read-only, borderless position box in a top strip and fills the rest
 * with the single/multiturn chart. Callers subscribe to the button through the event. They drive
 * the position text, the button label and the enabled state through write-only setters, each of
 * which may be called from any thread. The button starts disabled, so a caller must enable it
 * before reading can begin.
 */
using System;
using System.Windows.Forms;
using EncoSightWin.Views.TabViewChilds.GraphViewChild;

namespace EncoSightWin.Views.TabViewChilds
{
    /// <summary>
    /// Position tab: start/stop button, total position text and the single/multiturn chart.
    /// </summary>
    public class TabEncoderPositionView : UserControl, ITabEncoderPositionView
    {
        private System.ComponentModel.IContainer components = null;

        public TabEncoderPositionView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached straight to the button's Click, so the sender they receive is the
        /// button, not this view.
        /// </summary>
        public event EventHandler OnReadEncoderPositionClicked
        {
            add { this.butReadEncoderPosition.Click += value; }
            remove { this.butReadEncoderPosition.Click -= value; }
        }

        public string SetPositionText
        {
            set
            {
                // From another thread, the setter re-runs itself on the UI thread through Invoke,
                // where InvokeRequired is false. The calling thread waits until the assignment is
                // done.
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() => SetPositionText = value));
                    return;
                }
                this.tBoxPosition.Text = value;
            }
        }

        public string SetButtonPositionReadStartText
        {
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() => SetButtonPositionReadStartText = value));
                    return;
                }
                this.butReadEncoderPosition.Text = value;
            }
        }

        public bool IsPositionReadingButtonEnable
        {
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() => IsPositionReadingButtonEnable = value));
                    return;
                }
                this.butReadEncoderPosition.Enabled = value;
            }
        }

        public IDoubleChartPosition DoubleChartPosition => this.sT_MTPositionView;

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
            this.tLPanelPosition = new System.Windows.Forms.TableLayoutPanel();
            this.butReadEncoderPosition = new System.Windows.Forms.Button();
            this.tBoxPosition = new System.Windows.Forms.TextBox();
            this.sT_MTPositionView = new EncoSightWin.Views.TabViewChilds.GraphViewChild.ST_MTPositionView();
            this.tLPanelPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLPanelPosition
            // 
            this.tLPanelPosition.ColumnCount = 2;
            this.tLPanelPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tLPanelPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanelPosition.Controls.Add(this.butReadEncoderPosition, 0, 0);
            this.tLPanelPosition.Controls.Add(this.tBoxPosition, 1, 0);
            this.tLPanelPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.tLPanelPosition.Location = new System.Drawing.Point(0, 0);
            this.tLPanelPosition.Name = "tLPanelPosition";
            this.tLPanelPosition.RowCount = 1;
            this.tLPanelPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanelPosition.Size = new System.Drawing.Size(789, 44);
            this.tLPanelPosition.TabIndex = 0;
            // 
            // butReadEncoderPosition
            // 
            this.butReadEncoderPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butReadEncoderPosition.Enabled = false;
            this.butReadEncoderPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butReadEncoderPosition.Margin = new System.Windows.Forms.Padding(4);
            this.butReadEncoderPosition.Name = "butReadEncoderPosition";
            this.butReadEncoderPosition.TabIndex = 1;
            this.butReadEncoderPosition.Text = "Start reading";
            this.butReadEncoderPosition.UseVisualStyleBackColor = true;
            // 
            // tBoxPosition
            // 
            this.tBoxPosition.BackColor = System.Drawing.SystemColors.Control;
            this.tBoxPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBoxPosition.Cursor = System.Windows.Forms.Cursors.Default;
            this.tBoxPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBoxPosition.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxPosition.Margin = new System.Windows.Forms.Padding(4, 9, 4, 4);
            this.tBoxPosition.Name = "tBoxPosition";
            this.tBoxPosition.ReadOnly = true;
            this.tBoxPosition.TabIndex = 2;
            this.tBoxPosition.TabStop = false;
            this.tBoxPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // sT_MTPositionView
            // 
            this.sT_MTPositionView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sT_MTPositionView.Name = "sT_MTPositionView";
            this.sT_MTPositionView.TabIndex = 3;
            // 
            // TabEncoderPositionView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.sT_MTPositionView);
            this.Controls.Add(this.tLPanelPosition);
            this.Name = "TabEncoderPositionView";
            this.Size = new System.Drawing.Size(789, 706);
            this.tLPanelPosition.ResumeLayout(false);
            this.tLPanelPosition.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tLPanelPosition;
        private System.Windows.Forms.Button butReadEncoderPosition;
        private System.Windows.Forms.TextBox tBoxPosition;
        private EncoSightWin.Views.TabViewChilds.GraphViewChild.ST_MTPositionView sT_MTPositionView;
    }
}
