/*
 * Defines the six toolbar commands. Each of the four device commands decides from
 * ControllerStatusM whether it applies, and runs one ControllerFunction method. Connect and
 * Disconnect never apply together, and neither do Power ON and Power OFF. Both power commands need
 * a connected interface. The two log commands act on the status bar log at once. TabIndex gives
 * the commands the order 0 to 5.
 */
using System.IO;
using System.Windows.Forms;
using EncoSightWin.InterfaceLogic;
using EncoSightWin.Models;

namespace EncoSightWin
{
    internal class ConnectCommand : DeviceCommand
    {
        public ConnectCommand(ControllerFunction controllerFunction, ControllerStatusM controllerStatusM) : base(controllerFunction, controllerStatusM)
        {
            Text = "Connect";
            ToolTip = "Connect the interface chosen in Interface Settings";
            TabIndex = 0;
        }

        /// <summary>
        /// This also needs a detected device, so with nothing found Connect stays disabled even
        /// while disconnected.
        /// </summary>
        protected override bool Applies => controllerStatusM.IsAnyDeviceDetected && !controllerStatusM.IsInterfaceConnected;

        protected override void Run() => controllerFunction.InterfaceConnect();
    }

    internal class DisconnectCommand : DeviceCommand
    {
        public DisconnectCommand(ControllerFunction controllerFunction, ControllerStatusM controllerStatusM) : base(controllerFunction, controllerStatusM)
        {
            Text = "Disconnect";
            ToolTip = "Disconnect the interface";
            TabIndex = 1;
        }

        /// <summary>
        /// IsPowerOn is not checked, so Disconnect is offered whether the encoder supply is on or
        /// off.
        /// </summary>
        protected override bool Applies => controllerStatusM.IsInterfaceConnected;

        protected override void Run() => controllerFunction.InterfaceDisconnect();
    }

    internal class PowerEncoderONCommand : DeviceCommand
    {
        public PowerEncoderONCommand(ControllerFunction controllerFunction, ControllerStatusM controllerStatusM) : base(controllerFunction, controllerStatusM)
        {
            Text = "Power ON";
            ToolTip = "Switch the encoder supply on";
            TabIndex = 2;
        }

        /// <summary>
        /// With the interface connected, IsPowerOn picks the command. For example, connected with
        /// the power off enables only Power ON, and power on enables only Power OFF.
        /// </summary>
        protected override bool Applies => controllerStatusM.IsInterfaceConnected && !controllerStatusM.IsPowerOn;

        protected override void Run() => controllerFunction.InterfaceOutputPowerOn();
    }

    internal class PowerEncoderOFFCommand : DeviceCommand
    {
        public PowerEncoderOFFCommand(ControllerFunction controllerFunction, ControllerStatusM controllerStatusM) : base(controllerFunction, controllerStatusM)
        {
            Text = "Power OFF";
            ToolTip = "Switch the encoder supply off";
            TabIndex = 3;
        }

        protected override bool Applies => controllerStatusM.IsInterfaceConnected && controllerStatusM.IsPowerOn;

        protected override void Run() => controllerFunction.InterfaceOutputPowerOff();
    }

    internal class ClearLogCommand : CommandBase
    {
        private readonly IStatusBarView statusBarView;

        public ClearLogCommand(IStatusBarView statusBarView)
        {
            this.statusBarView = statusBarView;
            Text = "Clear log";
            ToolTip = "Clear the log";
            TabIndex = 4;
        }

        /// <summary>
        /// This keeps CommandBase's default enabled state and runs at once on the calling thread,
        /// with no lock and no status check.
        /// </summary>
        public override void Execute() => statusBarView.ClearStatusBarLog();
    }

    internal class SaveLogCommand : CommandBase
    {
        private readonly IStatusBarView statusBarView;

        public SaveLogCommand(IStatusBarView statusBarView)
        {
            this.statusBarView = statusBarView;
            Text = "Save log";
            ToolTip = "Save the log to a file";
            TabIndex = 5;
        }

        public override void Execute()
        {
            // The using block disposes the dialog even when it is cancelled. The filter lists text
            // files first and suggests a file name.
            using (var saveFileDialog = new SaveFileDialog { Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*", FileName = "EncoSight log.txt" })
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // WriteAllText creates or overwrites the chosen file with the whole log text.
                    // Any exception from the write reaches the caller of Execute.
                    File.WriteAllText(saveFileDialog.FileName, statusBarView.StatusBarLog);
                }
            }
        }
    }
}
