/*
 * Service contract that shows one text message to the user.
 */
namespace EncoSightWin.InterfaceLogic
{

    interface IMessageBoxDisplayService
    {
        void Show(string message);
    }
}
