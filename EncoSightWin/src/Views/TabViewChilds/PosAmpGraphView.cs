/*
 * Hosts the position versus signal-level chart built by InitializeComponent, then replaces
 * STPosChart with what ChartZoom.SetChartZoom returns.
 */
using System.Windows.Forms;
using EncoSightWin.Views.TabViewChilds.GraphViewChild;

namespace EncoSightWin.Views.TabViewChilds
{
    public partial class PosAmpGraphView : UserControl
    {
        private ChartZoom chartZoom = new ChartZoom();

        public PosAmpGraphView()
        {
            InitializeComponent();
            this.STPosChart = this.chartZoom.SetChartZoom(STPosChart);
        }
    }
}
