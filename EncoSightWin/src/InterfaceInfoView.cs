/*
 * A banner control with a clickable logo docked on the left, a second logo docked on the right and
 * an orange strip docked along the bottom, all built and wired in InitializeComponent.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;


namespace EncoSightWin
{
    public class InterfaceInfoView : UserControl
    {
        private System.ComponentModel.IContainer components;
        public Label              labDarkOrange;
        public PictureBox         pBoxRLSLogo;
        public PictureBox         pBoxMeltazoLogo;

        public InterfaceInfoView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bound only to the left logo's Click event in InitializeComponent, which also gives that
        /// logo a hand cursor; the right logo has no handler.
        /// </summary>
        private void PictureBox1_Click(object sender, EventArgs e)
        {
            // Mono's shell execute does not reach the desktop's URL opener, so off Windows the
            // link is handed to xdg-open itself.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "https://www.encoder-vendor.example/");
            else
                Process.Start("https://www.encoder-vendor.example/");
        }

        /// <summary>
        /// The container is released only on an explicit Dispose, not from the finalizer; the base
        /// call then frees the child controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterfaceInfoView));
            this.labDarkOrange = new System.Windows.Forms.Label();
            this.pBoxRLSLogo = new System.Windows.Forms.PictureBox();
            this.pBoxMeltazoLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRLSLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMeltazoLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labDarkOrange
            // 
            this.labDarkOrange.AutoEllipsis = true;
            this.labDarkOrange.BackColor = System.Drawing.Color.DarkOrange;
            this.labDarkOrange.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labDarkOrange.Location = new System.Drawing.Point(0, 48);
            this.labDarkOrange.Name = "labDarkOrange";
            this.labDarkOrange.Size = new System.Drawing.Size(584, 12);
            this.labDarkOrange.TabIndex = 0;
            // 
            // pBoxRLSLogo
            // 
            this.pBoxRLSLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pBoxRLSLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pBoxRLSLogo.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRLSLogo.Image")));
            this.pBoxRLSLogo.Location = new System.Drawing.Point(0, 0);
            this.pBoxRLSLogo.Name = "pBoxRLSLogo";
            this.pBoxRLSLogo.Size = new System.Drawing.Size(183, 48);
            this.pBoxRLSLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pBoxRLSLogo.TabIndex = 1;
            this.pBoxRLSLogo.TabStop = false;
            this.pBoxRLSLogo.Click += new System.EventHandler(this.PictureBox1_Click);
            // 
            // pBoxMeltazoLogo
            // 
            this.pBoxMeltazoLogo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pBoxMeltazoLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBoxMeltazoLogo.Image = ((System.Drawing.Image)(resources.GetObject("pBoxMeltazoLogo.Image")));
            this.pBoxMeltazoLogo.Location = new System.Drawing.Point(354, 0);
            this.pBoxMeltazoLogo.Name = "pBoxMeltazoLogo";
            this.pBoxMeltazoLogo.Size = new System.Drawing.Size(230, 48);
            this.pBoxMeltazoLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pBoxMeltazoLogo.TabIndex = 2;
            this.pBoxMeltazoLogo.TabStop = false;
            // 
            // InterfaceInfoView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pBoxMeltazoLogo);
            this.Controls.Add(this.pBoxRLSLogo);
            this.Controls.Add(this.labDarkOrange);
            this.Name = "InterfaceInfoView";
            this.Size = new System.Drawing.Size(584, 60);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRLSLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMeltazoLogo)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
