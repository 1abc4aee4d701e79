/*
 * Sets up a white, topmost, taskbar-less window centred on screen and fills in its version title
 * and logo in the constructor. A 2.5-second timer, enabled during construction, closes the window
 * on its first tick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EncoSightWin
{
    /// <summary>
    /// Borderless start screen with the program's name, version and logo. It closes itself after
    /// a short while, which ends the message loop of the thread that runs it.
    /// </summary>
    public class WelcomeSplashScreen : Form
    {
        private IContainer components;
        private PictureBox pBoxLogo;
        private Label labTitle;
        private Timer closeTimer;

        public WelcomeSplashScreen()
        {
            InitializeComponent();
            // Same version text as the main window's title.
            labTitle.Text = "EncoSight " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The logo comes from InterfaceInfoView's resources, not this form's. A missing key
            // gives null and leaves the picture empty.
            pBoxLogo.Image = (Image)new ComponentResourceManager(typeof(InterfaceInfoView)).GetObject("pBoxRLSLogo.Image");
        }

        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from ticking again while the window closes.
            closeTimer.Stop();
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
            this.components = new System.ComponentModel.Container();
            this.pBoxLogo = new System.Windows.Forms.PictureBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pBoxLogo
            // 
            this.pBoxLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBoxLogo.Name = "pBoxLogo";
            this.pBoxLogo.Size = new System.Drawing.Size(420, 90);
            this.pBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pBoxLogo.TabStop = false;
            // 
            // labTitle
            // 
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.labTitle.Name = "labTitle";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closeTimer
            // 
            this.closeTimer.Enabled = true;
            this.closeTimer.Interval = 2500;
            this.closeTimer.Tick += new System.EventHandler(this.CloseTimer_Tick);
            // 
            // WelcomeSplashScreen
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 180);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.pBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WelcomeSplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pBoxLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
