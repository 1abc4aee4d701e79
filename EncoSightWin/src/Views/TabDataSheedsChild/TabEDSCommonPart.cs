/*
 * Shows the EDS common part in the same six columns as the standard profile grid, using its
 * Headers and ToRow. Clearing shows an empty list.
 */
using EncoSightWin.Models;
using System.Collections.Generic;

namespace EncoSightWin.Views.TabDataSheedsChild
{
    public class TabEDSCommonPart : DataSheetGrid, ITabEDSCommonPart
    {
        public TabEDSCommonPart() : base(TabEDSStandartProfile.Headers) { }

        public void AddDataGridViewEDSCommonPart(List<BiSS_EDS_str> CommonPartList)
        {
            ShowRows(CommonPartList.ConvertAll(TabEDSStandartProfile.ToRow));
        }

        public void ClearDataGridViewEDSCommonPartRows()
        {
            ShowRows(new List<string[]>());
        }
    }
}
