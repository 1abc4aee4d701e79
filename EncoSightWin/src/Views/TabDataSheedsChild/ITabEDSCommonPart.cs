/*
 * View contract that fills the EDS common-part grid from a list of rows and clears those rows.
 */
using EncoSightWin.Models;
using System.Collections.Generic;

namespace EncoSightWin.Views.TabDataSheedsChild
{
    public interface ITabEDSCommonPart
    {
        void AddDataGridViewEDSCommonPart(List<BiSS_EDS_str> CommonPartList);
        void ClearDataGridViewEDSCommonPartRows();
    }
}
