/*
 * Shows encoder warnings and errors as eleven labels stacked in a column. Each label turns orange
 * (warning) or red (error) when its whole bit mask is present in a 32-bit status word, and light
 * gray otherwise. ShowStatus and ClearStatusLabels may be called from any thread; each re-runs
 * itself on the control's thread through Invoke, which blocks the caller until the labels are
 * painted. The constructor builds the labels once, inside a single-column table of equal-height
 * rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EncoSightWin.Views.TabViewChilds.TabEncStatusChild
{
    /// <summary>
    /// A user control that displays the encoder's various errors and warnings
    /// as labels with colored backgrounds
    /// </summary>
    public class OrbisErrorsView : UserControl, IOrbisErrorsView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// After construction, only the BackColor of these labels changes, and only through
        /// ShowStatus or ClearStatusLabels.
        /// </summary>
        private System.Windows.Forms.Label labEncStatusMultiturnE;
        private System.Windows.Forms.Label labEncStatusSafetyComE;
        private System.Windows.Forms.Label labEncStatusAngleComE;
        private System.Windows.Forms.Label labEncStatusSystemE;
        private System.Windows.Forms.Label labEncStatusSignalHighE;
        private System.Windows.Forms.Label labEncStatusSignalLowE;
        private System.Windows.Forms.Label labEncStatusSignalHighW;
        private System.Windows.Forms.Label labEncStatusSignalLowW;
        private System.Windows.Forms.Label labEncStatusMultiturnW;
        private System.Windows.Forms.Label labEncStatusTemperatureW;
        private System.Windows.Forms.Label labEncStatusOverspeedW;
        /// <summary>
        /// Holds the labels in rows 0 to 10, with the errors above the warnings.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Ctor for the OrbisErrorsView class
        /// </summary>
        public OrbisErrorsView()
        {
            // Must run first, because it creates every label that the two update methods write to.
            InitializeComponent();
        }

        /// <summary>
        /// Updates the status bits for the supplied encoder status code bits
        /// </summary>
        /// <param name="encoderStatus">The 32-bit status code encoder status mask</param>
        public void ShowStatus(uint encoderStatus)
        {
            // possibly called from a different thread, so invoke on correct thread
            if (this.InvokeRequired)
            {
                // Re-enters on the UI thread with the same status word, then returns so the body
                // does not also run on the calling thread.
                Invoke(new Action<uint>(ShowStatus), new object[] { encoderStatus });
                return;
            }

            SuspendLayout();
            // warnings
            labEncStatusMultiturnW.BackColor =   ((encoderStatus & 264u) == 264u) ? Color.Orange : Color.LightGray;
            labEncStatusOverspeedW.BackColor =   ((encoderStatus & 272u) == 272u) ? Color.Orange : Color.LightGray;
            labEncStatusTemperatureW.BackColor = ((encoderStatus & 288u) == 288u) ? Color.Orange : Color.LightGray;
            labEncStatusSignalHighW.BackColor =  ((encoderStatus & 320u) == 320u) ? Color.Orange : Color.LightGray;
            labEncStatusSignalLowW.BackColor =   ((encoderStatus & 384u) == 384u) ? Color.Orange : Color.LightGray;
            // errors
            labEncStatusMultiturnE.BackColor =   ((encoderStatus & 776u) == 776u) ? Color.Red : Color.LightGray;
            labEncStatusSignalHighE.BackColor =  ((encoderStatus & 832u) == 832u) ? Color.Red : Color.LightGray;
            labEncStatusSignalLowE.BackColor =   ((encoderStatus & 896u) == 896u) ? Color.Red : Color.LightGray;
            labEncStatusSafetyComE.BackColor =   ((encoderStatus & 4864u) == 4864u) ? Color.Red : Color.LightGray;
            labEncStatusAngleComE.BackColor =    ((encoderStatus & 8960u) == 8960u) ? Color.Red : Color.LightGray;
            // The system error has two masks and lights red if either one is fully present.
            labEncStatusSystemE.BackColor =    
                    ((encoderStatus & 17152u) == 17152u ||
                    (encoderStatus & 33536u) == 33536u) ? Color.Red : Color.LightGray;
            ResumeLayout();
        }

        /// <summary>
        /// Clears all status labels
        /// </summary>
        public void ClearStatusLabels()
        {
            // possibly called from a different thread, so invoke on correct thread
            if (this.InvokeRequired)
            {
                // The same thread hop as ShowStatus, but with no argument to pass.
                Invoke(new Action(ClearStatusLabels));
                return;
            }

            this.SuspendLayout();
            //Warnings
            labEncStatusMultiturnW.BackColor = Color.LightGray;
            labEncStatusOverspeedW.BackColor = Color.LightGray;
            labEncStatusTemperatureW.BackColor = Color.LightGray;
            labEncStatusSignalHighW.BackColor = Color.LightGray;
            labEncStatusSignalLowW.BackColor = Color.LightGray;
            //Errors         
            labEncStatusMultiturnE.BackColor = Color.LightGray;
            labEncStatusSignalHighE.BackColor = Color.LightGray;
            labEncStatusSignalLowE.BackColor = Color.LightGray;
            labEncStatusSafetyComE.BackColor = Color.LightGray;
            labEncStatusAngleComE.BackColor = Color.LightGray;          
            labEncStatusSystemE.BackColor = Color.LightGray;
            ResumeLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check skips it;
            // base.Dispose then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labEncStatusMultiturnE = new System.Windows.Forms.Label();
            this.labEncStatusSafetyComE = new System.Windows.Forms.Label();
            this.labEncStatusAngleComE = new System.Windows.Forms.Label();
            this.labEncStatusSystemE = new System.Windows.Forms.Label();
            this.labEncStatusSignalHighE = new System.Windows.Forms.Label();
            this.labEncStatusSignalLowE = new System.Windows.Forms.Label();
            this.labEncStatusSignalHighW = new System.Windows.Forms.Label();
            this.labEncStatusSignalLowW = new System.Windows.Forms.Label();
            this.labEncStatusMultiturnW = new System.Windows.Forms.Label();
            this.labEncStatusTemperatureW = new System.Windows.Forms.Label();
            this.labEncStatusOverspeedW = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labEncStatusMultiturnE
            // 
            this.labEncStatusMultiturnE.AutoEllipsis = true;
            this.labEncStatusMultiturnE.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusMultiturnE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusMultiturnE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusMultiturnE.Location = new System.Drawing.Point(0, 0);
            this.labEncStatusMultiturnE.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusMultiturnE.Name = "labEncStatusMultiturnE";
            this.labEncStatusMultiturnE.Size = new System.Drawing.Size(206, 37);
            this.labEncStatusMultiturnE.TabIndex = 46;
            this.labEncStatusMultiturnE.Text = "Multiturn E.";
            this.labEncStatusMultiturnE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncStatusSafetyComE
            // 
            this.labEncStatusSafetyComE.AutoEllipsis = true;
            this.labEncStatusSafetyComE.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusSafetyComE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusSafetyComE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusSafetyComE.Location = new System.Drawing.Point(0, 37);
            this.labEncStatusSafetyComE.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusSafetyComE.Name = "labEncStatusSafetyComE";
            this.labEncStatusSafetyComE.Size = new System.Drawing.Size(206, 37);
            this.labEncStatusSafetyComE.TabIndex = 46;
            this.labEncStatusSafetyComE.Text = "Safety Comparison E.";
            this.labEncStatusSafetyComE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncStatusAngleComE
            // 
            this.labEncStatusAngleComE.AutoEllipsis = true;
            this.labEncStatusAngleComE.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusAngleComE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusAngleComE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusAngleComE.Location = new System.Drawing.Point(0, 74);
            this.labEncStatusAngleComE.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusAngleComE.Name = "labEncStatusAngleComE";
            this.labEncStatusAngleComE.Size = new System.Drawing.Size(206, 37);
            this.labEncStatusAngleComE.TabIndex = 47;
            this.labEncStatusAngleComE.Text = "Angle Comparison E.";
            this.labEncStatusAngleComE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncStatusSystemE
            // 
            this.labEncStatusSystemE.AutoEllipsis = true;
            this.labEncStatusSystemE.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusSystemE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusSystemE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusSystemE.Location = new System.Drawing.Point(0, 111);
            this.labEncStatusSystemE.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusSystemE.Name = "labEncStatusSystemE";
            this.labEncStatusSystemE.Size = new System.Drawing.Size(206, 37);
            this.labEncStatusSystemE.TabIndex = 48;
            this.labEncStatusSystemE.Text = "System E.";
            this.labEncStatusSystemE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncStatusSignalHighE
            // 
            this.labEncStatusSignalHighE.AutoEllipsis = true;
            this.labEncStatusSignalHighE.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusSignalHighE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusSignalHighE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusSignalHighE.Location = new System.Drawing.Point(0, 148);
            this.labEncStatusSignalHighE.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusSignalHighE.Name = "labEncStatusSignalHighE";
            this.labEncStatusSignalHighE.Size = new System.Drawing.Size(206, 37);
            this.labEncStatusSignalHighE.TabIndex = 50;
            this.labEncStatusSignalHighE.Text = "Signal High E.";
            this.labEncStatusSignalHighE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncStatusSignalLowE
            // 
            this.labEncStatusSignalLowE.AutoEllipsis = true;
            this.labEncStatusSignalLowE.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusSignalLowE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusSignalLowE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusSignalLowE.Location = new System.Drawing.Point(0, 185);
            this.labEncStatusSignalLowE.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusSignalLowE.Name = "labEncStatusSignalLowE";
            this.labEncStatusSignalLowE.Size = new System.Drawing.Size(206, 37);
            this.labEncStatusSignalLowE.TabIndex = 51;
            this.labEncStatusSignalLowE.Text = "Signal Low E.";
            this.labEncStatusSignalLowE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncStatusSignalHighW
            // 
            this.labEncStatusSignalHighW.AutoEllipsis = true;
            this.labEncStatusSignalHighW.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusSignalHighW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusSignalHighW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusSignalHighW.Location = new System.Drawing.Point(0, 222);
            this.labEncStatusSignalHighW.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusSignalHighW.Name = "labEncStatusSignalHighW";
            this.labEncStatusSignalHighW.Size = new System.Drawing.Size(206, 37);
            this.labEncStatusSignalHighW.TabIndex = 52;
            this.labEncStatusSignalHighW.Text = "Signal High W.";
            this.labEncStatusSignalHighW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncStatusSignalLowW
            // 
            this.labEncStatusSignalLowW.AutoEllipsis = true;
            this.labEncStatusSignalLowW.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusSignalLowW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusSignalLowW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusSignalLowW.Location = new System.Drawing.Point(0, 259);
            this.labEncStatusSignalLowW.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusSignalLowW.Name = "labEncStatusSignalLowW";
            this.labEncStatusSignalLowW.Size = new System.Drawing.Size(206, 37);
            this.labEncStatusSignalLowW.TabIndex = 53;
            this.labEncStatusSignalLowW.Text = "Signal Low W.";
            this.labEncStatusSignalLowW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncStatusMultiturnW
            // 
            this.labEncStatusMultiturnW.AutoEllipsis = true;
            this.labEncStatusMultiturnW.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusMultiturnW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusMultiturnW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusMultiturnW.Location = new System.Drawing.Point(0, 296);
            this.labEncStatusMultiturnW.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusMultiturnW.Name = "labEncStatusMultiturnW";
            this.labEncStatusMultiturnW.Size = new System.Drawing.Size(206, 37);
            this.labEncStatusMultiturnW.TabIndex = 54;
            this.labEncStatusMultiturnW.Text = "Multiturn W.";
            this.labEncStatusMultiturnW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncStatusTemperatureW
            // 
            this.labEncStatusTemperatureW.AutoEllipsis = true;
            this.labEncStatusTemperatureW.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusTemperatureW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusTemperatureW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusTemperatureW.Location = new System.Drawing.Point(0, 333);
            this.labEncStatusTemperatureW.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusTemperatureW.Name = "labEncStatusTemperatureW";
            this.labEncStatusTemperatureW.Size = new System.Drawing.Size(206, 37);
            this.labEncStatusTemperatureW.TabIndex = 55;
            this.labEncStatusTemperatureW.Text = "Temperature W.";
            this.labEncStatusTemperatureW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncStatusOverspeedW
            // 
            this.labEncStatusOverspeedW.AutoEllipsis = true;
            this.labEncStatusOverspeedW.BackColor = System.Drawing.Color.LightGray;
            this.labEncStatusOverspeedW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncStatusOverspeedW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncStatusOverspeedW.Location = new System.Drawing.Point(0, 370);
            this.labEncStatusOverspeedW.Margin = new System.Windows.Forms.Padding(0);
            this.labEncStatusOverspeedW.Name = "labEncStatusOverspeedW";
            this.labEncStatusOverspeedW.Size = new System.Drawing.Size(206, 41);
            this.labEncStatusOverspeedW.TabIndex = 56;
            this.labEncStatusOverspeedW.Text = "Overspeed W.";
            this.labEncStatusOverspeedW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusOverspeedW, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusTemperatureW, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusMultiturnW, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusSignalLowW, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusSignalHighW, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusSignalLowE, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusSignalHighE, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusSystemE, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusAngleComE, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusSafetyComE, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labEncStatusMultiturnE, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(206, 411);
            this.tableLayoutPanel1.TabIndex = 42;
            // 
            // OrbisErrorsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OrbisErrorsView";
            this.Size = new System.Drawing.Size(206, 411);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
