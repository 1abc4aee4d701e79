using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using EncoSightWin.InterfaceLogic;

namespace EncoSightWin
{
    /// <summary>
    /// Finds the interfaces on the machine's serial ports by their answers to the identification
    /// commands v (version), s (serial number) and r (part number).
    /// </summary>
    internal class SerialPorts
    {
        private readonly ErrorHandler errorHandler;
        private readonly object scanLock = new object();

        /// <summary>
        /// Keyed by position in the interface list. Each scan replaces the dictionary, so a reader
        /// holding the old one is not disturbed.
        /// </summary>
        public Dictionary<int, PortsParametersInfo> dictPortParameters = new Dictionary<int, PortsParametersInfo>();

        public SerialPorts(ErrorHandler errorHandler)
        {
            this.errorHandler = errorHandler;
        }

        /// <summary>
        /// Opens each port, keeps it when it answers as an E201-9B or a Connection Box, and closes
        /// it again. A port that does not answer is left out quietly.
        /// </summary>
        public void FindRLSDevices()
        {
            lock (scanLock)
            {
                var found = new Dictionary<int, PortsParametersInfo>();
                foreach (string portName in SerialPort.GetPortNames())
                {
                    try
                    {
                        using (var port = new SerialPort(portName, 115200) { ReadTimeout = 300, WriteTimeout = 300, NewLine = "\n" })
                        {
                            port.Open();
                            string version = Ask(port, "v");
                            if (version.StartsWith("E201-9B") || version.StartsWith("Connection Box"))
                            {
                                found.Add(found.Count, new PortsParametersInfo
                                {
                                    PortName = portName,
                                    InterfaceVersion = version,
                                    InterfaceSerialNumber = Ask(port, "s"),
                                    InterfacePartNumber = Ask(port, "r")
                                });
                            }
                        }
                    }
                    catch (IOException)
                    {
                        errorHandler.OperationDesc(ErrorDescriptoions.MAJOR_IO_EXCEPTION_ERROR + portName);
                    }
                    catch (Exception)
                    {
                        // Busy, foreign or silent port: not an interface.
                    }
                }
                dictPortParameters = found;
            }
        }

        private static string Ask(SerialPort port, string command)
        {
            port.DiscardInBuffer();
            port.WriteLine(command);
            return port.ReadLine().Trim();
        }
    }
}
