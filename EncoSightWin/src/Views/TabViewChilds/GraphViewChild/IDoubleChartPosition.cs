/*
 * Declares a chart contract for plotting single-turn and multiturn position points, each flagged
 * with error and warning states.
 */
namespace EncoSightWin.Views.TabViewChilds.GraphViewChild
{
    public interface IDoubleChartPosition
    {
        double SetChartAreasAxisYMaximum { set; }
        void IsMultiturnEnable(bool isEnable);
        void SetFirstSeriesAddY(double yValue, bool yError, bool yWarning);
        void SetSeriesAddY(double ySTValue, double yMTValue, bool yError, bool yWarning);
        void ClearSeriesYpoints();
    }
}
