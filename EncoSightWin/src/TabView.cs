/*
 * A tab container whose constructor creates one child view for each of the six designer tab pages,
 * docks it to fill the page and adds it there. Callers reach the child views only through the
 * interface-typed properties. Each child is created once and kept in a readonly field, so those
 * properties always return the same instances.
 */
using System.Windows.Forms;
using EncoSightWin.Views.TabViewChilds;

namespace EncoSightWin
{
    public partial class TabView : UserControl, ITabView
    {
        readonly TabIntStatus tabIntStatus;
        readonly TabEncStatus tabEncStatus;
        readonly TabDataSheedsView tabDataSheedsView;
        readonly TabEncConfig tabEncConfig;
        readonly TabEncoderPositionView tabEncoderPositionView;
        readonly TabCalibrationView tabCalibrationView;

        /// <summary>
        /// InitializeComponent must run first, because the tab pages the children are added to are
        /// null until it creates them.
        /// </summary>
        public TabView()
        {
            InitializeComponent();

            // With DockStyle.Fill, each child resizes with its tab page, which the designer docks
            // to fill the whole control.
            tabIntStatus = new TabIntStatus
            {
                Dock =  DockStyle.Fill
            };
            TabPageInterfaceSettings.Controls.Add(tabIntStatus);                      

            tabEncoderPositionView = new TabEncoderPositionView
            {
                Dock = DockStyle.Fill
            };
            TabPageEncoderPos.Controls.Add(tabEncoderPositionView);

            tabEncStatus = new TabEncStatus
            {
                Dock = DockStyle.Fill
            };
            TabPageEncoderStatus.Controls.Add(tabEncStatus);

            tabDataSheedsView = new TabDataSheedsView
            {
                Dock = DockStyle.Fill
            };
            TabPageEleDataSheed.Controls.Add(tabDataSheedsView);            

            tabEncConfig = new TabEncConfig
            {
                Dock = DockStyle.Fill
            };
            TabPageEncConfig.Controls.Add(tabEncConfig);

            tabCalibrationView = new TabCalibrationView
            {
                Dock = DockStyle.Fill
            };
            TabPageEncoderCalibration.Controls.Add(tabCalibrationView);

        }

        #region ITabView Members

        /// <summary>
        /// These return the concrete children under their interfaces; for example, the field of
        /// type TabIntStatus is exposed as ITabInterSet.
        /// </summary>
        public ITabInterSet TabIntStatus => tabIntStatus;

        public ITabEncStatus TabEncStatus => tabEncStatus;

        public ITabDataSheedsView TabDataSheedsView => tabDataSheedsView;

        public ITabEncConfiguration TabEncConfig => tabEncConfig;

        public ITabEncoderPositionView TabEncoderPositionView => tabEncoderPositionView;

        public ITabCalibrationView TabCalibrationView => tabCalibrationView;


        #endregion
    }
}
