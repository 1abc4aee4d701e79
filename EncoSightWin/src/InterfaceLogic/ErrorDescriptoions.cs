/*
 * Holds fixed user-facing texts for the results and failures of encoder operations:
 * self-calibration, multiturn counter preset, factory reset, zero offset, temperature reading, and
 * connection or exception faults. Most are complete sentences. A few end with a separator so that
 * more text can follow.
 */
namespace EncoSightWin.InterfaceLogic
{
    /// <summary>
    /// Class contains error descriptions.
    /// </summary>
    public static class ErrorDescriptoions
    {
        public const string SELF_CALIBRATION_SUCCESSED = "Encoder self-calibration successful.";
        public const string SELF_CALIBRATION_ERROR = "Encoder self-calibration error.";
        /// <summary>
        /// The ten-second limit appears only in this text; nothing here measures or enforces it.
        /// </summary>
        public const string SELF_CALIBRATION_TIMEOUT_ERROR = "Encoder self-calibration timeout error. Encoder ring did not make a complete turn in 10 seconds. ";
        public const string SELF_CALIBRATION_INSTALLATION_ERROR = "Encoder self-calibration installation error. Calculated parameters out of range. Mechanical installation is not inside tolerances.";
        public const string MULTITURN_COUNTER_PRESET_SUCCESSED = "Encoder multiturn counter preset successful.";
        public const string MULTITURN_COUNTER_PRESET_ERROR = "Encoder multiturn counter preset error.";
        public const string MULTITURN_COUNTER_PRESET_VALUE_ERROR = "Multiturn counter preset value is an invalid number.";
        public const string FACTORY_RESET_SUCCESSED = "Encoder factory reset successful.";
        public const string FACTORY_RESET_ERROR = "Encoder factory reset error.";
        public const string SET_ZERO_OFFSET_SUCCESSED = "Encoder set zero offset successful.";
        public const string SET_ZERO_OFFSET_ERROR = "Encoder set zero offset error.";
        public const string UNKNOWN_ERROR_CODE = "Unknown error code.";
        /// <summary>
        /// This text and the SEH and general exception texts below end with a space after the
        /// sentence or colon, so a port name or exception text can be appended directly.
        /// </summary>
        public const string MAJOR_IO_EXCEPTION_ERROR = "Please reconnect the E201-9B interface. The port does not exist. Port name: ";
        public const string MAJOR_SEH_EXCEPTION_ERROR = "Major exception error - System.Runtime.InteropServices.SEHException: ";
        public const string MAJOR_KEY_NOT_FOUND_EXCEPTION_ERROR = "Not detected interface E201-9B.";
        public const string MAJOR_EXCEPTION_ERROR = "Exception error: ";
        public const string READING_TEMPERATURE_ERROR = "Encoder reading temperature error.";
    }
}
