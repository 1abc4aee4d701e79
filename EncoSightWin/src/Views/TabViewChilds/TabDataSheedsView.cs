/*
 * Places three data-sheet grid controls in a tab control that fills this view, each grid docked to
 * fill its own page. The grids are handed out through properties typed as their interfaces, so
 * callers never touch the WinForms controls. InitializeComponent builds every child and links
 * them, and it resumes layout only at the end, so layout runs once.
 */
using System.Windows.Forms;
using EncoSightWin.Views.TabDataSheedsChild;

namespace EncoSightWin.Views.TabViewChilds
{
    /// <summary>
    /// Data sheet tab: one page per grid (general data, EDS common part, EDS standard profile).
    /// </summary>
    public class TabDataSheedsView : UserControl, ITabDataSheedsView
    {
        private System.ComponentModel.IContainer components = null;

        public TabDataSheedsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These properties are valid once the constructor has run, and each returns the same
        /// instance for the life of the view.
        /// </summary>
        public ITabEDSCommonPart TabEDSCommonPart => this.tabEDSCommonPart;
        public ITabEDSStandartProfile TabEDSStandartProfile => this.tabEDSStandartProfile;
        public ITabGeneralDS TabGeneralDS => this.tabGeneralDS;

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
            this.tabControlDS = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageCommonPart = new System.Windows.Forms.TabPage();
            this.tabPageStandartProfile = new System.Windows.Forms.TabPage();
            this.tabGeneralDS = new EncoSightWin.Views.TabDataSheedsChild.TabGeneralDS();
            this.tabEDSCommonPart = new EncoSightWin.Views.TabDataSheedsChild.TabEDSCommonPart();
            this.tabEDSStandartProfile = new EncoSightWin.Views.TabDataSheedsChild.TabEDSStandartProfile();
            this.tabControlDS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlDS
            // 
            this.tabControlDS.Controls.Add(this.tabPageGeneral);
            this.tabControlDS.Controls.Add(this.tabPageCommonPart);
            this.tabControlDS.Controls.Add(this.tabPageStandartProfile);
            this.tabControlDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDS.Location = new System.Drawing.Point(0, 0);
            this.tabControlDS.Name = "tabControlDS";
            this.tabControlDS.SelectedIndex = 0;
            this.tabControlDS.Size = new System.Drawing.Size(789, 706);
            this.tabControlDS.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.tabGeneralDS);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General data";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageCommonPart
            // 
            this.tabPageCommonPart.Controls.Add(this.tabEDSCommonPart);
            this.tabPageCommonPart.Name = "tabPageCommonPart";
            this.tabPageCommonPart.TabIndex = 1;
            this.tabPageCommonPart.Text = "EDS common part";
            this.tabPageCommonPart.UseVisualStyleBackColor = true;
            // 
            // tabPageStandartProfile
            // 
            this.tabPageStandartProfile.Controls.Add(this.tabEDSStandartProfile);
            this.tabPageStandartProfile.Name = "tabPageStandartProfile";
            this.tabPageStandartProfile.TabIndex = 2;
            this.tabPageStandartProfile.Text = "EDS standard profile";
            this.tabPageStandartProfile.UseVisualStyleBackColor = true;
            // 
            // grids
            // 
            this.tabGeneralDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGeneralDS.Name = "tabGeneralDS";
            this.tabEDSCommonPart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEDSCommonPart.Name = "tabEDSCommonPart";
            this.tabEDSStandartProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEDSStandartProfile.Name = "tabEDSStandartProfile";
            // 
            // TabDataSheedsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControlDS);
            this.Name = "TabDataSheedsView";
            this.Size = new System.Drawing.Size(789, 706);
            this.tabControlDS.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlDS;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageCommonPart;
        private System.Windows.Forms.TabPage tabPageStandartProfile;
        private EncoSightWin.Views.TabDataSheedsChild.TabGeneralDS tabGeneralDS;
        private EncoSightWin.Views.TabDataSheedsChild.TabEDSCommonPart tabEDSCommonPart;
        private EncoSightWin.Views.TabDataSheedsChild.TabEDSStandartProfile tabEDSStandartProfile;
    }
}
