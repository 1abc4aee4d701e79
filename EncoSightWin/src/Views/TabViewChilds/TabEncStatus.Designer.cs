#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EncoSightWin.Views.TabViewChilds.TabEncStatusChild;
using System.Windows.Forms.DataVisualization.Charting;

namespace EncoSightWin.Views.TabViewChilds
    {
    public class TabEncStatus : UserControl, ITabEncStatus
        {
        private IContainer components;

        private Panel panelEncoderPosition;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tabLayPanEncPosToolBar;
        private Button butReadEncoderStatus;
        private TableLayoutPanel tabLayPanelEncPosition;
        private Label labSingleturnPosition;
        private TextBox tBoxSingleturnPosition;
        private ComboBox cBoxSinPosDisplayAs;
        private Label labSamples;
        private Label labMultiturnPosition;
        private TextBox tBoxMultiturnPosition;
        private ComboBox cBoxMulPosDisplayAs;
        private Panel panelGraphCommands;
        private Label labShowGraph;
        private ComboBox cBoxShowGraph;
        private ComboBox cBoxNumOfSamples;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private TableLayoutPanel tabLayPanelEncPosStatus;
        private Label labEncPosCRCError;
        private Label labEncPosError;
        private Label labEncPosWarning;
        //Graph
        public readonly PosGraphView posGraphView;
        public readonly PosAmpGraphView ampPosGraphView;
        public readonly SpeedGraphView speedGraphView;
        //SSI Errors
        public readonly AksimErrorsView aksimErrorsView;
        public readonly OrbisErrorsView orbisErrorsView;


        public TabEncStatus()
            {
            this.InitializeComponent();
            this.cBoxSinPosDisplayAs.SelectedIndex = 0;
            this.cBoxMulPosDisplayAs.SelectedIndex = 0;
            this.cBoxNumOfSamples.SelectedIndex = 4;
            this.cBoxShowGraph.SelectedIndex = 0;
            this.posGraphView = new PosGraphView { Dock = DockStyle.Fill };
            this.ampPosGraphView = new PosAmpGraphView { Dock = DockStyle.Fill };
            this.speedGraphView = new SpeedGraphView() { Dock = DockStyle.Fill };
            this.aksimErrorsView = new AksimErrorsView() { Dock = DockStyle.Fill };
            this.orbisErrorsView = new OrbisErrorsView() { Dock = DockStyle.Fill };
            }
        //ITabEncStatus implementation
        public IOrbisErrorsView IOrbisErrorsView { get { return this.orbisErrorsView; } }
        public IAksimErrorsView IAksimErrorsView { get { return this.aksimErrorsView; } }
        public string SetButPosReadStartText { set
            {
            if (this.InvokeRequired) { this.Invoke(new Action(() => this.SetButPosReadStartText = value)); return; }
            this.butReadEncoderStatus.Text = value;
            } }
        public bool IsButPosReadStartsEnabled { set
            {
            if (this.InvokeRequired) { this.Invoke(new Action(() => this.IsButPosReadStartsEnabled = value)); return; }
            this.butReadEncoderStatus.Enabled = value;
            }}
        public void IsMultiturnPosEnable(bool isEnable) 
            {
            if (this.InvokeRequired) { this.Invoke(new Action<bool>(this.IsMultiturnPosEnable), new object[] { isEnable }); return; }
            this.tBoxMultiturnPosition.Visible = 
            this.cBoxMulPosDisplayAs.Visible = 
            this.labMultiturnPosition.Visible = isEnable;
            }
        public void ShowPosition(string posST, string posMT, bool posW, bool posE, bool posCRC)
            {
            if (this.InvokeRequired) { this.Invoke(new Action<string,string,bool,bool,bool>(this.ShowPosition), new object[] { posST, posMT, posW, posE, posCRC }); return; }
            this.SuspendLayout();
            this.tBoxMultiturnPosition.Text = posMT;
            this.tBoxSingleturnPosition.Text = posST;
            this.labEncPosWarning.BackColor = posW ? Color.Orange : Color.DarkGray; 
            this.labEncPosError.BackColor = posE ? Color.Red : Color.DarkGray;
            this.labEncPosCRCError.BackColor = posCRC ? Color.Red : Color.DarkGray;
            this.ResumeLayout();
            
            }
        public string GetCBoxSinPosDisplayAsText 
            {
            get
                {
                if (InvokeRequired) return (string)Invoke(new Func<string>(() => this.GetCBoxSinPosDisplayAsText));
                return this.cBoxSinPosDisplayAs.Text;
                }
            }
        public string GetCBoxMulPosDisplayAsText
            {
            get
                {
                if (InvokeRequired) return (string)Invoke(new Func<string>(() => this.GetCBoxMulPosDisplayAsText));
                return this.cBoxMulPosDisplayAs.Text;
                }
            }
        public string GetcBoxShowGraphText
            {
            get
                {
                if (InvokeRequired) return (string)this.Invoke(new Func<string>(() => this.GetcBoxShowGraphText));
                return cBoxShowGraph.Text;
                }
            }
        public event EventHandler OnReadEncoderStatusClicked
            {
            add { this.butReadEncoderStatus.Click += value; }
            remove  { this.butReadEncoderStatus.Click -= value; }
            }
        public event EventHandler CBoxSinPosDisplayAsDropDownClosed
            {
            add
                {
                this.cBoxSinPosDisplayAs.DropDownClosed += value;
                }
            remove { this.cBoxSinPosDisplayAs.DropDownClosed -= value; }
            }
        public event EventHandler CBoxMulPosDisplayAsDropDownClosed
            {
            add
                {
                this.cBoxMulPosDisplayAs.DropDownClosed += value;
                }
            remove { this.cBoxMulPosDisplayAs.DropDownClosed -= value; }
            }
        public event EventHandler CBoxNumOfSamplesDropDownClosed
            {
            add
                {
                this.cBoxNumOfSamples.DropDownClosed += value;
                }
            remove { this.cBoxNumOfSamples.DropDownClosed -= value; }
            }
        public event EventHandler CBoxShowGraphDropDownClosed
            {
            add
                {
                this.cBoxShowGraph.DropDownClosed += value;
                }
            remove { this.cBoxShowGraph.DropDownClosed -= value; }
            }
        public void TabEncStatusClearGraph()
            {
            if (this.InvokeRequired) { Invoke(new Action(this.TabEncStatusClearGraph)); return; }
            this.splitContainer3.Panel1.Controls.Clear();
            }
        public void AddPositionGraph()
            {
            if (this.InvokeRequired) { Invoke(new Action(this.AddPositionGraph)); return; }
            this.splitContainer3.Panel1.Controls.Add(this.posGraphView);
            }
        public void AddAmplitudePositionGraph()
            {
            if (this.InvokeRequired) { Invoke(new Action(this.AddAmplitudePositionGraph)); return; }
            this.splitContainer3.Panel1.Controls.Add(this.ampPosGraphView);
            }
        public void AddSpeedGraph()
            {
            if (InvokeRequired) { this.Invoke(new Action(this.AddSpeedGraph)); return; }
            this.splitContainer3.Panel1.Controls.Add(this.speedGraphView);
            }
        public int GetNumOfSamples()
            {
            if (this.InvokeRequired) return (int)Invoke(new Func<int>(() => this.GetNumOfSamples()));               
            var numberOfSamples = Convert.ToInt32(this.cBoxNumOfSamples.SelectedItem);
            this.posGraphView.STPosChart.ChartAreas[0].AxisX.Maximum = numberOfSamples;
            this.posGraphView
                .STPosChart
                .ChartAreas[0]
                .AxisX.MajorGrid.IntervalOffset = -1;
            this.speedGraphView
                .SpeedChart
                .ChartAreas[0]
                .AxisX.Maximum = numberOfSamples;
            return Convert.ToInt32(this.cBoxNumOfSamples.SelectedItem);
            }
        public void SetGraphsPropertiesOnDegrees()
            {
            if (InvokeRequired) { Invoke(new Action(this.SetGraphsPropertiesOnDegrees)); return; }
            this.posGraphView.STPosChart.ChartAreas[0].AxisY.Minimum = 0;
            this.posGraphView.STPosChart.ChartAreas[0].AxisY.Interval = 60;
            this.posGraphView.STPosChart.ChartAreas[0].AxisY.Maximum = 360;
            this.posGraphView.STPosChart.ChartAreas[0].AxisY.Title = "Position (DEG)";

            this.ampPosGraphView.STPosChart.ChartAreas[0].AxisX.Minimum = 0;
            this.ampPosGraphView.STPosChart.ChartAreas[0].AxisX.Interval = 60;
            this.ampPosGraphView.STPosChart.ChartAreas[0].AxisX.Maximum = 360;
            this.ampPosGraphView.STPosChart.ChartAreas[0].AxisX.Title = "Position (DEG)";
            }
        public void ZoomResetCurrentChart()
            {
            this.ResetChartZoom(this.posGraphView.STPosChart);
            this.ResetChartZoom(this.ampPosGraphView.STPosChart);
            this.ResetChartZoom(this.speedGraphView.SpeedChart);
            }
        public void ResetChartZoom(Chart chart1)
            {
            if (InvokeRequired) { this.Invoke(new Action<Chart>(this.ResetChartZoom), new object[] { chart1 }); return; }
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisX.ScaleView.Zoom(double.NaN, double.NaN);
            chart1.ChartAreas[0].AxisY.ScaleView.Zoom(double.NaN, double.NaN);
            chart1.ChartAreas[0].CursorX.SelectionStart = double.NaN; chart1.ChartAreas[0].CursorX.SelectionEnd = double.NaN;
            chart1.ChartAreas[0].CursorY.SelectionStart = double.NaN; chart1.ChartAreas[0].CursorY.SelectionEnd = double.NaN;
            chart1.ChartAreas[0].CursorX.SetCursorPosition(double.NaN);
            chart1.ChartAreas[0].CursorY.SetCursorPosition(double.NaN);
            }
        public void SetGraphPropertiesOnCount(int STResolution)
            {
            if (this.InvokeRequired) { this.Invoke(new Action<int>(this.SetGraphPropertiesOnCount), new object[] { STResolution }); return; }
            this.posGraphView.STPosChart.ChartAreas[0].AxisY.Maximum = STResolution + 100;
            this.posGraphView.STPosChart.ChartAreas[0].AxisY.Interval = 0;
            this.posGraphView.STPosChart.ChartAreas[0].AxisY.Title = "Position (DEC)";

            this.ampPosGraphView.STPosChart.ChartAreas[0].AxisX.Maximum = STResolution + 100;
            this.ampPosGraphView.STPosChart.ChartAreas[0].AxisX.Interval = 0;
            this.ampPosGraphView.STPosChart.ChartAreas[0].AxisX.Title = "Position (DEC)";
            }
        public void SetPositionChartSeries(uint[] yPosArray, uint[] yPosWarningArrey, uint[] yPosErrorArrey)
            {
            if (InvokeRequired) { Invoke(new Action<uint[], uint[], uint[]>(this.SetPositionChartSeries), new object[] { yPosArray, yPosWarningArrey, yPosErrorArrey }); return; }
            this.SuspendLayout();
            this.posGraphView.STPosChart.Series["SerPos"].Points.DataBindY(yPosArray);
            this.posGraphView.STPosChart.Series["SerWar"].Points.DataBindY(yPosWarningArrey);
            this.posGraphView.STPosChart.Series["SerErr"].Points.DataBindY(yPosErrorArrey);
            this.ResumeLayout();
            }
        public void SetAmpPosChartSeriesArray(uint[] yPosArray, uint[] yPosWarningArrey, uint[] yPosErrorArrey, uint[] yAmpArray)
            {
            if (InvokeRequired) { this.Invoke(new Action<uint[], uint[], uint[], uint[]>(this.SetAmpPosChartSeriesArray), new object[] { yPosArray,yPosWarningArrey,yPosErrorArrey,yAmpArray }); return; }
            this.SuspendLayout();
            this.ampPosGraphView.STPosChart.Series[0].Points.DataBindXY(yPosArray, yAmpArray);
            this.ampPosGraphView.STPosChart.Series[1].Points.DataBindXY(yPosWarningArrey, yAmpArray);
            this.ampPosGraphView.STPosChart.Series[2].Points.DataBindXY(yPosErrorArrey, yAmpArray);
            this.ResumeLayout();
            }
        public void SetSpeedChartSeriesArray(int[] ySpeedArray)
            {
            if (InvokeRequired) { this.Invoke(new Action<int[]>(this.SetSpeedChartSeriesArray), new object[] { ySpeedArray }); return; }
            this.speedGraphView.SpeedChart.Series[0].Points.DataBindY(ySpeedArray);
            }
        public void SetEncoderErrorsView(string EncoderModel="")
            {
            if (InvokeRequired) { this.Invoke(new Action<string>(this.SetEncoderErrorsView), new object[] { EncoderModel }); return; }
            if (EncoderModel == string.Empty)// Clear Error View
                { this.splitContainer2.Panel2.Controls.Clear();
                return; }
            if (EncoderModel.Contains("AksIM"))
                {
                this.splitContainer2.Panel2.Controls.Add(this.aksimErrorsView);
                this.aksimErrorsView.ClearStatusLabels();
                return;
                }
            if (EncoderModel.Contains("Orbis"))
                { this.splitContainer2.Panel2.Controls.Add(this.orbisErrorsView);
                  this.orbisErrorsView.ClearStatusLabels();
                  return;
                }
            }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Views not shown at the moment have no parent to dispose them.
                posGraphView.Dispose();
                ampPosGraphView.Dispose();
                speedGraphView.Dispose();
                aksimErrorsView.Dispose();
                orbisErrorsView.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
            {
            this.panelEncoderPosition = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabLayPanEncPosToolBar = new System.Windows.Forms.TableLayoutPanel();
            this.butReadEncoderStatus = new System.Windows.Forms.Button();
            this.labSamples = new System.Windows.Forms.Label();
            this.panelGraphCommands = new System.Windows.Forms.Panel();
            this.labShowGraph = new System.Windows.Forms.Label();
            this.cBoxShowGraph = new System.Windows.Forms.ComboBox();
            this.cBoxNumOfSamples = new System.Windows.Forms.ComboBox();
            this.tabLayPanelEncPosition = new System.Windows.Forms.TableLayoutPanel();
            this.labSingleturnPosition = new System.Windows.Forms.Label();
            this.labMultiturnPosition = new System.Windows.Forms.Label();
            this.tBoxSingleturnPosition = new System.Windows.Forms.TextBox();
            this.tBoxMultiturnPosition = new System.Windows.Forms.TextBox();
            this.cBoxSinPosDisplayAs = new System.Windows.Forms.ComboBox();
            this.cBoxMulPosDisplayAs = new System.Windows.Forms.ComboBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tabLayPanelEncPosStatus = new System.Windows.Forms.TableLayoutPanel();
            this.labEncPosCRCError = new System.Windows.Forms.Label();
            this.labEncPosError = new System.Windows.Forms.Label();
            this.labEncPosWarning = new System.Windows.Forms.Label();
            this.panelEncoderPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabLayPanEncPosToolBar.SuspendLayout();
            this.panelGraphCommands.SuspendLayout();
            this.tabLayPanelEncPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabLayPanelEncPosStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEncoderPosition
            // 
            this.panelEncoderPosition.Controls.Add(this.splitContainer1);
            this.panelEncoderPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEncoderPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.panelEncoderPosition.Location = new System.Drawing.Point(0, 0);
            this.panelEncoderPosition.Margin = new System.Windows.Forms.Padding(4);
            this.panelEncoderPosition.Name = "panelEncoderPosition";
            this.panelEncoderPosition.Size = new System.Drawing.Size(779, 750);
            this.panelEncoderPosition.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabLayPanEncPosToolBar);
            this.splitContainer1.Panel1.Controls.Add(this.tabLayPanelEncPosition);
            this.splitContainer1.Panel1MinSize = 104;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.splitContainer1.Size = new System.Drawing.Size(779, 750);
            this.splitContainer1.SplitterDistance = 104;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabLayPanEncPosToolBar
            // 
            this.tabLayPanEncPosToolBar.ColumnCount = 3;
            this.tabLayPanEncPosToolBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tabLayPanEncPosToolBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66F));
            this.tabLayPanEncPosToolBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tabLayPanEncPosToolBar.Controls.Add(this.butReadEncoderStatus, 0, 0);
            this.tabLayPanEncPosToolBar.Controls.Add(this.labSamples, 2, 0);
            this.tabLayPanEncPosToolBar.Controls.Add(this.panelGraphCommands, 1, 0);
            this.tabLayPanEncPosToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabLayPanEncPosToolBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabLayPanEncPosToolBar.Location = new System.Drawing.Point(0, 67);
            this.tabLayPanEncPosToolBar.Margin = new System.Windows.Forms.Padding(4);
            this.tabLayPanEncPosToolBar.Name = "tabLayPanEncPosToolBar";
            this.tabLayPanEncPosToolBar.RowCount = 1;
            this.tabLayPanEncPosToolBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tabLayPanEncPosToolBar.Size = new System.Drawing.Size(779, 35);
            this.tabLayPanEncPosToolBar.TabIndex = 3;
            // 
            // butReadEncoderStatus
            // 
            this.butReadEncoderStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.butReadEncoderStatus.Enabled = false;
            this.butReadEncoderStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butReadEncoderStatus.Location = new System.Drawing.Point(4, 4);
            this.butReadEncoderStatus.Margin = new System.Windows.Forms.Padding(4);
            this.butReadEncoderStatus.Name = "butReadEncoderStatus";
            this.butReadEncoderStatus.Size = new System.Drawing.Size(124, 29);
            this.butReadEncoderStatus.TabIndex = 9;
            this.butReadEncoderStatus.Text = "Start Reading";
            this.butReadEncoderStatus.UseVisualStyleBackColor = true;
            // 
            // labSamples
            // 
            this.labSamples.AutoSize = true;
            this.labSamples.Dock = System.Windows.Forms.DockStyle.Left;
            this.labSamples.Location = new System.Drawing.Point(650, 0);
            this.labSamples.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labSamples.Name = "labSamples";
            this.labSamples.Size = new System.Drawing.Size(60, 37);
            this.labSamples.TabIndex = 13;
            this.labSamples.Text = "samples";
            this.labSamples.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelGraphCommands
            // 
            this.panelGraphCommands.Controls.Add(this.labShowGraph);
            this.panelGraphCommands.Controls.Add(this.cBoxShowGraph);
            this.panelGraphCommands.Controls.Add(this.cBoxNumOfSamples);
            this.panelGraphCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGraphCommands.Location = new System.Drawing.Point(136, 4);
            this.panelGraphCommands.Margin = new System.Windows.Forms.Padding(4);
            this.panelGraphCommands.Name = "panelGraphCommands";
            this.panelGraphCommands.Size = new System.Drawing.Size(506, 29);
            this.panelGraphCommands.TabIndex = 14;
            // 
            // labShowGraph
            // 
            this.labShowGraph.Dock = System.Windows.Forms.DockStyle.Right;
            this.labShowGraph.Location = new System.Drawing.Point(128, 0);
            this.labShowGraph.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labShowGraph.Name = "labShowGraph";
            this.labShowGraph.Size = new System.Drawing.Size(105, 29);
            this.labShowGraph.TabIndex = 14;
            this.labShowGraph.Text = "Show Graph:";
            this.labShowGraph.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cBoxShowGraph
            // 
            this.cBoxShowGraph.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxShowGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxShowGraph.FormattingEnabled = true;
            this.cBoxShowGraph.Items.AddRange(new object[] {
            "Position",
            "Signal level / Position",
            "Speed",
            "No graph"});
            this.cBoxShowGraph.Location = new System.Drawing.Point(233, 0);
            this.cBoxShowGraph.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxShowGraph.Name = "cBoxShowGraph";
            this.cBoxShowGraph.Size = new System.Drawing.Size(190, 24);
            this.cBoxShowGraph.TabIndex = 10;
            // 
            // cBoxNumOfSamples
            // 
            this.cBoxNumOfSamples.Dock = System.Windows.Forms.DockStyle.Right;
            this.cBoxNumOfSamples.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxNumOfSamples.FormattingEnabled = true;
            this.cBoxNumOfSamples.Items.AddRange(new object[] {
            "50",
            "100",
            "200",
            "500",
            "1000",
            "2000",
            "5000",
            "10000"});
            this.cBoxNumOfSamples.Location = new System.Drawing.Point(423, 0);
            this.cBoxNumOfSamples.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxNumOfSamples.Name = "cBoxNumOfSamples";
            this.cBoxNumOfSamples.Size = new System.Drawing.Size(83, 24);
            this.cBoxNumOfSamples.TabIndex = 11;
            // 
            // tabLayPanelEncPosition
            // 
            this.tabLayPanelEncPosition.ColumnCount = 3;
            this.tabLayPanelEncPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tabLayPanelEncPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66F));
            this.tabLayPanelEncPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tabLayPanelEncPosition.Controls.Add(this.labSingleturnPosition, 0, 1);
            this.tabLayPanelEncPosition.Controls.Add(this.labMultiturnPosition, 0, 2);
            this.tabLayPanelEncPosition.Controls.Add(this.tBoxSingleturnPosition, 1, 1);
            this.tabLayPanelEncPosition.Controls.Add(this.tBoxMultiturnPosition, 1, 2);
            this.tabLayPanelEncPosition.Controls.Add(this.cBoxSinPosDisplayAs, 2, 1);
            this.tabLayPanelEncPosition.Controls.Add(this.cBoxMulPosDisplayAs, 2, 2);
            this.tabLayPanelEncPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabLayPanelEncPosition.Location = new System.Drawing.Point(0, 0);
            this.tabLayPanelEncPosition.Margin = new System.Windows.Forms.Padding(0);
            this.tabLayPanelEncPosition.Name = "tabLayPanelEncPosition";
            this.tabLayPanelEncPosition.RowCount = 3;
            this.tabLayPanelEncPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tabLayPanelEncPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabLayPanelEncPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabLayPanelEncPosition.Size = new System.Drawing.Size(779, 67);
            this.tabLayPanelEncPosition.TabIndex = 2;
            // 
            // labSingleturnPosition
            // 
            this.labSingleturnPosition.AutoEllipsis = true;
            this.labSingleturnPosition.BackColor = System.Drawing.Color.Transparent;
            this.labSingleturnPosition.Dock = System.Windows.Forms.DockStyle.Right;
            this.labSingleturnPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labSingleturnPosition.Location = new System.Drawing.Point(39, 5);
            this.labSingleturnPosition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labSingleturnPosition.Name = "labSingleturnPosition";
            this.labSingleturnPosition.Size = new System.Drawing.Size(89, 30);
            this.labSingleturnPosition.TabIndex = 3;
            this.labSingleturnPosition.Text = "Singleturn:";
            this.labSingleturnPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labMultiturnPosition
            // 
            this.labMultiturnPosition.AutoEllipsis = true;
            this.labMultiturnPosition.BackColor = System.Drawing.Color.Transparent;
            this.labMultiturnPosition.Dock = System.Windows.Forms.DockStyle.Right;
            this.labMultiturnPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labMultiturnPosition.Location = new System.Drawing.Point(39, 35);
            this.labMultiturnPosition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labMultiturnPosition.Name = "labMultiturnPosition";
            this.labMultiturnPosition.Size = new System.Drawing.Size(89, 32);
            this.labMultiturnPosition.TabIndex = 4;
            this.labMultiturnPosition.Text = "Multiturn:";
            this.labMultiturnPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labMultiturnPosition.Visible = false;
            // 
            // tBoxSingleturnPosition
            // 
            this.tBoxSingleturnPosition.BackColor = System.Drawing.SystemColors.Control;
            this.tBoxSingleturnPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBoxSingleturnPosition.Cursor = System.Windows.Forms.Cursors.Default;
            this.tBoxSingleturnPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBoxSingleturnPosition.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxSingleturnPosition.Location = new System.Drawing.Point(136, 9);
            this.tBoxSingleturnPosition.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxSingleturnPosition.Name = "tBoxSingleturnPosition";
            this.tBoxSingleturnPosition.ReadOnly = true;
            this.tBoxSingleturnPosition.Size = new System.Drawing.Size(506, 22);
            this.tBoxSingleturnPosition.TabIndex = 5;
            this.tBoxSingleturnPosition.TabStop = false;
            this.tBoxSingleturnPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tBoxMultiturnPosition
            // 
            this.tBoxMultiturnPosition.BackColor = System.Drawing.SystemColors.Control;
            this.tBoxMultiturnPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBoxMultiturnPosition.Cursor = System.Windows.Forms.Cursors.Default;
            this.tBoxMultiturnPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBoxMultiturnPosition.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBoxMultiturnPosition.Location = new System.Drawing.Point(136, 39);
            this.tBoxMultiturnPosition.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxMultiturnPosition.Name = "tBoxMultiturnPosition";
            this.tBoxMultiturnPosition.ReadOnly = true;
            this.tBoxMultiturnPosition.Size = new System.Drawing.Size(506, 22);
            this.tBoxMultiturnPosition.TabIndex = 6;
            this.tBoxMultiturnPosition.TabStop = false;
            this.tBoxMultiturnPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tBoxMultiturnPosition.Visible = false;
            // 
            // cBoxSinPosDisplayAs
            // 
            this.cBoxSinPosDisplayAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cBoxSinPosDisplayAs.Dock = System.Windows.Forms.DockStyle.Left;
            this.cBoxSinPosDisplayAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSinPosDisplayAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cBoxSinPosDisplayAs.FormattingEnabled = true;
            this.cBoxSinPosDisplayAs.ItemHeight = 16;
            this.cBoxSinPosDisplayAs.Items.AddRange(new object[] {
            "DEC",
            "DEG",
            "HEX",
            "BIN"});
            this.cBoxSinPosDisplayAs.Location = new System.Drawing.Point(650, 9);
            this.cBoxSinPosDisplayAs.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxSinPosDisplayAs.Name = "cBoxSinPosDisplayAs";
            this.cBoxSinPosDisplayAs.Size = new System.Drawing.Size(89, 24);
            this.cBoxSinPosDisplayAs.TabIndex = 13;
            // 
            // cBoxMulPosDisplayAs
            // 
            this.cBoxMulPosDisplayAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cBoxMulPosDisplayAs.Dock = System.Windows.Forms.DockStyle.Left;
            this.cBoxMulPosDisplayAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxMulPosDisplayAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cBoxMulPosDisplayAs.FormattingEnabled = true;
            this.cBoxMulPosDisplayAs.Items.AddRange(new object[] {
            "DEC",
            "HEX",
            "BIN"});
            this.cBoxMulPosDisplayAs.Location = new System.Drawing.Point(650, 39);
            this.cBoxMulPosDisplayAs.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxMulPosDisplayAs.Name = "cBoxMulPosDisplayAs";
            this.cBoxMulPosDisplayAs.Size = new System.Drawing.Size(89, 24);
            this.cBoxMulPosDisplayAs.TabIndex = 12;
            this.cBoxMulPosDisplayAs.Visible = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.AutoScroll = true;
            this.splitContainer2.Panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer2.Size = new System.Drawing.Size(779, 641);
            this.splitContainer2.SplitterDistance = 643;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tabLayPanelEncPosStatus);
            this.splitContainer3.Size = new System.Drawing.Size(643, 641);
            this.splitContainer3.SplitterDistance = 604;
            this.splitContainer3.TabIndex = 0;
            // 
            // tabLayPanelEncPosStatus
            // 
            this.tabLayPanelEncPosStatus.ColumnCount = 3;
            this.tabLayPanelEncPosStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tabLayPanelEncPosStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tabLayPanelEncPosStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tabLayPanelEncPosStatus.Controls.Add(this.labEncPosCRCError, 0, 0);
            this.tabLayPanelEncPosStatus.Controls.Add(this.labEncPosError, 0, 0);
            this.tabLayPanelEncPosStatus.Controls.Add(this.labEncPosWarning, 0, 0);
            this.tabLayPanelEncPosStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabLayPanelEncPosStatus.Location = new System.Drawing.Point(0, 3);
            this.tabLayPanelEncPosStatus.Margin = new System.Windows.Forms.Padding(4);
            this.tabLayPanelEncPosStatus.Name = "tabLayPanelEncPosStatus";
            this.tabLayPanelEncPosStatus.RowCount = 1;
            this.tabLayPanelEncPosStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabLayPanelEncPosStatus.Size = new System.Drawing.Size(643, 30);
            this.tabLayPanelEncPosStatus.TabIndex = 2;
            // 
            // labEncPosCRCError
            // 
            this.labEncPosCRCError.AutoEllipsis = true;
            this.labEncPosCRCError.BackColor = System.Drawing.Color.DarkGray;
            this.labEncPosCRCError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncPosCRCError.Location = new System.Drawing.Point(432, 0);
            this.labEncPosCRCError.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labEncPosCRCError.Name = "labEncPosCRCError";
            this.labEncPosCRCError.Size = new System.Drawing.Size(207, 30);
            this.labEncPosCRCError.TabIndex = 2;
            this.labEncPosCRCError.Text = "CRC Error";
            this.labEncPosCRCError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncPosError
            // 
            this.labEncPosError.AutoEllipsis = true;
            this.labEncPosError.BackColor = System.Drawing.Color.DarkGray;
            this.labEncPosError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncPosError.Location = new System.Drawing.Point(218, 0);
            this.labEncPosError.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labEncPosError.Name = "labEncPosError";
            this.labEncPosError.Size = new System.Drawing.Size(206, 30);
            this.labEncPosError.TabIndex = 1;
            this.labEncPosError.Text = "Error";
            this.labEncPosError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEncPosWarning
            // 
            this.labEncPosWarning.AutoEllipsis = true;
            this.labEncPosWarning.BackColor = System.Drawing.Color.DarkGray;
            this.labEncPosWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labEncPosWarning.Location = new System.Drawing.Point(4, 0);
            this.labEncPosWarning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labEncPosWarning.Name = "labEncPosWarning";
            this.labEncPosWarning.Size = new System.Drawing.Size(206, 30);
            this.labEncPosWarning.TabIndex = 0;
            this.labEncPosWarning.Text = "Warning";
            this.labEncPosWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TabEncStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelEncoderPosition);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TabEncStatus";
            this.Size = new System.Drawing.Size(779, 750);
            this.panelEncoderPosition.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabLayPanEncPosToolBar.ResumeLayout(false);
            this.tabLayPanEncPosToolBar.PerformLayout();
            this.panelGraphCommands.ResumeLayout(false);
            this.tabLayPanelEncPosition.ResumeLayout(false);
            this.tabLayPanelEncPosition.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabLayPanelEncPosStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        }
    }
#pragma warning restore 1591
