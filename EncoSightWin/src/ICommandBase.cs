/*
 * Describes a toolbar command that can be executed and carries enabled state, tab order, caption,
 * tooltip and docking, and raises property-change notifications.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EncoSightWin
{
    public interface ICommandBase : INotifyPropertyChanged
    {
        void Execute();
        bool IsEnabled { get; set; }
        int TabIndex { get; set; }
        string Text { get; set; }
        string ToolTip { get; set; }
        DockStyle MyDockStyle { get; set; }

    }
}
