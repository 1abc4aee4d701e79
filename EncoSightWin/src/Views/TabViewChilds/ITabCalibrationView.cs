/*
 * Calibration tab contract with a self-calibration click event and a switch that enables its
 * buttons.
 */
using System;

namespace EncoSightWin.Views.TabViewChilds
{
    public interface ITabCalibrationView
    {
        event EventHandler ButSelfCalibrationClicked;

        void AreButtonsEnable(bool isEnable);

    }
}
