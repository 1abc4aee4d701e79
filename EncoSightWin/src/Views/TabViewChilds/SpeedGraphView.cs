/*
 * Hosts the speed-per-sample line chart built by InitializeComponent, then replaces SpeedChart
 * with what ChartZoom.SetChartZoom returns.
 */
using System.Windows.Forms;
using EncoSightWin.Views.TabViewChilds.GraphViewChild;

namespace EncoSightWin.Views.TabViewChilds
{
    public partial class SpeedGraphView : UserControl
    {
        private ChartZoom chartZoom = new ChartZoom();

        public SpeedGraphView()
        {
            InitializeComponent();
            this.SpeedChart = this.chartZoom.SetChartZoom(SpeedChart);
        }
    }
}
