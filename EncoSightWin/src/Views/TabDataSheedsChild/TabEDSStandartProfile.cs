/*
 * Shows the EDS standard profile, one row for each BiSS_EDS_str entry as converted by ToRow.
 * Clearing passes an empty list, which removes all rows.
 */
using EncoSightWin.Models;
using System.Collections.Generic;

namespace EncoSightWin.Views.TabDataSheedsChild
{
    public class TabEDSStandartProfile : DataSheetGrid, ITabEDSStandartProfile
    {
        /// <summary>
        /// One column per BiSS_EDS_str field, in field order; the common part grid uses them too.
        /// </summary>
        internal static readonly string[] Headers = { "Address", "Symbol", "Description", "Data type", "Unit", "Value" };

        /// <summary>
        /// The array order must match Headers, because values are placed by position. That puts
        /// Desc under Description and DataTypeBitSize under Data type.
        /// </summary>
        internal static string[] ToRow(BiSS_EDS_str e) => new[] { e.Address, e.Symbol, e.Desc, e.DataTypeBitSize, e.Unit, e.Value };

        public TabEDSStandartProfile() : base(Headers) { }

        public void AddDataGridViewEDSStadProf(List<BiSS_EDS_str> TecnicalDataList)
        {
            ShowRows(TecnicalDataList.ConvertAll(ToRow));
        }

        public void ClearDataGridViewEDSStadProfRows()
        {
            ShowRows(new List<string[]>());
        }
    }
}
