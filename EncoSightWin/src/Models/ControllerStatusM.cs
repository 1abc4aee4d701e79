/*
 * Keeps the connection, power and display state shared across the application and announces
 * changes through the EventAggregator singleton. Setters store the new value first and then
 * publish a message built with no arguments, so subscribers read the value back from this object.
 * Some setters publish only when the value actually changes, others on every assignment.
 */
using EncoSightWin.InterfaceLogic;

namespace EncoSightWin.Models
{
    public class ControllerStatusM
    {
        /// <summary>
        /// Backing fields start false or zero; assigning them directly skips the published
        /// messages.
        /// </summary>
        private bool powerOnOff = false;
        private bool isEnyDeviceDetected = false;
        private bool isInterfaceConnected = false;
        private bool isEncoderConnected = false;
        private int progresBarStatusValue = 0;
        private bool isReadEncoderStatusThreadAlive = false;
        private bool isReadEncoderPositionThreadAlive = false;
        public string EncoderModel { get; set; } = "";
        public string InterfaceModel { get; set; } = "";
        public string ConnectedInterfacePortName { get; set; }
        public int DetectingCounter { get; set; }
        public string ExpectedResponsePartNumber { get; set; } = "";
        public string ExpectedResponseSerialNumber { get; set; } = "";
        public string ConnectionInterfaceID { get; set; } = "";
        public string DisplaySTPosAs { get; set; }
        public string DisplayMTPosAs { get; set; }
        public string ShowGraphText { get; set; }
        public int NumberOfSamples { get; set; }
        /// <summary>
        /// These event flags and the other auto-properties publish nothing when set, so readers
        /// must check them on their own.
        /// </summary>
        public bool IsEncoderResetEventRise { get; set; }
        public bool IsEncoderSetZeroOffsetEventRise { get; set; }
        public bool IsSelfCalibrationEventRise { get; set; }
        public bool IsMultiturnCounterPresetEventRise { get; set; }

        private string logText = "";
        /// <summary>
        /// Publishes on every assignment, even when the same text is set again.
        /// </summary>
        public string LogText
        {
            get { return logText; }
            set
            {
                logText = value;
                EventAggregator.Instance.Publish(new LogTextMessage());
            }
        }

        /// <summary>
        /// The equality check means assigning the current value again publishes nothing;
        /// IsAnyDeviceDetected, IsInterfaceConnected and both thread flags follow the same pattern.
        /// </summary>
        public bool IsPowerOn
        {
            get { return powerOnOff; }

            set
            {
                if (powerOnOff != value)
                {
                    powerOnOff = value;
                    EventAggregator.Instance.Publish(new IsInterfaceOutputPowerOn());
                }
            }
        }

        public bool IsAnyDeviceDetected
        {
            get { return isEnyDeviceDetected; }

            set
            {
                if (isEnyDeviceDetected != value)
                {
                    isEnyDeviceDetected = value;
                    EventAggregator.Instance.Publish(new IsEnyDeviceDetected());
                }
            }
        }

        public bool IsInterfaceConnected
        {
            get { return isInterfaceConnected; }

            set
            {
                if (isInterfaceConnected != value)
                {
                    isInterfaceConnected = value;
                    EventAggregator.Instance.Publish(new IsIntConnectMessage());
                }
            }
        }

        /// <summary>
        /// Unlike the interface flag above, this publishes on every set, so assigning its current
        /// value still notifies subscribers.
        /// </summary>
        public bool IsEncoderConnected
        {
            get { return isEncoderConnected; }

            set
            {
                isEncoderConnected = value;
                EventAggregator.Instance.Publish(new IsEncConnectMessage());
            }
        }
        /// <summary>
        /// Publishes on every set and accepts any int; no range is enforced here.
        /// </summary>
        public int ProgresBarStatusValue
        {
            get { return progresBarStatusValue; }

            set
            {
                progresBarStatusValue = value;
                EventAggregator.Instance.Publish(new ChangeProgressBar());
            }
        }
        /// <summary>
        /// Publishes IsPositionThreadAlive, the same message type as the position flag below, so a
        /// subscriber to it reacts to changes of either flag.
        /// </summary>
        public bool IsReadEncoderStatusThreadAlive
        {
            get { return isReadEncoderStatusThreadAlive; }

            set
            {
                if (isReadEncoderStatusThreadAlive != value)
                {
                    isReadEncoderStatusThreadAlive = value;
                    EventAggregator.Instance.Publish(new IsPositionThreadAlive());
                }
            }
        }
        public bool IsReadEncoderPositionThreadAlive
        {
            get { return isReadEncoderPositionThreadAlive; }

            set
            {
                if (isReadEncoderPositionThreadAlive != value)
                {
                    isReadEncoderPositionThreadAlive = value;
                    EventAggregator.Instance.Publish(new IsPositionThreadAlive());
                }
            }
        }
    }
}
