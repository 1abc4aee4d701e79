/*
 * Message box contract whose text can only be set, never read back.
 */
namespace EncoSightWin
{
    public interface ICustomMessageBox
    {
        string Message { set; }
    }
}
