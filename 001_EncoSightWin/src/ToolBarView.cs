using System.Windows.Forms;

namespace EncoSightWin
{
    public partial class ToolBarView : UserControl, IToolBarView
    {
        public ToolBarView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the toolbar from scratch on each call, one button per command, in array order.
        /// </summary>
        public void SetCommands(ICommandBase[] commands)
        {
            panelToolBarView.Controls.Clear();


            int i = 0;

            foreach (var command in commands)

            {
                var btn = new Button
                {
                    Text = command.Text,
                    Enabled = command.IsEnabled,
                    Dock = command.MyDockStyle,
                    AutoSize = true,
                    AutoEllipsis = true
                };

                toolBarTip.SetToolTip(btn, command.ToolTip);

                // Keeps the command for the handlers below, which outlive this loop pass.
                var tmp = command;

                // The handler may run on any thread; only Enabled is marshalled, with a
                // non-blocking BeginInvoke, so the caller never waits on the UI thread.
                command.PropertyChanged += (o, s) =>
                {
                    btn.Text = tmp.Text;
                    btn.TabIndex = tmp.TabIndex;
                    if (btn.InvokeRequired)
                    {
                        btn.BeginInvoke(new MethodInvoker(delegate ()
                        {
                            btn.Enabled = tmp.IsEnabled;
                        }));
                    }
                    else
                    {
                        btn.Enabled = tmp.IsEnabled;
                    }

                };

                btn.Click += (o, s) =>
                {
                    tmp.Execute();
                };

                panelToolBarView.Controls.Add(btn);

                // A divider follows every second button (i = 1, 3, 5, ...); only those after the
                // fourth and sixth buttons get a caption.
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
