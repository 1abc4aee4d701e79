/*
 * Main window contract with load and key-up events, top-most and wait-cursor switches, and access
 * to its status bar, toolbar and tab views.
 */
using System;
using System.Windows.Forms;

namespace EncoSightWin
{
    public interface IMainFormView
    {
        event EventHandler Load;
        event KeyEventHandler KeyUp;

        bool BringToTopMost { set; }
        bool SetUseWaitCursor { set; }
        IStatusBarView StatusBarView { get; }
        IToolBarView ToolBarView { get; }
        ITabView TabView { get; }

    }
}
