using System.Threading;

namespace EncoSightWin.InterfaceLogic
{
    internal class MessageBoxDisplayService : IMessageBoxDisplayService
    {
        public void Show(string message)
        {
            // Each message runs its own message loop on a new thread, so the caller is not blocked
            // and several boxes can be open at once.
            Thread t = new Thread(new ThreadStart(() =>
            {
                using (CustomMessageBox iw = new CustomMessageBox(message))
                {
                    iw.Activate();
                    try
                    {
                        System.Windows.Forms.Application.Run(iw);
                    }
                    catch { }
                }
            }
            ));
            t.Start();
        }
    }
}
