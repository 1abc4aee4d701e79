/*
 * View contract that fills the general data grid from a list of rows and clears those rows.
 */
using EncoSightWin.Models;
using System.Collections.Generic;

namespace EncoSightWin.Views.TabDataSheedsChild
{
    public interface ITabGeneralDS
    {
        void AddDataGridViewGeneral(List<GeneralData> TecnicalDataList);
        void ClearDataGridViewGeneralRows();

    }
}
