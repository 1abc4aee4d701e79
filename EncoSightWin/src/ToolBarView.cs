/*
 * Rebuilds a panel of buttons from an array of commands. Each button takes its text, enabled state
 * and dock style from its command and runs Execute when clicked. It follows later changes to the
 * command through PropertyChanged. A divider label follows every second button. Each SetCommands
 * call first undoes the previous call's subscriptions and disposes its controls, so repeated calls
 * leave neither stale handlers nor leaked controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace EncoSightWin
{
    public partial class ToolBarView : UserControl, IToolBarView
    {
        // Removes the PropertyChanged handlers of the buttons built by the last call.
        readonly List<Action> unsubscribe = new List<Action>();

        public ToolBarView()
        {
            InitializeComponent();
        }

        public void SetCommands(ICommandBase[] commands)
        {
            // Unsubscribing first stops the old commands from updating buttons that are about to
            // be disposed, and stops them from keeping those buttons alive through the handler
            // closures.
            unsubscribe.ForEach(undo => undo());
            unsubscribe.Clear();
            // The controls are copied out before Clear, because Clear only removes them; each is
            // then disposed explicitly.
            Control[] old = panelToolBarView.Controls.Cast<Control>().ToArray();
            panelToolBarView.Controls.Clear();
            foreach (Control control in old)
                control.Dispose();


            // Zero-based index of the current command, used only to place and label the dividers.
            int i = 0;

            foreach (var command in commands)

            {
                // TabIndex is not set here; it is only copied from the command when a
                // PropertyChanged event arrives.
                var btn = new Button
                {
                    Text = command.Text,
                    Enabled = command.IsEnabled,
                    Dock = command.MyDockStyle,
                    AutoSize = true,
                    AutoEllipsis = true
                };

                toolBarTip.SetToolTip(btn, command.ToolTip);

                // The handler may run on any thread; the button is updated on the UI thread, with
                // a non-blocking BeginInvoke, so the caller never waits on the UI thread.
                PropertyChangedEventHandler changed = (o, s) =>
                {
                    if (btn.InvokeRequired)
                    {
                        btn.BeginInvoke(new MethodInvoker(delegate ()
                        {
                            btn.Text = command.Text;
                            btn.TabIndex = command.TabIndex;
                            btn.Enabled = command.IsEnabled;
                        }));
                    }
                    else
                    {
                        btn.Text = command.Text;
                        btn.TabIndex = command.TabIndex;
                        btn.Enabled = command.IsEnabled;
                    }

                };
                command.PropertyChanged += changed;
                // The lambda captures the same handler instance that was added, so -= removes
                // exactly that subscription.
                unsubscribe.Add(() => command.PropertyChanged -= changed);

                btn.Click += (o, s) =>
                {
                    command.Execute();
                };

                panelToolBarView.Controls.Add(btn);

                // Example with six commands: i = 1, 3 and 5 add dividers after the second, fourth
                // and sixth buttons, with labels blank, "Encoder" and "Interface". An empty array
                // leaves the panel empty.
                if (i % 2 == 1)
                {
                    Label divider = new Label
                    {
                        Dock = DockStyle.Top,
                        BorderStyle = BorderStyle.None,
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                        BackColor = System.Drawing.SystemColors.Control,                        
                       
                    };

                    if (i == 3)
                    {
                        divider.Text = "Encoder";
                    }
                        

                    if (i == 5)
                    {
                        divider.Text = "Interface";
                    }
                       
                    panelToolBarView.Controls.Add(divider);
                }
                i++;
            }
        }
    }
}
