/*
 * Status bar contract for the main form. It covers connection labels for the interface and the
 * encoder, temperature and supply readouts, power and position-reading indicators, a progress
 * value and a text log that can be read back or cleared.
 */
namespace EncoSightWin
{
    public interface IStatusBarView
    {
        void ClearStatusBarLog();
        void SetIntStatusLab(bool ConectColorInt, string labText);
        void SetEncStatusLab(bool ConectColorEnc, string labText);
        void SetTemperatureAndSupplayLabel(string temperature, string supplay);

        bool SetPowerOnStatus { set; }
        bool PositionReadingStatus { set; }
        int ProgressBarStatus { set; }
        string StatusBarLog { get; set; }
        string SetIntSupplayLab { set; }
        string SetTemperatureLabText { set; }

    }
}
