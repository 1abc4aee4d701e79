/*
 * Toolbar contract that receives the whole array of commands at once.
 */
namespace EncoSightWin
{
    public interface IToolBarView
    {
        void SetCommands(ICommandBase[] commands);
    }
}
