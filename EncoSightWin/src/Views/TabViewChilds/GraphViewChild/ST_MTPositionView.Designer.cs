using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System;
using System.ComponentModel;

namespace EncoSightWin.Views.TabViewChilds.GraphViewChild
{
    public class ST_MTPositionView :UserControl, IDoubleChartPosition
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;

        private DoubleChartZoom chartZoom = new DoubleChartZoom();


        public ST_MTPositionView()
        {
            InitializeComponent();
            this.chart1 = chartZoom.SetChartZoom(chart1);
        }


        /// <summary>
        /// IDoubleChartPosition
        /// </summary>
        public void IsMultiturnEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<bool>(this.IsMultiturnEnable), new object[] { isEnable });
                return;
            }
            if (isEnable)
            {
                this.chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                this.chart1.Series[1].Enabled = true;
            }
            else
            {
                this.chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.False;
                this.chart1.Series[1].Enabled = false;
            }
        }

        public double SetChartAreasAxisYMaximum
        {
            set
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(
                      new Action(() =>
                      {
                          SetChartAreasAxisYMaximum = value;
                      }));
                    return;
                }
                this.chart1.ChartAreas[0].AxisY.Maximum = value;
            }
        }


        public void SetFirstSeriesAddY(double ySingleturnValue, bool yError, bool yWarning)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<double, bool, bool>(this.SetFirstSeriesAddY), new object[] { ySingleturnValue, yError, yWarning });
                return;
            }
            this.SuspendLayout();
            if (this.chart1.Series[0].Points.Count > Convert.ToInt32(this.chart1.ChartAreas[0].AxisX.Maximum))
            {
                this.chart1.Series[0].Points.RemoveAt(0);
            }
            this.chart1.Series[0].Points.AddY(ySingleturnValue);

            if (yError) this.chart1.Series[0].Points[this.chart1.Series[0].Points.Count - 1].Color = System.Drawing.Color.Red;
            if (yWarning && !yError) this.chart1.Series[0].Points[this.chart1.Series[0].Points.Count - 1].Color = System.Drawing.Color.Orange;
            this.ResumeLayout();
        }

        public void SetSeriesAddY(double ySingleturnValue, double yMultiturturnValue, bool yError, bool yWarning)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<double, double, bool, bool>(this.SetSeriesAddY), new object[] { ySingleturnValue, yMultiturturnValue, yError, yWarning });
                return;
            }
            this.SuspendLayout();

            if (this.chart1.Series[0].Points.Count > Convert.ToInt32(this.chart1.ChartAreas[0].AxisX.Maximum))
            {
                this.chart1.Series[0].Points.RemoveAt(0);
                this.chart1.Series[1].Points.RemoveAt(0);
            }
            this.chart1.Series[0].Points.AddY(ySingleturnValue);
            this.chart1.Series[1].Points.AddY(yMultiturturnValue);
            if (yError) //red
            {
                this.chart1.Series[0].Points[this.chart1.Series[0].Points.Count - 1].Color = System.Drawing.Color.Red;
                this.chart1.Series[1].Points[this.chart1.Series[1].Points.Count - 1].Color = System.Drawing.Color.DarkRed;
            }
            if ((yWarning) && (!yError)) //orange
            {
                this.chart1.Series[0].Points[this.chart1.Series[0].Points.Count - 1].Color = System.Drawing.Color.Orange;
                this.chart1.Series[1].Points[this.chart1.Series[1].Points.Count - 1].Color = System.Drawing.Color.OrangeRed;
            }
            this.ResumeLayout();
        }

        public void ClearSeriesYpoints()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(
                  new Action(() =>
                  {
                      ClearSeriesYpoints();
                  }));
                return;
            }
            this.chart1.Series[0].Points.Clear();
            this.chart1.Series[1].Points.Clear();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chartArea1
            // 
            chartArea1.AxisX.Enabled = AxisEnabled.True;
            chartArea1.AxisX.Maximum = 300D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.Title = "Samples";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            chartArea1.AxisY.Enabled = AxisEnabled.True;
            chartArea1.AxisY.LabelStyle.Format = "#0";
            chartArea1.AxisY.Maximum = 2147483647D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "Singleturn position (count)";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.Enabled = AxisEnabled.True;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.DashDot;
            chartArea1.AxisY2.Maximum = 65535D;
            chartArea1.AxisY2.Minimum = 0D;
            chartArea1.AxisY2.Title = "Multiturn position (count)";
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.Name = "Chart1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            legend1.Title = "Position";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            // 
            // series1
            // 
            series1.BorderWidth = 2;
            series1.ChartArea = "Chart1";
            series1.ChartType = SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Blue;
            series1.EmptyPointStyle.MarkerColor = System.Drawing.Color.White;
            series1.Legend = "Legend1";
            series1.LegendText = "STpos";
            series1.LegendToolTip = "Singleturn position";
            series1.MarkerSize = 4;
            series1.MarkerStyle = MarkerStyle.Circle;
            series1.Name = "STPosSeries";
            // 
            // series2
            // 
            series2.BorderWidth = 2;
            series2.ChartArea = "Chart1";
            series2.ChartType = SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Navy;
            series2.EmptyPointStyle.MarkerColor = System.Drawing.Color.White;
            series2.Legend = "Legend1";
            series2.LegendText = "MTpos";
            series2.LegendToolTip = "Multiturn position";
            series2.MarkerSize = 4;
            series2.MarkerStyle = MarkerStyle.Cross;
            series2.Name = "MTPosSeries";
            series2.YAxisType = AxisType.Secondary;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Size = new System.Drawing.Size(932, 390);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // ST_MTPositionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chart1);
            this.Name = "ST_MTPositionView";
            this.Size = new System.Drawing.Size(932, 390);
            ((ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
