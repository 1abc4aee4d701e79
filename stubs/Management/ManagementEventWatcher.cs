// Stand-in for System.Management's event watcher off Windows, where there is no WMI: it raises
// EventArrived when the machine's list of serial ports changes, checked every WITHIN seconds.
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Management
{
    public class WqlEventQuery
    {
        public WqlEventQuery(string queryOrEventClassName)
        {
            QueryString = queryOrEventClassName;
        }

        public string QueryString { get; }
    }

    public class EventArrivedEventArgs : EventArgs { }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class ManagementEventWatcher
    {
        private Timer timer;
        private string[] ports;

        public event EventArrivedEventHandler EventArrived;

        public WqlEventQuery Query { get; set; }

        /// <summary>
        /// Polls the serial port names at the query's WITHIN interval, 1 s when it has none.
        /// </summary>
        public void Start()
        {
            Match within = Regex.Match(Query?.QueryString ?? "", @"WITHIN\s+(\d+(\.\d+)?)", RegexOptions.IgnoreCase);
            double seconds = within.Success ? double.Parse(within.Groups[1].Value, Globalization.CultureInfo.InvariantCulture) : 1;
            ports = PortNames();
            timer = new Timer(_ => Poll(), null, TimeSpan.FromSeconds(seconds), TimeSpan.FromSeconds(seconds));
        }

        private void Poll()
        {
            string[] now = PortNames();
            if (!now.SequenceEqual(ports))
            {
                ports = now;
                EventArrived?.Invoke(this, new EventArrivedEventArgs());
            }
        }

        private static string[] PortNames() => SerialPort.GetPortNames().OrderBy(p => p).ToArray();
    }
}
