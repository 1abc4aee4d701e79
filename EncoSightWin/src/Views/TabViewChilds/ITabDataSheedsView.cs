/*
 * Data sheet tab contract exposing three child views: EDS common part, standard profile and
 * general data.
 */
using EncoSightWin.Views.TabDataSheedsChild;

namespace EncoSightWin.Views.TabViewChilds
{
    public interface ITabDataSheedsView
    {
        ITabEDSCommonPart TabEDSCommonPart { get; }
        ITabEDSStandartProfile TabEDSStandartProfile { get; }
        ITabGeneralDS TabGeneralDS { get; }
    }
}
