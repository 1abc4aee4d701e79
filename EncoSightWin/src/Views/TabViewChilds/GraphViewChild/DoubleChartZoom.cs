/*
 * Adds cursor-centred mouse-wheel zoom, reset on right click or Escape, and focus that follows the
 * mouse to a chart. SetChartZoom stores the chart in a field and attaches five handlers, and every
 * handler reads that field instead of the sender, so one instance serves one chart. Entering the
 * chart gives it focus so it receives wheel and key events, and leaving passes focus to its
 * parent. Zoom acts on the first chart area's primary axes, plus the secondary Y axis when the
 * second series is enabled.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace EncoSightWin.Views.TabViewChilds.GraphViewChild
{
    class DoubleChartZoom
    {
        /// <summary>
        /// Set by SetChartZoom, which must run before any handler fires; calling it again repoints
        /// the field and attaches another set of handlers.
        /// </summary>
        Chart chart1;

        /// <summary>
        /// Returns the same chart it was given, so the call can wrap a chart inline.
        /// </summary>
        public Chart SetChartZoom(Chart chartTOZoom)
        {
            chart1 = chartTOZoom;

            chart1.MouseEnter += new System.EventHandler(STPosChart_MouseEnter);
            chart1.MouseLeave += new System.EventHandler(STPosChart_MouseLeave);
            chart1.MouseClick += new System.Windows.Forms.MouseEventHandler(MouseRightClick);
            chart1.MouseWheel += new System.Windows.Forms.MouseEventHandler(MouseWheel);
            chart1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Escape_KeyPress);

            return chart1;
        }

        private void MouseRightClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Only a right click on the focused chart resets. All four axes are reset so the
                // primary and secondary views stay in step.
                if (chart1.Focused && e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                    chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                    chart1.ChartAreas[0].AxisX2.ScaleView.ZoomReset();
                    chart1.ChartAreas[0].AxisY2.ScaleView.ZoomReset();
                }
            }
            catch
            {

            }
        }

        private void STPosChart_MouseLeave(object sender, System.EventArgs e)
        {
            if (chart1.Focused)
            {
                // Giving focus back to the parent stops wheel and key input reaching the chart
                // after the pointer leaves.
                chart1.Parent.Focus();
            }
        }

        private void STPosChart_MouseEnter(object sender, System.EventArgs e)
        {
            if (!chart1.Focused)
            {
                // Focus routes MouseWheel and KeyPress to the chart, so hovering alone enables
                // zoom and Escape.
                chart1.Focus();
            }
        }

        private void MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The visible range of each primary axis, truncated to int; every new bound below
                // is an integer too.
                int X1 = (int)chart1.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                int X2 = (int)chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                int Y1 = (int)chart1.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                int Y2 = (int)chart1.ChartAreas[0].AxisY.ScaleView.ViewMaximum;

                // Wheel down zooms out around the pointer: the value under the pointer becomes the
                // centre and each half-width is 1.5 times the old span. Example: a view of 100 to
                // 200 with the pointer at 150 becomes 0 to 300.
                if (e.Delta < 0)
                {
                    int NX1 = (int)(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) - (X2 - X1) * 1.5);
                    int NX2 = (int)(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) + (X2 - X1) * 1.5);
                    int NY1 = (int)(chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) - (Y2 - Y1) * 1.5);
                    int NY2 = (int)(chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) + (Y2 - Y1) * 1.5);
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(NX1, NX2);
                    chart1.ChartAreas[0].AxisY.ScaleView.Zoom(NY1, NY2);
                }

                // Wheel up zooms in: each half-width is a quarter of the old span, using integer
                // division, which halves the range. Example: 100 to 200 with the pointer at 150
                // becomes 125 to 175.
                if (e.Delta > 0)
                {
                    int NX1 = (int)(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) - (X2 - X1) / 4);
                    int NX2 = (int)(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) + (X2 - X1) / 4);
                    int NY1 = (int)(chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) - (Y2 - Y1) / 4);
                    int NY2 = (int)(chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) + (Y2 - Y1) / 4);
                    // A minimum-width guard: X needs a width above 5 and Y a width of at least 5.
                    // A span of 12 gives 12 / 4 = 3, so width 6 passes; a span of 10 gives width
                    // 4, and the axis is left unchanged.
                    if (NX1 + 5 < NX2)
                    {
                        chart1.ChartAreas[0].AxisX.ScaleView.Zoom(NX1, NX2);
                    }
                    if (NY1 + 5 <= NY2)
                    {
                        chart1.ChartAreas[0].AxisY.ScaleView.Zoom(NY1, NY2);
                    }
                }
            }
            catch
            {

            }

            // Applies the same zoom rules to the secondary Y axis, scaled from its own range.
            // Because this has its own try, a failure on the primary axes does not skip it.
            if (chart1.Series[1].Enabled == true)
            {
                try
                {
                    int NZ1 = (int)chart1.ChartAreas[0].AxisY2.ScaleView.ViewMinimum;
                    int NZ2 = (int)chart1.ChartAreas[0].AxisY2.ScaleView.ViewMaximum;

                    if (e.Delta < 0)
                    {
                        int NZ1z = (int)(chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Location.Y) - (NZ2 - NZ1) * 1.5);
                        int NZ2z = (int)(chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Location.Y) + (NZ2 - NZ1) * 1.5);
                        chart1.ChartAreas[0].AxisY2.ScaleView.Zoom(NZ1z, NZ2z);
                    }
                    if (e.Delta > 0)
                    {
                        int NZ1z = (int)(chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Location.Y) - (NZ2 - NZ1) / 4);
                        int NZ2z = (int)(chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Location.Y) + (NZ2 - NZ1) / 4);
                        if (NZ1z + 5 <= NZ2z)
                        {
                            chart1.ChartAreas[0].AxisY2.ScaleView.Zoom(NZ1z, NZ2z);
                        }
                    }
                }
                catch
                {

                }
            }
        }

        private void Escape_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Like right-click, Escape only acts while the chart has focus.
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Escape && chart1.Focused)
            {
                // Unlike right click, Escape resets with ZoomReset(0), then sets the view bounds
                // to NaN, then clears the cursors.
                chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);

                chart1.ChartAreas[0].AxisX.ScaleView.Zoom(double.NaN, double.NaN);
                chart1.ChartAreas[0].AxisY.ScaleView.Zoom(double.NaN, double.NaN);

                chart1.ChartAreas[0].AxisX2.ScaleView.ZoomReset(0);
                chart1.ChartAreas[0].AxisY2.ScaleView.ZoomReset(0);

                chart1.ChartAreas[0].AxisX2.ScaleView.Zoom(double.NaN, double.NaN);
                chart1.ChartAreas[0].AxisY2.ScaleView.Zoom(double.NaN, double.NaN);

                // Setting NaN removes any cursor selection and cursor line left from earlier
                // interaction.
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
