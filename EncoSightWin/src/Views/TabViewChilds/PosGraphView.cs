/*
 * Hosts the encoder position chart, which is built by InitializeComponent and then swapped for the
 * chart that ChartZoom.SetChartZoom returns.
 */
using System.Windows.Forms;
using EncoSightWin.Views.TabViewChilds.GraphViewChild;
using System.Windows.Forms.DataVisualization.Charting;

namespace EncoSightWin.Views.TabViewChilds
{
    public partial class PosGraphView : UserControl
    {
        private ChartZoom chartZoom = new ChartZoom();

        public PosGraphView()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because STPosChart is null until the
            // designer code creates it.
            this.STPosChart = this.chartZoom.SetChartZoom(STPosChart);  
        }
    }
}
