/*
 * Adds mouse and keyboard zoom to a Windows Forms chart, acting only on its first chart area.
 * SetChartZoom stores the chart and subscribes the handlers. Entering the chart gives it focus,
 * and the right-click and Escape handlers need that focus. The mouse wheel zooms both axes around
 * the value under the pointer.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace EncoSightWin.Views.TabViewChilds.GraphViewChild
{
    class ChartZoom
    {

        /// INITIALIZE CHART ZOOM 
        private Chart chart1;

        /// <summary>
        /// Call this once per chart: each call subscribes the handlers again, and all of them act
        /// on the chart stored last. It returns the same chart so the caller can assign it.
        /// </summary>
        public Chart SetChartZoom(Chart chartTOZoom)
        {
            this.chart1 = chartTOZoom;
            this.chart1.MouseEnter += new EventHandler(STPosChart_MouseEnter);
            this.chart1.MouseLeave += new EventHandler(STPosChart_MouseLeave);
            this.chart1.MouseClick += new MouseEventHandler(MouseRightClick);
            this.chart1.MouseWheel += new MouseEventHandler(MouseWheel);
            this.chart1.KeyPress += new KeyPressEventHandler(Escape_KeyPress);
            return chart1;
        }


        /// RESET ZOOM AND CURSOR POSITIN USING MOUSE RIGHT CLICK
        private void MouseRightClick(object sender, MouseEventArgs e)
        {

            try
            {
                // ZoomReset with no argument undoes one zoom step on each axis, while Escape uses
                // ZoomReset(0) to undo them all.
                if ((chart1.Focused) && (e.Button == MouseButtons.Right))
                {
                    chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                    chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();

                }
            }
            catch { }

        }


        /// CHART GETS FOCUS WHEN CURSOR ENTERS, GIVES IT BACK WHEN CURSOR LEAVES
        private void STPosChart_MouseLeave(object sender, EventArgs e)
        {
            // Focus moves to the chart on enter so it receives wheel and key input, and goes back
            // to the parent on leave so keys reach the rest of the form.
            if (chart1.Focused) chart1.Parent.Focus();
        }

        private void STPosChart_MouseEnter(object sender, EventArgs e)
        {
            if (!chart1.Focused) chart1.Focus();
        }


        /// MOUSE WHEEL ZOOMING
        private void MouseWheel(object sender, MouseEventArgs e)
        {
            // Exceptions are ignored, so if the Y zoom fails, an X zoom already applied stays in
            // place.
            try
            {


                // The view bounds are truncated to int, so a 10.7..20.2 view is treated as 10..20.
                int vxmin = (int)chart1.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                int vxmax = (int)chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                int vymin = (int)chart1.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                int vymax = (int)chart1.ChartAreas[0].AxisY.ScaleView.ViewMaximum;

                // A negative delta zooms out: each side is set 1.5 spans from the value under the
                // pointer, which triples the width, so 0..300 with the pointer at 150 becomes
                // -300..600.
                if (e.Delta < 0)
                {
                    //zoom out 
                    int newvxmin = (int)(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) - (vxmax - vxmin) * 1.5);
                    int newvxmax = (int)(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) + (vxmax - vxmin) * 1.5);
                    int newvymin = (int)(chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) - (vymax - vymin) * 1.5);
                    int newvymax = (int)(chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) + (vymax - vymin) * 1.5);

                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(newvxmin, newvxmax);
                    chart1.ChartAreas[0].AxisY.ScaleView.Zoom(newvymin, newvymax);


                }
                // A positive delta zooms in: each side is set a quarter span from the pointer,
                // which halves the width, so 0..300 at 150 gives 75..225. The division is integer,
                // so a span of 7 gives 1 on each side.
                if (e.Delta > 0)
                {
                    //Zoom in
                    int newvxmin = (int)(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) - (vxmax - vxmin) / 4);
                    int newvxmax = (int)(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) + (vxmax - vxmin) / 4);
                    int newvymin = (int)(chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) - (vymax - vymin) / 4);
                    int newvymax = (int)(chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) + (vymax - vymin) / 4);
                    // A 10-unit X view zoomed at 100 would give 98..102, which fails this check,
                    // so X zoom stops there; Y also accepts a width of exactly 5.
                    if (newvxmin + 5 < newvxmax)
                    {
                        chart1.ChartAreas[0].AxisX.ScaleView.Zoom(newvxmin, newvxmax);
                    }
                    if (newvymin + 5 <= newvymax)
                    {
                        chart1.ChartAreas[0].AxisY.ScaleView.Zoom(newvymin, newvymax);

                    }
                }
            }
            catch { }

        }


        /// RESET ZOOM , POSITION AND DEFOLT VALUE USING ESCAPE KEY
        private void Escape_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape only acts while the chart has focus.
            if ((e.KeyChar == (char)Keys.Escape) && (chart1.Focused))
            {
                // ZoomReset(0) undoes every zoom step, and the NaN values clear any selection and
                // cursor lines. This handler has no try block, so the chart must have a chart
                // area.
                chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
                chart1.ChartAreas[0].AxisX.ScaleView.Zoom(double.NaN, double.NaN);
                chart1.ChartAreas[0].AxisY.ScaleView.Zoom(double.NaN, double.NaN);
                chart1.ChartAreas[0].CursorX.SelectionStart = double.NaN;
                chart1.ChartAreas[0].CursorX.SelectionEnd = double.NaN;
                chart1.ChartAreas[0].CursorY.SelectionStart = double.NaN;
                chart1.ChartAreas[0].CursorY.SelectionEnd = double.NaN;
                chart1.ChartAreas[0].CursorX.SetCursorPosition(double.NaN);
                chart1.ChartAreas[0].CursorY.SetCursorPosition(double.NaN);

            }

        }

    }
}
