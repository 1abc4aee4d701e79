/*
 * View contract that fills the EDS standard-profile grid from a list of rows and clears those
 * rows.
 */
using EncoSightWin.Models;
using System.Collections.Generic;

namespace EncoSightWin.Views.TabDataSheedsChild
{
    public interface ITabEDSStandartProfile
    {
        void AddDataGridViewEDSStadProf(List<BiSS_EDS_str> TecnicalDataList);
        void ClearDataGridViewEDSStadProfRows();
    }
}
