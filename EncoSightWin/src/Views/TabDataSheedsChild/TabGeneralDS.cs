/*
 * Shows general data sheet entries as rows of group, description and value. Only the Description
 * column is widened, and clearing shows an empty list.
 */
using EncoSightWin.Models;
using System.Collections.Generic;

namespace EncoSightWin.Views.TabDataSheedsChild
{
    public class TabGeneralDS : DataSheetGrid, ITabGeneralDS
    {
        public TabGeneralDS() : base("Group", "Description", "Value") { }

        public void AddDataGridViewGeneral(List<GeneralData> TecnicalDataList)
        {
            ShowRows(TecnicalDataList.ConvertAll(d => new[] { d.generalTitle, d.description, d.value }));
        }

        public void ClearDataGridViewGeneralRows()
        {
            ShowRows(new List<string[]>());
        }
    }
}
