/*
 * Declares the position reading tab: a read-click event goes out, position text and button state
 * come in, and its double position chart is exposed.
 */
using System;

namespace EncoSightWin.Views.TabViewChilds
{
    public interface ITabEncoderPositionView
    {
        event EventHandler OnReadEncoderPositionClicked;

        string SetPositionText { set; }
        string SetButtonPositionReadStartText { set; }
        bool IsPositionReadingButtonEnable { set; }
        GraphViewChild.IDoubleChartPosition DoubleChartPosition { get; }
    }
}
