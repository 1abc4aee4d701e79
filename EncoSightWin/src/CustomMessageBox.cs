/*
 * Shows a fixed-size, top-most dialog centred on the screen, with the message filling the window
 * above an OK button. Enter presses OK, and OK closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EncoSightWin
{
    /// <summary>
    /// The program's message box: the message and an OK button that closes it.
    /// </summary>
    public class CustomMessageBox : Form, ICustomMessageBox
    {
        private IContainer components = null;
        private Label labMessage;
        private Button butOK;

        public CustomMessageBox(string message)
        {
            InitializeComponent();
            // Message only sets the label's text, so it has to run after InitializeComponent has
            // created labMessage.
            Message = message;
        }

        public string Message
        {
            set { labMessage.Text = value; }
        }

        private void ButOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labMessage = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labMessage.Name = "labMessage";
            this.labMessage.Padding = new System.Windows.Forms.Padding(12);
            this.labMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // butOK
            // 
            this.butOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(380, 30);
            this.butOK.TabIndex = 0;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.ButOK_Click);
            // 
            // CustomMessageBox
            // 
            this.AcceptButton = this.butOK;
            this.ClientSize = new System.Drawing.Size(380, 150);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.butOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EncoSight";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
