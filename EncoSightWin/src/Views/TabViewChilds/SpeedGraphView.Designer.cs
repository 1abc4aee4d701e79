namespace EncoSightWin.Views.TabViewChilds
{
    partial class SpeedGraphView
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.SpeedChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.SpeedChart)).BeginInit();
            this.SuspendLayout();
            // 
            // SpeedChart
            // 
            this.SpeedChart.Dock = System.Windows.Forms.DockStyle.Fill;
            chartArea1.AxisX.LabelStyle.Format = "#0";
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.ScaleView.MinSize = 5D;
            chartArea1.AxisX.Title = "Samples";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.Format = "#0";
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.ScaleView.MinSize = 5D;
            chartArea1.AxisY.Title = "Speed";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.Name = "ChartArea1";
            this.SpeedChart.ChartAreas.Add(chartArea1);
            this.SpeedChart.Location = new System.Drawing.Point(0, 0);
            this.SpeedChart.Name = "SpeedChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Blue;
            series1.Name = "SerSpeed";
            this.SpeedChart.Series.Add(series1);
            this.SpeedChart.Size = new System.Drawing.Size(783, 699);
            this.SpeedChart.TabIndex = 0;
            this.SpeedChart.Text = "Speed";
            // 
            // SpeedGraphView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.SpeedChart);
            this.Name = "SpeedGraphView";
            this.Size = new System.Drawing.Size(783, 699);
            ((System.ComponentModel.ISupportInitialize)(this.SpeedChart)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.DataVisualization.Charting.Chart SpeedChart;
    }
}
