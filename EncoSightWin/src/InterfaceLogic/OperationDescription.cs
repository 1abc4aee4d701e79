/*
 * Holds fixed log and caption texts for encoder and interface operations. Most operations come as
 * a STARTED and FINISHED pair, often with a separate result line such as "Encoder power ON." or
 * "Interface connected.". Texts that end in a colon and space are prefixes, so a key, command,
 * parameter name, status, part number, serial number or ID value can be appended directly. The
 * last two entries are button captions rather than log lines.
 */
namespace EncoSightWin.InterfaceLogic
{


    /// <summary>
    /// Class contains operation descriptions.
    /// </summary>
    public static class OperationDescription
    {
        public const string WRITE_PARAM = "Writing parameter to encoder register.";
        /// <summary>
        /// WRITE_KEY and WRITE_COMMAND end with ": " so the key or command value can follow;
        /// WRITE_PARAM is a complete sentence with nothing appended.
        /// </summary>
        public const string WRITE_KEY = "Writing key to encoder register. KEY: ";
        public const string WRITE_COMMAND = "Writing command to encoder register. COMMAND: ";
        public const string SET_ZERO_OFFSET = "Writing zero offset.";
        public const string GET_PARAM = "Reading parameter: ";
        /// <summary>
        /// Each START constant has a matching FINISH constant, and the pair can bracket the log
        /// lines of one operation.
        /// </summary>
        public const string SELF_CALIBRATION_START = "Encoder self-calibration STARTED.";
        public const string SELF_CALIBRATION_FINISH = "Encoder self-calibration FINISHED.";
        public const string CALIBRATION_STATUS = "Encoder calibration status: ";
        public const string MULTITURN_COUNTER_PRESET_START = "Encoder multiturn counter preset STARTED.";
        public const string MULTITURN_COUNTER_PRESET_FINISH = "Encoder multiturn counter preset FINISHED.";
        public const string FACTORY_RESET_START = "Encoder factory reset operation STARTED.";
        public const string FACTORY_RESET_FINISH = "Encoder factory reset operation FINISHED.";
        public const string SET_ZERO_OFFSET_START = "Encoder set zero offset operation STARTED.";
        public const string SET_ZERO_OFFSET_FINISH = "Encoder set zero offset operation FINISHED.";
        /// <summary>
        /// The part number and serial number texts are prefixes: the detected value is appended
        /// after the colon and space.
        /// </summary>
        public const string ENCODER_PART_NUMBER = "Detected encoder PN: ";
        public const string ENCODER_SERIAL_NUMBER = "Detected encoder SN: ";
        public const string DETECTING_ENCODER = "Detecting encoder...";
        public const string DETECTING_INTERFACE = "Please plug in the E201-9B interface. Detecting devices... ";
        public const string ENCODER_POWER_ON_START = "Encoder power ON operation STARTED.";
        public const string ENCODER_POWER_ON_FINISH = "Encoder power ON operation FINISHED.";
        public const string ENCODER_POWER_ON = "Encoder power ON.";
        public const string ENCODER_POWER_OFF_START = "Encoder power OFF operation STARTED.";
        public const string ENCODER_POWER_OFF_FINISH = "Encoder power OFF operation FINISHED.";
        public const string ENCODER_POWER_OFF = "Encoder power OFF.";
        public const string INTERFACE_CONNECT_START = "Interface connect operation STARTED.";
        public const string INTERFACE_CONNECT_FINISH = "Interface connect operation FINISHED.";
        public const string INTERFACE_CONNECTED = "Interface connected.";
        public const string INTERFACE_DISCONNECT_START = "Interface disconnect operation STARTED.";
        public const string INTERFACE_DISCONNECT_FINISH = "Interface disconnect operation FINISHED.";
        public const string INTERFACE_DISCONNECTED = "Interface disconnected.";
        public const string READ_INTERFACE_SUPPLY = "Read interface supply";
        public const string ENCODER_DISCONNECTED_START = "Encoder disconnected STARTED.";
        public const string ENCODER_DISCONNECT_FINISH = "Encoder disconnect operation FINISHED.";
        public const string ENCODER_DISCONNECTED = "Encoder disconnected.";
        public const string ENCODER_CONNECTED = "Encoder connected.";
        public const string READ_ENCODER_TEMPERATURE = "Read encoder temperature.";
        /// <summary>
        /// The device ID and manufacturer ID texts are prefixes with no value of their own.
        /// </summary>
        public const string READING_DEVICE_ID = "Device ID: ";
        public const string READING_MANUFACTURER_ID = "Manufacturer ID: ";
        public const string POSITION_READING_START = "Position reading started.";
        public const string POSITION_READING_STOP = "Position reading stopped.";
        public const string POSITION_READING_ERROR = "Position reading error.";
        /// <summary>
        /// These two captions are opposites and can be swapped on one button as position reading
        /// stops and starts.
        /// </summary>
        public const string BUTTON_TEXT_STOP_READING = "Stop reading";
        public const string BUTTON_TEXT_START_READING = "Start reading";


    }
}
