namespace EncoSightWin
{
    /// <summary>
    /// What an interface found on a serial port answered to the identification commands.
    /// </summary>
    public class PortsParametersInfo
    {
        public string PortName { get; set; }
        public string InterfaceVersion { get; set; }
        public string InterfaceSerialNumber { get; set; }
        public string InterfacePartNumber { get; set; }
    }
}
