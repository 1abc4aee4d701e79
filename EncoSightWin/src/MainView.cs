/*
 * The main window nests three split containers built in InitializeComponent, and the constructor
 * fills their panels with four views: a banner on top, a toolbar beside a tab view in the middle,
 * and a status bar at the bottom. Through IMainFormView it exposes three of those views, two
 * write-only flags that marshal themselves onto the UI thread, and the form's Load and KeyUp
 * events.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EncoSightWin
{
    public class MainView : Form, IMainFormView
    {
        private readonly InterfaceInfoView interfaceInfoView;
        private readonly StatusBarView statusBarView;
        private readonly ToolBarView toolBarView;
        private readonly TabView tabView;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitConMain;
        private SplitContainer splitConBottomMainChild;
        private SplitContainer splitConBottomChild;

        public MainView()
        {
            // InitializeComponent never sets Text, so the title keeps the assembly version set
            // here.
            this.Text = "EncoSight " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            InitializeComponent();

            // here dock and add all other controls
            interfaceInfoView = new InterfaceInfoView {Dock = DockStyle.Fill};
            // Views are added after InitializeComponent because the split panels only exist once
            // it has run.
            splitConMain.Panel1.Controls.Add(interfaceInfoView);

            statusBarView = new StatusBarView {Dock = DockStyle.Fill};
            splitConBottomMainChild.Panel2.Controls.Add(statusBarView);

            toolBarView = new ToolBarView {Dock = DockStyle.Fill};
            // This is the left panel of the vertical split, fixed at about 95 pixels wide.
            splitConBottomChild.Panel1.Controls.Add(toolBarView);

            tabView = new TabView {Dock = DockStyle.Fill};
            splitConBottomChild.Panel2.Controls.Add(tabView);
        }

        /// <summary>
        /// Each property returns the view created in the constructor, typed as its interface.
        /// </summary>
        public IStatusBarView StatusBarView => statusBarView;

        public IToolBarView ToolBarView => toolBarView;

        public ITabView TabView => tabView;

        /// <summary>
        /// Off the UI thread, Invoke blocks the caller while the setter runs again on the UI
        /// thread, where InvokeRequired is false and TopMost is set.
        /// </summary>
        public bool BringToTopMost
        {
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new System.Action(
                        () =>
                        {
                            BringToTopMost = value;
                        }));
                    return;
                }

                TopMost = value;
            }
        }

        /// <summary>
        /// BeginInvoke does not wait, so the calling thread continues before the cursor actually
        /// changes.
        /// </summary>
        public bool SetUseWaitCursor
        {
            set
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new System.Action(() =>
                                                  {
                                                      SetUseWaitCursor = value;
                                                  }));
                    return;
                }
                UseWaitCursor = value;

                // after cursor change:
                Refresh();
            }
        }

        /// <summary>
        /// An explicit implementation, so handlers added through IMainFormView attach to the form's
        /// own Load event.
        /// </summary>
        event EventHandler IMainFormView.Load
        {
            add
            {
                Load += value;
            }
            remove
            {
                Load -= value;
            }
        }

        /// <summary>
        /// Forwards to the form's KeyUp event in the same way.
        /// </summary>
        event KeyEventHandler IMainFormView.KeyUp
        {
            add
            {
                KeyUp += value;
            }
            remove
            {
                KeyUp -= value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // ResumeLayout runs before base.Dispose, while the form's handle still exists, and not
            // from the finalizer; with no SuspendLayout to match, it forces no layout pass.
            if (disposing)
                this.ResumeLayout(false);
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.splitConMain = new System.Windows.Forms.SplitContainer();
            this.splitConBottomMainChild = new System.Windows.Forms.SplitContainer();
            this.splitConBottomChild = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitConMain)).BeginInit();
            this.splitConMain.Panel2.SuspendLayout();
            this.splitConMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitConBottomMainChild)).BeginInit();
            this.splitConBottomMainChild.Panel1.SuspendLayout();
            this.splitConBottomMainChild.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitConBottomChild)).BeginInit();
            this.splitConBottomChild.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitConMain
            // 
            this.splitConMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitConMain.IsSplitterFixed = true;
            this.splitConMain.Location = new System.Drawing.Point(0, 0);
            this.splitConMain.Name = "splitConMain";
            this.splitConMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitConMain.Panel1MinSize = 55;
            // 
            // splitConMain.Panel2
            // 
            this.splitConMain.Panel2.Controls.Add(this.splitConBottomMainChild);
            this.splitConMain.Size = new System.Drawing.Size(944, 502);
            this.splitConMain.SplitterDistance = 67;
            this.splitConMain.TabIndex = 0;
            // 
            // splitConBottomMainChild
            // 
            this.splitConBottomMainChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConBottomMainChild.Location = new System.Drawing.Point(0, 0);
            this.splitConBottomMainChild.Name = "splitConBottomMainChild";
            this.splitConBottomMainChild.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitConBottomMainChild.Panel1
            // 
            this.splitConBottomMainChild.Panel1.Controls.Add(this.splitConBottomChild);
            this.splitConBottomMainChild.Panel1MinSize = 60;
            this.splitConBottomMainChild.Size = new System.Drawing.Size(944, 431);
            this.splitConBottomMainChild.SplitterDistance = 334;
            this.splitConBottomMainChild.TabIndex = 8;
            // 
            // splitConBottomChild
            // 
            this.splitConBottomChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConBottomChild.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitConBottomChild.IsSplitterFixed = true;
            this.splitConBottomChild.Location = new System.Drawing.Point(0, 0);
            this.splitConBottomChild.Name = "splitConBottomChild";
            this.splitConBottomChild.Panel1MinSize = 70;
            this.splitConBottomChild.Size = new System.Drawing.Size(944, 334);
            this.splitConBottomChild.SplitterDistance = 95;
            this.splitConBottomChild.TabIndex = 0;
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 502);
            this.Controls.Add(this.splitConMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(719, 403);
            this.Name = "MainView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.splitConMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitConMain)).EndInit();
            this.splitConMain.ResumeLayout(false);
            this.splitConBottomMainChild.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitConBottomMainChild)).EndInit();
            this.splitConBottomMainChild.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitConBottomChild)).EndInit();
            this.splitConBottomChild.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
