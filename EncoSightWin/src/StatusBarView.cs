/*
 * A status bar control with colored labels for interface, power, encoder and position reading
 * state, text labels for temperature and supply, a progress bar and an append-only log box. Its
 * members can be called from any thread. Most of them check InvokeRequired and run again on the UI
 * thread through a synchronous Invoke, so the caller waits until the control is updated. The
 * progress bar and the temperature and supply members always go through a control's Invoke.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EncoSightWin
{
    public partial class StatusBarView : UserControl, IStatusBarView
    {
        public StatusBarView()
        {
            InitializeComponent();
        }

        public bool SetPowerOnStatus
        {
            set
            {

                // Re-running the setter through Invoke moves the work to the UI thread; the return
                // stops the worker thread from touching the label itself.
                if (InvokeRequired)
                {
                    Invoke(new Action(() => SetPowerOnStatus = value));
                    return;
                }
                if (value)
                    labPowerOn.BackColor = Color.Chartreuse;
                else
                    labPowerOn.BackColor = SystemColors.Control;
            }
        }

        // Changes the color of Position reading element if the position reading thread is alive or not
        public bool PositionReadingStatus
        {
            set
            {

                if (InvokeRequired)
                {
                    Invoke(new Action(() => PositionReadingStatus = value));
                    return;
                }

                if (value)
                    labPosThreadAlive.BackColor = Color.Chartreuse;
                else
                    labPosThreadAlive.BackColor = SystemColors.Control;
            }
        }

        // Progress Bar element changes
        public int ProgressBarStatus
        {
            set
            {
                // Invoke is used even on the UI thread, where it runs the delegate directly; a
                // value outside the bar's Minimum to Maximum range makes ProgressBar throw
                // ArgumentOutOfRangeException.
                progressBarStatus.Invoke(new MethodInvoker(delegate ()
                {
                    progressBarStatus.Value = value;
                }));
            }
        }

        // Join given string to the string that been already written on text box
        public string StatusBarLog
        {
            get
            {
                // Returns the whole accumulated log, not the last value that was set.
                if (InvokeRequired)
                    return (string)Invoke(new Func<string>(() => StatusBarLog));
                else
                    return tBoxStatusBarLog.Text;
            }
            // Setting appends and never replaces; each entry gets a leading line break, so the
            // first entry starts on a new line below the designer's start text.
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() => StatusBarLog = value));
                    return;
                }

                // Add line to the end
                tBoxStatusBarLog.AppendText("\r\n" + value);
            }
        }

        // Clears the tBoxStatusBarLog text
        public void ClearStatusBarLog()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => ClearStatusBarLog()));
                return;
            }
            tBoxStatusBarLog.Clear();
        }


        /// <summary>
        /// When backColor is false, text is ignored and the label goes back to "Interface
        /// disconnected" on the plain control color.
        /// </summary>
        public void SetIntStatusLab(bool backColor, String text)
        {
            if (InvokeRequired)
            {
                // The arguments are passed to Invoke itself, so the same method runs again on the
                // UI thread with the same values.
                Invoke(new Action<bool,string>(SetIntStatusLab),backColor,text);
                return;
            }

            if (backColor)
                labInterfaceStatus.BackColor = Color.Chartreuse;
            else
                labInterfaceStatus.BackColor = SystemColors.Control;

            labInterfaceStatus.Text = backColor ? text : "Interface disconnected";
        }
        /// <summary>
        /// Follows the same rule as SetIntStatusLab, for the encoder label with "Encoder
        /// disconnected" as the reset text.
        /// </summary>
        public void SetEncStatusLab(bool backColor, String text)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool,string>(SetEncStatusLab),backColor,text);
                return;
            }

            if (backColor)
                labEncoderConnected.BackColor = Color.Chartreuse;
            else
                labEncoderConnected.BackColor = SystemColors.Control;

            labEncoderConnected.Text = backColor?text:"Encoder disconnected";
        }


        /// <summary>
        /// Both labels change in one UI-thread call, and Refresh repaints the control at once
        /// instead of waiting for the next paint.
        /// </summary>
        public void SetTemperatureAndSupplayLabel(string temperature, string supply)
        {
            labSupply.Invoke(new MethodInvoker(delegate ()
            {
                labSupply.Text = supply;
                labTemperature.Text = temperature;
                this.Refresh();
            }));
        }
        public string SetIntSupplayLab
        {
            set
            {
                labSupply.Invoke(new MethodInvoker(delegate ()
                {
                    labSupply.Text = value;
                }));
            }
        }
        public string SetTemperatureLabText
        {
            set
            {
                // Marshals through labSupply even though it sets labTemperature; either label
                // works because both are created in InitializeComponent on the same thread.
                labSupply.Invoke(new MethodInvoker(delegate ()
                {
                    labTemperature.Text = value;
                }));
            }
        }
    }
}
