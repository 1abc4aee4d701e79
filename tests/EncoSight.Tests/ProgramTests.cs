/*
 * Runs the whole program against simulators. The window, presenter, commands and controller
 * objects are built on a dedicated STA thread driven by Application.Run, while the test thread
 * reads and clicks controls only through Invoke. It checks the toolbar states and that the
 * interface list follows simulators being plugged in and removed. It also checks that choosing and
 * connecting shows the interface and encoder, that invalid input reaches the message service and
 * that disconnect is logged. The test class itself serves as the message display service, so shown
 * messages collect in its list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EncoSightWin;
using EncoSightWin.InterfaceLogic;
using EncoSightWin.Models;
using Xunit;

namespace EncoSight.Tests;

/// <summary>The program joined as Program.Main joins it, on a UI thread of its own, used through its window.</summary>
[Collection("Simulator")]
public class ProgramTests : IMessageBoxDisplayService
{
    readonly List<string> messages = new();

    void IMessageBoxDisplayService.Show(string message)
    {
        lock (messages) messages.Add(message);
    }

    /// <summary>
    /// Searches the control tree depth first and returns the first control that matches, or null if
    /// none does.
    /// </summary>
    static T Find<T>(Control parent, Func<T, bool> match) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            T found = child is T t && match(t) ? t : Find(child, match);
            if (found != null)
                return found;
        }
        return null;
    }

    /// <summary>
    /// Polls every 100 ms and fails the test once 15 seconds pass without the condition holding.
    /// </summary>
    static void WaitFor(Func<bool> condition, string what)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.Elapsed < TimeSpan.FromSeconds(15), "waited for " + what);
            Thread.Sleep(100);
        }
    }

    [Fact]
    public void Program_ListsConnectsAndShowsTheEncoder()
    {
        using var sim = new Simulator("--serial PG-1");
        MainView mainView = null;
        MainFormPresenter presenter = null;
        // Forms must be created and run on the thread that pumps their messages, and that thread
        // must be STA; making it a background thread lets the test process end while
        // Application.Run still loops.
        var ui = new Thread(() =>
        {
            mainView = new MainView();
            var controllerStatusM = new ControllerStatusM();
            var bissModel = new BissModel();
            var errorHandler = new ErrorHandler(controllerStatusM, this);
            var controllerFunction = new ControllerFunction(controllerStatusM, errorHandler, bissModel);
            ICommandBase[] commands =
            {
                new ClearLogCommand(mainView.StatusBarView),
                new SaveLogCommand(mainView.StatusBarView),
                new PowerEncoderOFFCommand(controllerFunction, controllerStatusM),
                new PowerEncoderONCommand(controllerFunction, controllerStatusM),
                new DisconnectCommand(controllerFunction, controllerStatusM),
                new ConnectCommand(controllerFunction, controllerStatusM)
            };
            presenter = new MainFormPresenter(mainView, commands, errorHandler, controllerFunction, controllerStatusM, new SerialPorts(errorHandler), bissModel);
            Application.Run(mainView);
        }) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        // Invoke needs the window's handle, so nothing is read until the handle exists and the
        // presenter is assigned.
        WaitFor(() => mainView != null && mainView.IsHandleCreated && presenter != null, "the main window");
        T OnUi<T>(Func<T> read) => (T)mainView.Invoke(read);
        string Text(string name) => OnUi(() => mainView.Controls.Find(name, true)[0].Text);
        Button Button(string text) => OnUi(() => Find<Button>(mainView, b => b.Text == text));
        try
        {
            // Reads the buttons beside Connect from top to bottom, as pairs of text and enabled
            // state.
            List<(string, bool)> Toolbar() => OnUi(() => Button("Connect").Parent.Controls.OfType<Button>().OrderBy(b => b.Top).Select(b => (b.Text, b.Enabled)).ToList());
            Assert.Equal(new[] { ("Connect", true), ("Disconnect", false), ("Power ON", false), ("Power OFF", false), ("Save log", true), ("Clear log", true) }, Toolbar());
            ComboBox interfaces = OnUi(() => Find<ComboBox>(mainView, c => c.Name == "cBoxPortVersion"));
            List<string> Listed() => OnUi(() => interfaces.Items.Cast<string>().ToList());
            string listed = $"E201-9B v1.4 SN: PG-1 ({sim.Port})";
            Assert.Contains(listed, Listed());
            // A second simulator must appear in the list while it runs and disappear once
            // disposed.
            using (var other = new Simulator("--serial PG-2"))
                WaitFor(() => Listed().Contains($"E201-9B v1.4 SN: PG-2 ({other.Port})"), "a new interface listed");
            WaitFor(() => !Listed().Any(i => i.Contains("PG-2")), "an unplugged interface dropped");

            // Chosen in the list as a user chooses it, then connected from the toolbar.
            OnUi(() => interfaces.SelectedIndex = Listed().IndexOf(listed));
            // Setting SelectedIndex does not raise DropDownClosed, so the protected
            // OnDropDownClosed is invoked through reflection to raise the event that a user's
            // choice would raise.
            OnUi(() => typeof(ComboBox).GetMethod("OnDropDownClosed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(interfaces, new object[] { EventArgs.Empty }));
            OnUi(() => { Button("Connect").PerformClick(); return 0; });
            WaitFor(() => Text("labEncoderConnected") == "AksIM SN: A10234", "the encoder");
            Assert.Equal("E201-9B E201-9B-01", Text("labInterfaceStatus"));
            // Once connected, only Disconnect and Power OFF are enabled among the device commands.
            Assert.Equal(new[] { ("Connect", false), ("Disconnect", true), ("Power ON", false), ("Power OFF", true), ("Save log", true), ("Clear log", true) }, Toolbar());
            using (var other = new Simulator("--serial PG-3"))
            {
                WaitFor(() => Listed().Any(i => i.Contains("PG-3")), "an interface plugged in while connected");
                Assert.Equal(listed, OnUi(() => interfaces.Text)); // the connected one stays chosen
            }
            // Waits for a grid with a cell holding the encoder family name, which shows that the
            // data sheet has been filled.
            WaitFor(() => OnUi(() => Find<DataGridView>(mainView, g => g.Rows.Cast<DataGridViewRow>().Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => "AksIM".Equals(c.Value))))) != null, "the data sheet");

            // Typing 70000 is expected to be rejected at once, with the message passing through
            // this class's Show.
            OnUi(() => Find<TextBox>(mainView, t => t.Name == "tBoxMTCounterInputValue").Text = "70000");
            Assert.Equal(new[] { "Multiturn counter preset value is an invalid number." }, messages);

            OnUi(() => { Button("Disconnect").PerformClick(); return 0; });
            // The disconnect's log line is awaited before the status label is checked.
            WaitFor(() => Text("tBoxStatusBarLog").Contains("Interface disconnect operation FINISHED."), "the disconnect");
            Assert.Equal("Interface disconnected", Text("labInterfaceStatus"));
        }
        finally
        {
            // The presenter's worker never ends by itself; it would keep scanning the ports of later tests.
            ((Thread)typeof(MainFormPresenter).GetField("mainBackgrounThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(presenter)).Abort();
        }
    }
}
