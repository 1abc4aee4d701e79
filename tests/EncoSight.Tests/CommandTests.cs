/*
 * Checks how the device commands' enabled state follows the controller status flags, and tests the
 * log-clearing command and the message box. All four device commands read one shared
 * ControllerStatusM, so setting a flag is enough to change which of them are enabled. The handler
 * on the first command's PropertyChanged shows that the change is announced.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EncoSightWin;
using EncoSightWin.InterfaceLogic;
using EncoSightWin.Models;
using Xunit;

namespace EncoSight.Tests;

/// <summary>The toolbar's commands and the program's message box.</summary>
public class CommandTests
{
    [Fact]
    public void DeviceCommands_AreEnabledWhileTheirActionApplies()
    {
        var status = new ControllerStatusM();
        var function = new ControllerFunction(status, new ErrorHandler(status, null), new BissModel());
        var commands = new DeviceCommand[]
        {
            new ConnectCommand(function, status), new DisconnectCommand(function, status),
            new PowerEncoderONCommand(function, status), new PowerEncoderOFFCommand(function, status)
        };
        var changed = new List<string>();
        commands[0].PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
        bool[] Enabled() => commands.Select(c => c.IsEnabled).ToArray();
        Assert.Equal(new[] { false, false, false, false }, Enabled());

        // Detecting a device enables only Connect, and the IsEnabled change is announced exactly
        // once.
        status.IsAnyDeviceDetected = true;
        Assert.Equal(new[] { true, false, false, false }, Enabled());
        Assert.Equal(new[] { nameof(ICommandBase.IsEnabled) }, changed);
        status.IsInterfaceConnected = true;
        Assert.Equal(new[] { false, true, true, false }, Enabled());
        status.IsPowerOn = true;
        Assert.Equal(new[] { false, true, false, true }, Enabled());
        // Clearing both flags returns to the detected-but-disconnected state, so only Connect is
        // enabled again.
        status.IsInterfaceConnected = false;
        status.IsPowerOn = false;
        Assert.Equal(new[] { true, false, false, false }, Enabled());
    }

    [Fact]
    public void ClearLog_EmptiesTheStatusBarLog()
    {
        var statusBar = new StatusBarView();
        statusBar.StatusBarLog = "Interface connected.";
        // The log is only checked to end with the text after a CRLF, so the cleared state is
        // compared against an empty string.
        Assert.EndsWith("\r\nInterface connected.", statusBar.StatusBarLog);
        new ClearLogCommand(statusBar).Execute();
        Assert.Equal("", statusBar.StatusBarLog);
    }

    [Fact]
    public void CustomMessageBox_ShowsTheMessageUntilOk()
    {
        using var box = new CustomMessageBox(ErrorDescriptoions.FACTORY_RESET_SUCCESSED);
        box.Show();
        Assert.Contains(box.Controls.OfType<Label>(), label => label.Text == "Encoder factory reset successful.");
        // PerformClick does nothing unless the button can be selected, which is why the box is
        // shown first; OK is expected to hide it.
        box.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
        Assert.False(box.Visible);
    }
}
