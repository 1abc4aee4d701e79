/*
 * Presents the encoder configuration controls to outside code. Button clicks and input-text
 * changes are exposed as events wired directly onto the inner controls. Enable and visibility
 * state is set through members that check InvokeRequired and re-run themselves on the UI thread,
 * so callers on other threads can use them.
 */
using System;
using System.Windows.Forms;

namespace EncoSightWin.Views.TabViewChilds
{
    public partial class TabEncConfig : UserControl, ITabEncConfiguration
    {
        public TabEncConfig()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// The custom accessors attach handlers straight to the button's Click event, so the sender
        /// handlers receive is the button, not this control.
        /// </summary>
        public event EventHandler ButFactoryResetClicked
        {
            add { this.butFactoryReset.Click += value; }
            remove { this.butFactoryReset.Click -= value; }
        }
        public event EventHandler ButSetZeroPosClick
        {
            add { this.butSetZeroPos.Click += value; }
            remove { this.butSetZeroPos.Click -= value; }
        }
        public event EventHandler ButSetMultiturnCouVClicked
        {
            add { this.butSetMultiturnCouP.Click += value; }
            remove { this.butSetMultiturnCouP.Click -= value; }
        }
        public event EventHandler TBoxMTCounterInputValueChanged
        {
            add { this.tBoxMTCounterInputValue.TextChanged += value; }
            remove { this.tBoxMTCounterInputValue.TextChanged -= value; }
        }
        #endregion

        public void AreButtonsEnable(bool isEnable, bool isMultiturnRes)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action<bool, bool>(this.AreButtonsEnable), new object[] { isEnable, isMultiturnRes });
                return;
            }

            this.butFactoryReset.Enabled = isEnable;
            this.butSetZeroPos.Enabled = isEnable;

            // The preset button is disabled here whatever isEnable is. Only
            // IsbutSetMultiturnCouPEnable turns it back on.
            this.butSetMultiturnCouP.Enabled = false;
            this.butSetMultiturnCouP.Visible = isMultiturnRes;
            // The input box is usable only when both flags are true. For example, isEnable true
            // with isMultiturnRes false leaves it disabled and hidden.
            this.tBoxMTCounterInputValue.Enabled = isMultiturnRes & isEnable;
            this.tBoxMTCounterInputValue.Visible = isMultiturnRes;
            this.tBoxSetMultiturnCouV.Visible = isMultiturnRes;
            this.tBoxMTCounterValue.Visible = isMultiturnRes;
        }

        public bool IsbutSetMultiturnCouPEnable
        {
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() => IsbutSetMultiturnCouPEnable = value));
                    return;
                }
                this.butSetMultiturnCouP.Enabled = value;
            }
        }

        public string GetTBoxMTCounterInputValue
        {
            get
            {
                if (this.InvokeRequired)
                {
                    // Invoke returns the delegate's result as object, so the cast gives back the
                    // text read on the UI thread.
                    return (string)this.Invoke((Func<string>)(() => this.GetTBoxMTCounterInputValue));
                }
                return this.tBoxMTCounterInputValue.Text;
            }
        }

    }
}
