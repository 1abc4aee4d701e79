/*
 * Hosts a scan button and a drop-down list of detected interfaces. Callers fill the list from a
 * dictionary of port parameters, read back the selected position, enable or disable both controls,
 * and subscribe to the scan click and list-close events, which are forwarded straight to the inner
 * controls. Every method and property first re-runs itself on the UI thread through Invoke, which
 * blocks until it has finished, so callers on any thread see the change done on return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EncoSightWin.Views.TabViewChilds
{
    public class TabIntStatus : UserControl, ITabInterSet
    {
        #region ### Components ###

        private IContainer components;
        private TableLayoutPanel tabLayPanelIntFaceTop;
        private ComboBox cBoxPortVersion;
        private Button butScan;
        private ToolTip toolTipInterSet;

        #endregion

        #region ### Constructor ###

        public TabIntStatus()
        {
            InitializeComponent();
            // The tooltip is created inside InitializeComponent, so it can only be attached after
            // that call.
            toolTipInterSet.SetToolTip(butScan, "Search for devices");
        }

        #endregion

        #region ### Method ###

        public void SetcBoxPortVersionCollection(Dictionary<int, PortsParametersInfo> _portsParam)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<Dictionary<int, PortsParametersInfo>>(SetcBoxPortVersionCollection), _portsParam);
                return;
            }
            try
            {
                // The previous selection is restored by device while it is still listed, else by
                // position. If the new list is shorter, or empty, the restore index is out of range.
                string selected = cBoxPortVersion.Text;
                // With nothing selected, the fallback position is 0, so a rebuilt non-empty list
                // selects its first entry.
                int selIndex = cBoxPortVersion.SelectedIndex == -1 ? 0 : cBoxPortVersion.SelectedIndex;
                cBoxPortVersion.Items.Clear();
                // Items are added in the dictionary's enumeration order and its int keys are not
                // shown. A selected index is therefore a position in that order, not a key.
                foreach (var item in _portsParam)
                {
                    cBoxPortVersion.Items.Add(item.Value.InterfaceVersion + " SN: " + item.Value.InterfaceSerialNumber + " (" + item.Value.PortName + ")"); //Sereal port
                }
                // Matching is on the whole displayed text, so a device counts as still listed only
                // if its version, serial number and port name are all unchanged.
                int kept = cBoxPortVersion.Items.IndexOf(selected);
                cBoxPortVersion.SelectedIndex = kept >= 0 ? kept : selIndex;
            }
            catch (ArgumentOutOfRangeException)
            {
                // For example, with entry 2 of three selected and a new list of two entries that
                // no longer contains it, setting index 2 throws and the list ends with no
                // selection. An empty dictionary also ends here, since index 0 is out of range.
                cBoxPortVersion.SelectedIndex = -1;
            }

        }

        #region ### Property ###
        public int GetcBoxPortVersionSelectedIndex
        {
            get
            {
                if (this.InvokeRequired)
                {
                    // Invoke returns the getter's value as an object, so it is unboxed to int
                    // after the UI thread has read it.
                    return (int)this.Invoke(new Func<int>(() => GetcBoxPortVersionSelectedIndex));
                }
                return cBoxPortVersion.SelectedIndex;
            }
        }

        public bool SetIsCBoxPortVersionEnabled
        {
            set
            {
                if (this.InvokeRequired)
                {
                    // The write-only setter re-runs itself on the UI thread with the captured
                    // value.
                    this.Invoke(new Action(() => SetIsCBoxPortVersionEnabled = value));
                    return;
                }
                cBoxPortVersion.Enabled = value;
            }
        }

        public bool SetIsButScanEnabled
        {
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => SetIsButScanEnabled = value));
                    return;
                }
                butScan.Enabled = value;
            }
        }
        #endregion

        #endregion //end metod

        #region ### Delegate & Event ###

        /// <summary>
        /// Handlers are attached straight to the button's Click, so the sender they receive is the
        /// button, not this control.
        /// </summary>
        public event EventHandler ScanClicked
        {
            add
            {
                this.butScan.Click += value;
            }

            remove
            {
                this.butScan.Click -= value;
            }

        }

        /// <summary>
        /// Handlers are likewise attached to the combo box, which raises DropDownClosed whenever
        /// its list closes, whether or not the selection changed.
        /// </summary>
        public event EventHandler CBoxPortVersion_DropDownClosed
        {
            add
            {
                this.cBoxPortVersion.DropDownClosed += value;
            }

            remove
            {
                this.cBoxPortVersion.DropDownClosed -= value;
            }

        }

        #endregion // End Delegate, Event 

        #region Windows Form Designer generated code

        #region ### Dispose ###

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owns the tooltip, so disposing it
            // here also disposes the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ### Component Designer generated code ###
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabLayPanelIntFaceTop = new System.Windows.Forms.TableLayoutPanel();
            this.cBoxPortVersion = new System.Windows.Forms.ComboBox();
            this.butScan = new System.Windows.Forms.Button();
            this.toolTipInterSet = new System.Windows.Forms.ToolTip(this.components);
            this.tabLayPanelIntFaceTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabLayPanelIntFaceTop
            // 
            this.tabLayPanelIntFaceTop.ColumnCount = 2;
            this.tabLayPanelIntFaceTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabLayPanelIntFaceTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabLayPanelIntFaceTop.Controls.Add(this.cBoxPortVersion, 1, 0);
            this.tabLayPanelIntFaceTop.Controls.Add(this.butScan, 0, 0);
            this.tabLayPanelIntFaceTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabLayPanelIntFaceTop.Location = new System.Drawing.Point(0, 0);
            this.tabLayPanelIntFaceTop.Margin = new System.Windows.Forms.Padding(4);
            this.tabLayPanelIntFaceTop.Name = "tabLayPanelIntFaceTop";
            this.tabLayPanelIntFaceTop.RowCount = 1;
            this.tabLayPanelIntFaceTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabLayPanelIntFaceTop.Size = new System.Drawing.Size(750, 38);
            this.tabLayPanelIntFaceTop.TabIndex = 3;
            // 
            // cBoxPortVersion
            // 
            this.cBoxPortVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cBoxPortVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxPortVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cBoxPortVersion.FormattingEnabled = true;
            this.cBoxPortVersion.Location = new System.Drawing.Point(98, 7);
            this.cBoxPortVersion.Margin = new System.Windows.Forms.Padding(4);
            this.cBoxPortVersion.Name = "cBoxPortVersion";
            this.cBoxPortVersion.Size = new System.Drawing.Size(648, 24);
            this.cBoxPortVersion.TabIndex = 10;
            // 
            // butScan
            // 
            this.butScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butScan.Location = new System.Drawing.Point(4, 4);
            this.butScan.Margin = new System.Windows.Forms.Padding(4);
            this.butScan.Name = "butScan";
            this.butScan.Size = new System.Drawing.Size(86, 29);
            this.butScan.TabIndex = 9;
            this.butScan.Text = "Scan";
            this.butScan.UseVisualStyleBackColor = true;
            // 
            // TabIntStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabLayPanelIntFaceTop);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TabIntStatus";
            this.Size = new System.Drawing.Size(750, 750);
            this.tabLayPanelIntFaceTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
