using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using EncoSightWin.InterfaceLogic;
using EncoSightWin.Models;

namespace EncoSightWin
{
    /// <summary>
    /// What every toolbar command shares: its button's text, tooltip and docking, and the enabled
    /// state, which raises PropertyChanged so the toolbar follows.
    /// </summary>
    internal abstract class CommandBase : ICommandBase
    {
        private bool isEnabled = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Text { get; set; }
        public string ToolTip { get; set; }
        public int TabIndex { get; set; }
        /// <summary>
        /// Docked to the top, the last command added reads first.
        /// </summary>
        public DockStyle MyDockStyle { get; set; } = DockStyle.Top;

        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsEnabled)));
                }
            }
        }

        public abstract void Execute();
    }

    /// <summary>
    /// Interface and power command. It is enabled while its action applies, kept current from the
    /// interface messages, and runs off the UI thread, one device command at a time, only if it
    /// still applies then.
    /// </summary>
    internal abstract class DeviceCommand : CommandBase
    {
        private static readonly object deviceCommandLock = new object();
        protected readonly ControllerFunction controllerFunction;
        protected readonly ControllerStatusM controllerStatusM;

        protected DeviceCommand(ControllerFunction controllerFunction, ControllerStatusM controllerStatusM)
        {
            this.controllerFunction = controllerFunction;
            this.controllerStatusM = controllerStatusM;
            EventAggregator.Instance.Subscribe<IsEnyDeviceDetected>(e => IsEnabled = Applies);
            EventAggregator.Instance.Subscribe<IsIntConnectMessage>(e => IsEnabled = Applies);
            EventAggregator.Instance.Subscribe<IsInterfaceOutputPowerOn>(e => IsEnabled = Applies);
            IsEnabled = Applies;
        }

        protected abstract bool Applies { get; }

        protected abstract void Run();

        public override void Execute()
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                lock (deviceCommandLock)
                {
                    if (Applies)
                    {
                        Run();
                    }
                }
            });
        }
    }
}
