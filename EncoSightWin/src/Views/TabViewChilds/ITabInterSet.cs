/*
 * Declares the interface settings tab, which fills a port list from an int-keyed parameter
 * dictionary and raises scan and port-selection events.
 */
using System;
using System.Collections.Generic;


namespace EncoSightWin.Views.TabViewChilds
{
    public interface ITabInterSet
    {
        void SetcBoxPortVersionCollection(Dictionary<int, PortsParametersInfo> _portsParam);

        bool SetIsButScanEnabled { set; }

        bool SetIsCBoxPortVersionEnabled { set; }

        int GetcBoxPortVersionSelectedIndex { get; }

        event EventHandler CBoxPortVersion_DropDownClosed;
        event EventHandler ScanClicked;
    }
}
