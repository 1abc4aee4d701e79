/*
 * Groups the main window's tab views: interface and encoder status, data sheets, encoder
 * configuration, encoder position and calibration.
 */
using EncoSightWin.Views.TabViewChilds;

namespace EncoSightWin
{
    public interface ITabView
    {
        ITabInterSet TabIntStatus { get; }
        ITabEncStatus TabEncStatus { get; }
        ITabDataSheedsView TabDataSheedsView { get; }
        ITabEncConfiguration TabEncConfig { get; }
        ITabEncoderPositionView TabEncoderPositionView { get;}
        ITabCalibrationView TabCalibrationView { get;}

    }
}
