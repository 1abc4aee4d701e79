using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using EncoSightWin.InterfaceLogic;
using EncoSightWin.Models;

namespace EncoSightWin
{
    /// <summary>
    /// main static class with entry point
    /// </summary>
    internal static class Program
    {

        /// <summary>
        /// the main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {

            // High priority keeps the polling and reading threads responsive.
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;
            // UI-thread exceptions go to ThreadException instead of ending the process. Exceptions
            // on other threads still reach the AppDomain handler.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += ApplicationOnThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // init MainForm
            var mainView = new MainView();
            // init MainFormModel
            var controllerStatusM = new ControllerStatusM();
            // init BissModel class
            var bissModel = new BissModel();
            // init MessageBoxDisplayService
            var serviceDisplayMessageBox = new MessageBoxDisplayService();
            // init ErrorHandler class
            var errorHandler = new ErrorHandler(controllerStatusM, serviceDisplayMessageBox);
            // init SerialPorts class
            var serialPort = new SerialPorts(errorHandler);
            // init ControllerFunction class
            var controllerFunction = new ControllerFunction(controllerStatusM, errorHandler, bissModel);
            // init action Commands down the mainMenu
            ICommandBase[] commands =
            {
                // all mainMenu commands 
                new ClearLogCommand(mainView.StatusBarView),
                new SaveLogCommand(mainView.StatusBarView),
                new PowerEncoderOFFCommand(controllerFunction, controllerStatusM),
                new PowerEncoderONCommand(controllerFunction, controllerStatusM),
                new DisconnectCommand(controllerFunction, controllerStatusM),
                new ConnectCommand(controllerFunction, controllerStatusM)
            };
            // init MainFormPresenter class
            var mainFormPresenter = new MainFormPresenter(mainView, commands, errorHandler, controllerFunction, controllerStatusM, serialPort, bissModel);
            // Blocks until the main form closes.
            Application.Run(mainView);
            // Forces exit with code -1, which also ends the splash message loop and any foreground
            // threads.
            Environment.Exit(-1);
        }

        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ShowExceptionDetails(e.ExceptionObject as Exception);
            // Aborts the failing thread after showing the details.
            Thread.CurrentThread.Abort();
        }
        private static void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowExceptionDetails(e.Exception);
        }

         private static void ShowExceptionDetails(Exception Ex)
        {
            // Ex is null for a thrown object that is not an Exception, and TargetSite can be null,
            // for example for an exception that was never thrown.
            MessageBox.Show(Ex?.Message, Ex?.TargetSite?.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
