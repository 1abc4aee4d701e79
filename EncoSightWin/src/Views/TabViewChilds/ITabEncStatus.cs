/*
 * Declares the encoder status tab as its presenter sees it: combo-box and button events flow out,
 * while status text, position values and chart series arrays flow in. Aksim and Orbis error
 * sub-views are exposed so that status words can be shown for either encoder family.
 */
using System;

namespace EncoSightWin.Views.TabViewChilds
{
    public interface ITabEncStatus
    {
        TabEncStatusChild.IAksimErrorsView IAksimErrorsView { get; }
        TabEncStatusChild.IOrbisErrorsView IOrbisErrorsView { get; }

        /// <summary>
        /// Takes the encoder model as a string to choose which error sub-view applies.
        /// </summary>
        void SetEncoderErrorsView(string EncoderModel);

        event EventHandler CBoxSinPosDisplayAsDropDownClosed;
        event EventHandler CBoxMulPosDisplayAsDropDownClosed;
        event EventHandler OnReadEncoderStatusClicked;
        event EventHandler CBoxShowGraphDropDownClosed;
        event EventHandler CBoxNumOfSamplesDropDownClosed;

        string SetButPosReadStartText { set; }
        bool IsButPosReadStartsEnabled { set; }
        string GetCBoxSinPosDisplayAsText { get; }
        string GetCBoxMulPosDisplayAsText { get; }
        string GetcBoxShowGraphText { get; }

        void IsMultiturnPosEnable(bool isEnable);
        void SetGraphsPropertiesOnDegrees();
        /// <summary>
        /// Unlike the degrees variant, count mode needs the single-turn resolution.
        /// </summary>
        void SetGraphPropertiesOnCount(int STResolution);
        void TabEncStatusClearGraph();
        void AddPositionGraph();
        void AddAmplitudePositionGraph();
        void AddSpeedGraph();
        void ShowPosition(string posST, string posMT, bool posW, bool posE, bool posCRC);
        void SetSpeedChartSeriesArray(int[] ySpeedArray);
        int GetNumOfSamples();
        /// <summary>
        /// Plain, warning and error positions arrive as separate arrays.
        /// </summary>
        void SetPositionChartSeries(uint[] yPosArray, uint[] yPosWarningArrey, uint[] yPosErrorArrey);
        void SetAmpPosChartSeriesArray(uint[] yPosArray, uint[] yPosWarningArrey, uint[] yPosErrorArrey, uint[] yAmpArray);
        void ZoomResetCurrentChart();
    }
}
