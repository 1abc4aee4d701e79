/*
 * Declares a view that shows an Orbis encoder status word as labels.
 */
namespace EncoSightWin.Views.TabViewChilds.TabEncStatusChild
{
    public interface IOrbisErrorsView
    {
        void ShowStatus(uint encoderStatus);
        void ClearStatusLabels();
    }
}
