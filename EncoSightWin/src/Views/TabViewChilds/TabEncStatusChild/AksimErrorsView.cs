/*
 * Shows a 32-bit encoder status word as a column of thirteen labels, each lit red for an error
 * bit, orange for a warning bit, or light gray when the bit is clear. ShowStatus repaints every
 * label from one status value, and ClearStatusLabels turns them all gray. Both can be called from
 * any thread because they first re-run themselves on the UI thread.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace EncoSightWin.Views.TabViewChilds.TabEncStatusChild
{
    public class AksimErrorsView : UserControl, IAksimErrorsView
    {
        #region Components
        // ReSharper disable once InconsistentNaming
        private IContainer components;
        /// <summary>
        /// Single-column table with one label per row. Rows 0 to 12 follow the status bits from
        /// high to low, and labels ending in E turn red while those ending in W turn orange.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Label labMagneticPatternE;
        private Label labTemperatureW;
        private Label labSignalAmplitudeLowW;
        private Label labSignalAmplitudeHighW;
        private Label labAccelerationE;
        private Label labMagneticSensorE;
        private Label labSensorReadingE;
        private Label labEncoderConfigurationE;
        private Label labSignalAmplitudeHighE;
        private Label labMultiturnCounterE;
        private Label labPowerSupplyE;
        private Label labSignalLostE;
        private Label labSystemE;
        #endregion

        public AksimErrorsView()
        {
            InitializeComponent();
        }

        public void ShowStatus(uint encoderStatus)
        {
            // Invoke blocks the caller until the UI thread has run ShowStatus with the same value,
            // so the labels are updated when the call returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action<uint>(ShowStatus), encoderStatus);
                return;
            }
            // Layout is suspended so the thirteen colour changes cause a single layout pass at
            // ResumeLayout.
            SuspendLayout();
            // Each label's colour comes from one mask test, so the result depends only on
            // encoderStatus and not on earlier calls. For example, 0x4041 (16384 + 64 + 1) turns
            // Signal amplitude high E and Acceleration E red, Signal amplitude low W orange, and
            // the rest gray.
            labMultiturnCounterE.BackColor = (encoderStatus & 32768u) == 32768u ? Color.Red : Color.LightGray;
            // Two bits, 14 and 7, light this one label, so it stays red while either of them is
            // set.
            labSignalAmplitudeHighE.BackColor = ((encoderStatus & 16384u) == 16384u) || ((encoderStatus & 128u) == 128u) ? Color.Red : Color.LightGray;
            labSignalAmplitudeHighW.BackColor = (encoderStatus & 8192u) == 8192u ? Color.Orange : Color.LightGray;
            labMagneticSensorE.BackColor = (encoderStatus & 4096u) == 4096u ? Color.Red : Color.LightGray;
            labSensorReadingE.BackColor = (encoderStatus & 2048u) == 2048u ? Color.Red : Color.LightGray;
            labEncoderConfigurationE.BackColor = (encoderStatus & 1024u) == 1024u ? Color.Red : Color.LightGray;
            labSignalAmplitudeLowW.BackColor = (encoderStatus & 64u) == 64u ? Color.Orange : Color.LightGray;
            labSignalLostE.BackColor = (encoderStatus & 32u) == 32u ? Color.Red : Color.LightGray;
            labTemperatureW.BackColor = (encoderStatus & 16u) == 16u ? Color.Orange : Color.LightGray;
            labPowerSupplyE.BackColor = (encoderStatus & 8u) == 8u ? Color.Red : Color.LightGray;
            labSystemE.BackColor = (encoderStatus & 4u) == 4u ? Color.Red : Color.LightGray;
            labMagneticPatternE.BackColor = (encoderStatus & 2u) == 2u ? Color.Red : Color.LightGray;
            labAccelerationE.BackColor = (encoderStatus & 1u) == 1u ? Color.Red : Color.LightGray;
            ResumeLayout();
        }

        public void ClearStatusLabels()
        {
            if (this.InvokeRequired)
            {
                // Gives the same result as ShowStatus(0): every label light gray.
                this.Invoke(new System.Action(ClearStatusLabels));
                return;
            }
            SuspendLayout();
            labMultiturnCounterE.BackColor = Color.LightGray;
            labSignalAmplitudeHighE.BackColor = Color.LightGray;
            labSignalAmplitudeHighW.BackColor = Color.LightGray;
            labMagneticSensorE.BackColor = Color.LightGray;
            labSensorReadingE.BackColor = Color.LightGray;
            labEncoderConfigurationE.BackColor = Color.LightGray;
            labSignalAmplitudeLowW.BackColor = Color.LightGray;
            labSignalLostE.BackColor = Color.LightGray;
            labTemperatureW.BackColor = Color.LightGray;
            labPowerSupplyE.BackColor = Color.LightGray;
            labSystemE.BackColor = Color.LightGray;
            labMagneticPatternE.BackColor = Color.LightGray;
            labAccelerationE.BackColor = Color.LightGray;
            ResumeLayout();
        }

        #region Dispose
        // ReSharper disable once InconsistentNaming
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes the controls in the Controls collection, including the
            // table and its labels.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        // ReSharper disable once InconsistentNaming
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labSystemE = new System.Windows.Forms.Label();
            this.labEncoderConfigurationE = new System.Windows.Forms.Label();
            this.labSensorReadingE = new System.Windows.Forms.Label();
            this.labMagneticSensorE = new System.Windows.Forms.Label();
            this.labPowerSupplyE = new System.Windows.Forms.Label();
            this.labMultiturnCounterE = new System.Windows.Forms.Label();
            this.labSignalAmplitudeHighE = new System.Windows.Forms.Label();
            this.labSignalAmplitudeHighW = new System.Windows.Forms.Label();
            this.labSignalAmplitudeLowW = new System.Windows.Forms.Label();
            this.labSignalLostE = new System.Windows.Forms.Label();
            this.labTemperatureW = new System.Windows.Forms.Label();
            this.labAccelerationE = new System.Windows.Forms.Label();
            this.labMagneticPatternE = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labSystemE, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.labAccelerationE, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.labMagneticPatternE, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.labEncoderConfigurationE, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labSensorReadingE, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labMagneticSensorE, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labPowerSupplyE, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.labMultiturnCounterE, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSignalAmplitudeHighE, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labSignalAmplitudeHighW, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labSignalAmplitudeLowW, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labSignalLostE, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labTemperatureW, 0, 8);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692544F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.689466F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(234, 467);
            this.tableLayoutPanel1.TabIndex = 31;
            // 
            // labSystemE
            // 
            this.labSystemE.AutoEllipsis = true;
            this.labSystemE.BackColor = System.Drawing.Color.LightGray;
            this.labSystemE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSystemE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSystemE.Location = new System.Drawing.Point(0, 350);
            this.labSystemE.Margin = new System.Windows.Forms.Padding(0);
            this.labSystemE.Name = "labSystemE";
            this.labSystemE.Size = new System.Drawing.Size(234, 35);
            this.labSystemE.TabIndex = 40;
            this.labSystemE.Text = "System E.";
            this.labSystemE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncoderConfigurationE
            // 
            this.labEncoderConfigurationE.AutoEllipsis = true;
            this.labEncoderConfigurationE.BackColor = System.Drawing.Color.LightGray;
            this.labEncoderConfigurationE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labEncoderConfigurationE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncoderConfigurationE.Location = new System.Drawing.Point(0, 175);
            this.labEncoderConfigurationE.Margin = new System.Windows.Forms.Padding(0);
            this.labEncoderConfigurationE.Name = "labEncoderConfigurationE";
            this.labEncoderConfigurationE.Size = new System.Drawing.Size(234, 35);
            this.labEncoderConfigurationE.TabIndex = 35;
            this.labEncoderConfigurationE.Text = "Encoder configuration E.";
            this.labEncoderConfigurationE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSensorReadingE
            // 
            this.labSensorReadingE.AutoEllipsis = true;
            this.labSensorReadingE.BackColor = System.Drawing.Color.LightGray;
            this.labSensorReadingE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSensorReadingE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSensorReadingE.Location = new System.Drawing.Point(0, 140);
            this.labSensorReadingE.Margin = new System.Windows.Forms.Padding(0);
            this.labSensorReadingE.Name = "labSensorReadingE";
            this.labSensorReadingE.Size = new System.Drawing.Size(234, 35);
            this.labSensorReadingE.TabIndex = 37;
            this.labSensorReadingE.Text = "Sensor reading E.";
            this.labSensorReadingE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labMagneticSensorE
            // 
            this.labMagneticSensorE.AutoEllipsis = true;
            this.labMagneticSensorE.BackColor = System.Drawing.Color.LightGray;
            this.labMagneticSensorE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labMagneticSensorE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMagneticSensorE.Location = new System.Drawing.Point(0, 105);
            this.labMagneticSensorE.Margin = new System.Windows.Forms.Padding(0);
            this.labMagneticSensorE.Name = "labMagneticSensorE";
            this.labMagneticSensorE.Size = new System.Drawing.Size(234, 35);
            this.labMagneticSensorE.TabIndex = 38;
            this.labMagneticSensorE.Text = "Magnetic sensor E.";
            this.labMagneticSensorE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labPowerSupplyE
            // 
            this.labPowerSupplyE.AutoEllipsis = true;
            this.labPowerSupplyE.BackColor = System.Drawing.Color.LightGray;
            this.labPowerSupplyE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPowerSupplyE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPowerSupplyE.Location = new System.Drawing.Point(0, 315);
            this.labPowerSupplyE.Margin = new System.Windows.Forms.Padding(0);
            this.labPowerSupplyE.Name = "labPowerSupplyE";
            this.labPowerSupplyE.Size = new System.Drawing.Size(234, 35);
            this.labPowerSupplyE.TabIndex = 36;
            this.labPowerSupplyE.Text = "Power supply E.";
            this.labPowerSupplyE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labMultiturnCounterE
            // 
            this.labMultiturnCounterE.AutoEllipsis = true;
            this.labMultiturnCounterE.BackColor = System.Drawing.Color.LightGray;
            this.labMultiturnCounterE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labMultiturnCounterE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMultiturnCounterE.Location = new System.Drawing.Point(0, 0);
            this.labMultiturnCounterE.Margin = new System.Windows.Forms.Padding(0);
            this.labMultiturnCounterE.Name = "labMultiturnCounterE";
            this.labMultiturnCounterE.Size = new System.Drawing.Size(234, 35);
            this.labMultiturnCounterE.TabIndex = 30;
            this.labMultiturnCounterE.Text = "Multiturn counter E.";
            this.labMultiturnCounterE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSignalAmplitudeHighE
            // 
            this.labSignalAmplitudeHighE.AutoEllipsis = true;
            this.labSignalAmplitudeHighE.BackColor = System.Drawing.Color.LightGray;
            this.labSignalAmplitudeHighE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSignalAmplitudeHighE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSignalAmplitudeHighE.Location = new System.Drawing.Point(0, 35);
            this.labSignalAmplitudeHighE.Margin = new System.Windows.Forms.Padding(0);
            this.labSignalAmplitudeHighE.Name = "labSignalAmplitudeHighE";
            this.labSignalAmplitudeHighE.Size = new System.Drawing.Size(234, 35);
            this.labSignalAmplitudeHighE.TabIndex = 34;
            this.labSignalAmplitudeHighE.Text = "Signal amplitude high E.";
            this.labSignalAmplitudeHighE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSignalAmplitudeHighW
            // 
            this.labSignalAmplitudeHighW.AutoEllipsis = true;
            this.labSignalAmplitudeHighW.BackColor = System.Drawing.Color.LightGray;
            this.labSignalAmplitudeHighW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSignalAmplitudeHighW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSignalAmplitudeHighW.Location = new System.Drawing.Point(0, 70);
            this.labSignalAmplitudeHighW.Margin = new System.Windows.Forms.Padding(0);
            this.labSignalAmplitudeHighW.Name = "labSignalAmplitudeHighW";
            this.labSignalAmplitudeHighW.Size = new System.Drawing.Size(234, 35);
            this.labSignalAmplitudeHighW.TabIndex = 40;
            this.labSignalAmplitudeHighW.Text = "Signal amplitude high W.";
            this.labSignalAmplitudeHighW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSignalAmplitudeLowW
            // 
            this.labSignalAmplitudeLowW.AutoEllipsis = true;
            this.labSignalAmplitudeLowW.BackColor = System.Drawing.Color.LightGray;
            this.labSignalAmplitudeLowW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSignalAmplitudeLowW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSignalAmplitudeLowW.Location = new System.Drawing.Point(0, 210);
            this.labSignalAmplitudeLowW.Margin = new System.Windows.Forms.Padding(0);
            this.labSignalAmplitudeLowW.Name = "labSignalAmplitudeLowW";
            this.labSignalAmplitudeLowW.Size = new System.Drawing.Size(234, 35);
            this.labSignalAmplitudeLowW.TabIndex = 41;
            this.labSignalAmplitudeLowW.Text = "Signal amplitude low W.";
            this.labSignalAmplitudeLowW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSignalLostE
            // 
            this.labSignalLostE.AutoEllipsis = true;
            this.labSignalLostE.BackColor = System.Drawing.Color.LightGray;
            this.labSignalLostE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labSignalLostE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSignalLostE.Location = new System.Drawing.Point(0, 245);
            this.labSignalLostE.Margin = new System.Windows.Forms.Padding(0);
            this.labSignalLostE.Name = "labSignalLostE";
            this.labSignalLostE.Size = new System.Drawing.Size(234, 35);
            this.labSignalLostE.TabIndex = 28;
            this.labSignalLostE.Text = "Signal lost E.";
            this.labSignalLostE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labTemperatureW
            // 
            this.labTemperatureW.AutoEllipsis = true;
            this.labTemperatureW.BackColor = System.Drawing.Color.LightGray;
            this.labTemperatureW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labTemperatureW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTemperatureW.Location = new System.Drawing.Point(0, 280);
            this.labTemperatureW.Margin = new System.Windows.Forms.Padding(0);
            this.labTemperatureW.Name = "labTemperatureW";
            this.labTemperatureW.Size = new System.Drawing.Size(234, 35);
            this.labTemperatureW.TabIndex = 42;
            this.labTemperatureW.Text = "Temperature W.";
            this.labTemperatureW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labAccelerationE
            // 
            this.labAccelerationE.AutoEllipsis = true;
            this.labAccelerationE.BackColor = System.Drawing.Color.LightGray;
            this.labAccelerationE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labAccelerationE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labAccelerationE.Location = new System.Drawing.Point(0, 420);
            this.labAccelerationE.Margin = new System.Windows.Forms.Padding(0);
            this.labAccelerationE.Name = "labAccelerationE";
            this.labAccelerationE.Size = new System.Drawing.Size(234, 47);
            this.labAccelerationE.TabIndex = 39;
            this.labAccelerationE.Text = "Acceleration E.";
            this.labAccelerationE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labMagneticPatternE
            // 
            this.labMagneticPatternE.AutoEllipsis = true;
            this.labMagneticPatternE.BackColor = System.Drawing.Color.LightGray;
            this.labMagneticPatternE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labMagneticPatternE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMagneticPatternE.Location = new System.Drawing.Point(0, 385);
            this.labMagneticPatternE.Margin = new System.Windows.Forms.Padding(0);
            this.labMagneticPatternE.Name = "labMagneticPatternE";
            this.labMagneticPatternE.Size = new System.Drawing.Size(234, 35);
            this.labMagneticPatternE.TabIndex = 27;
            this.labMagneticPatternE.Text = "Magnetic pattern E.";
            this.labMagneticPatternE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AksimErrorsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AksimErrorsView";
            this.Size = new System.Drawing.Size(234, 467);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
