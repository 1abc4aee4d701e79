using System;
using System.Linq;
using System.Windows.Forms;

namespace EncoSightWin.InterfaceLogic
{
    internal class MessageBoxDisplayService : IMessageBoxDisplayService
    {
        public void Show(string message)
        {
            // Each message opens a modeless box on the main window's UI thread, so no second
            // message loop runs, the caller is not blocked and several boxes can be open at once.
            Form mainView = Application.OpenForms.OfType<MainView>().First();
            mainView.BeginInvoke(new Action(() => new CustomMessageBox(message).Show()));
        }
    }
}
