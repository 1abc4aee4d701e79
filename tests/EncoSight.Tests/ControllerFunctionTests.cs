/*
 * Drives ControllerFunction against simulated interfaces, joined to ControllerStatusM,
 * ErrorHandler and BissModel in one arrangement. Most tests build a Rig that scans the ports,
 * connects to the simulator with a given serial, detects its encoder and sets the position
 * parameters. The tests then check status flags, model rows, formatted strings, logged lines and
 * shown messages. The Rig records what ErrorHandler shows and each log update raised through the
 * shared EventAggregator. Disposing it undoes the connection, the subscription and the simulator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EncoSightWin;
using EncoSightWin.InterfaceLogic;
using EncoSightWin.Models;
using Xunit;

namespace EncoSight.Tests;

/// <summary>The program's jobs below its views, joined as Program and MainFormPresenter join them.</summary>
[Collection("Simulator")]
public class ControllerFunctionTests
{
    /// <summary>
    /// A simulator found by SerialPorts, its interface chosen as the presenter chooses it, connected
    /// and its encoder detected. Result messages and the log are kept.
    /// </summary>
    sealed class Rig : IMessageBoxDisplayService, IDisposable
    {
        public readonly Simulator Sim;
        public readonly ControllerStatusM Status = new();
        public readonly BissModel Model = new();
        public readonly ControllerFunction Function;
        public readonly List<string> Messages = new();
        public readonly List<string> Log = new();
        /// <summary>
        /// This is kept as a field so that Dispose unsubscribes the same delegate instance;
        /// EventAggregator.Instance is shared, so a handler left behind would collect lines from
        /// later rigs.
        /// </summary>
        readonly Action<LogTextMessage> logged;

        public Rig(string serial, string options = "")
        {
            // The handler ignores its argument and copies Status.LogText at the moment it fires;
            // the lock keeps appends and the asserts' reads from overlapping.
            logged = e => { lock (Log) Log.Add(Status.LogText); };
            EventAggregator.Instance.Subscribe(logged);
            var errorHandler = new ErrorHandler(Status, this);
            Function = new ControllerFunction(Status, errorHandler, Model);
            // A null serial builds only the controller objects and no simulator; Dispose copes
            // because Sim stays null and nothing is connected.
            if (serial == null)
                return;
            Sim = new Simulator($"--serial {serial} {options}");
            try
            {
                var ports = new SerialPorts(errorHandler);
                ports.FindRLSDevices();
                // Single takes the one scanned port with this serial and throws if there are none
                // or several, so other ports on the machine are ignored.
                PortsParametersInfo found = ports.dictPortParameters.Values.Single(p => p.InterfaceSerialNumber == serial);
                Status.ConnectionInterfaceID = found.InterfaceVersion;
                Status.ExpectedResponseSerialNumber = found.InterfaceSerialNumber;
                Status.ExpectedResponsePartNumber = found.InterfacePartNumber;
                // Every rig starts from the state these three calls leave behind, in this order:
                // connected, encoder detected, position parameters set.
                Function.InterfaceConnect();
                Function.DetectConnectEncoder();
                Function.SetPositionFixParameters();
            }
            catch
            {
                // A constructor that throws never hands the rig to its using statement, so it
                // disposes itself here before rethrowing, ending the simulator and any connection.
                Dispose();
                throw;
            }
        }

        public void Show(string message)
        {
            lock (Messages) Messages.Add(message);
        }

        public void Dispose()
        {
            // Disconnect runs only while still connected, because a test may already have
            // unplugged or disconnected the interface.
            if (Status.IsInterfaceConnected)
                Function.InterfaceDisconnect();
            EventAggregator.Instance.Unsubscribe(logged);
            Sim?.Dispose();
        }
    }

    [Fact]
    public void Connect_PowersTheEncoderAndPicksItsFamilyFromThePartNumber()
    {
        using (var aksim = new Rig("CF-1"))
        {
            Assert.True(aksim.Status.IsInterfaceConnected && aksim.Status.IsPowerOn && aksim.Status.IsEncoderConnected);
            Assert.Equal(("E201-9B E201-9B-01", "AksIM SN: A10234"), (aksim.Status.InterfaceModel, aksim.Status.EncoderModel));
            Assert.Matches(@"^4\d{3} mV [1-9]\d* mA$", aksim.Function.ReadInterfaceSupplyInfo());
            // Singleturn and multiturn resolutions of 19 and 16 bits are expected to follow from
            // the encoder's part number.
            Assert.Equal((19, 16), (aksim.Model.STRes, aksim.Model.MTRes));
            Assert.Contains(aksim.Model.GeneralDataList, row => row.description == "Firmware version" && row.value == "1.3.2.512");
            Assert.Matches(@"^\d+°C$", aksim.Function.ReadTemperature());
        }
        // This simulator starts only after the first is disposed; its options select another
        // family and a temperature of 25.
        using var orbis = new Rig("CF-2", "--family orbis --temp 25");
        Assert.Equal("Orbis SN: A10234", orbis.Status.EncoderModel);
        Assert.DoesNotContain(orbis.Model.GeneralDataList, row => row.description == "Firmware version");
        Assert.Matches(@"^\d\d([.,]\d)?°C$", orbis.Function.ReadTemperature()); // tenths of a degree
    }

    [Fact]
    public void Connect_WithoutAnInterfaceFound_LogsNotDetected()
    {
        // With no simulator running, the connect finds no interface and only logs that fact.
        using var rig = new Rig(null);
        rig.Function.InterfaceConnect();
        Assert.False(rig.Status.IsInterfaceConnected);
        Assert.Contains(rig.Log, line => line.EndsWith("Not detected interface E201-9B."));
    }

    [Fact]
    public void PowerOffAndOn_DropAndDetectTheEncoderAgain()
    {
        using var rig = new Rig("CF-3");
        rig.Function.InterfaceOutputPowerOff();
        Assert.False(rig.Status.IsPowerOn || rig.Status.IsEncoderConnected);
        Assert.Equal("0 mV 0 mA", rig.Function.ReadInterfaceSupplyInfo());

        rig.Function.InterfaceOutputPowerOn();
        // Power on alone is not asserted to restore the encoder flag; a fresh detection runs
        // first.
        rig.Function.DetectConnectEncoder();
        Assert.True(rig.Status.IsPowerOn && rig.Status.IsEncoderConnected);
    }

    [Fact]
    public void UnpluggedInterface_LosesEncoderAndDisconnects()
    {
        using var rig = new Rig("CF-4");
        rig.Sim.Stop();
        // After the unplug, the encoder check clears only the encoder flag; the interface check
        // then performs the whole disconnect, clearing power and logging its end.
        rig.Function.EncoderCheckConnection();
        Assert.False(rig.Status.IsEncoderConnected);
        rig.Function.InterfaceCheckConnection();
        Assert.False(rig.Status.IsInterfaceConnected || rig.Status.IsPowerOn);
        Assert.Contains(rig.Log, line => line.EndsWith("Interface disconnect operation FINISHED."));
    }

    [Fact]
    public void ParseStatusData_ShowsFlagsOfTheStatusWordInEachFormat()
    {
        // Status word 0x40 is expected to count as a position warning, not an error or a CRC
        // fault; ReadEncoderStatus returns the raw word.
        using var rig = new Rig("CF-5", "--speed 0 --angle 90 --status 0x40"); // signal level low: a warning
        rig.Status.DisplaySTPosAs = "BIN";
        rig.Status.DisplayMTPosAs = "HEX";
        Result result = rig.Function.ParseStatusData();
        Assert.Equal((true, false, false), (result.IsPosWarning, result.IsPosError, result.IsCRCError));
        // At 90 degrees, the 19-bit singleturn count is 2^17 = 131072, written as 19 binary
        // digits; multiturn 0 is padded to 5 characters in hex and to 7 in decimal.
        Assert.Equal(("0100000000000000000", "    0"), (result.STPosString, result.MTPosString));
        Assert.Equal(0x40u, rig.Function.ReadEncoderStatus());

        rig.Status.DisplaySTPosAs = "DEG";
        rig.Status.DisplayMTPosAs = "DEC";
        result = rig.Function.ParseStatusData();
        Assert.Equal((" 90.000 °", "      0"), (result.STPosString, result.MTPosString));
    }

    [Fact]
    public void ParseEncoderPosition_TotalKeepsRisingPastAFullTurn()
    {
        using var rig = new Rig("CF-6", "--speed 240");
        var totals = new List<ulong>();
        Result first = rig.Function.ParseEncoderPosition(), last = first;
        // Reads continue until the multiturn count has risen by two, so the singleturn count wraps
        // at least once.
        while (last.MTPos < first.MTPos + 2)
        {
            last = rig.Function.ParseEncoderPosition();
            // The total is the multiturn count shifted left by 19 plus the singleturn count; for
            // example MTPos 2 and STPos 131072 give 2·524288 + 131072 = 1179648.
            Assert.Equal(((ulong)last.MTPos << 19) + last.STPos, ulong.Parse(last.PosString));
            totals.Add(ulong.Parse(last.PosString));
        }
        // Sorting leaves the list unchanged only if no total ever fell, including across a wrap.
        Assert.Equal(totals.OrderBy(t => t), totals);
    }

    [Fact]
    public void Configuration_SetsZeroPresetsTheMultiturnCounterAndResets()
    {
        using var rig = new Rig("CF-7", "--speed 0 --angle 90");
        // A quarter of 2^19 counts is 131072.
        Assert.Equal(1u << 17, rig.Function.ParseEncoderPosition().STPos);

        rig.Function.SetZeroOffset();
        Assert.Equal(0u, rig.Function.ParseEncoderPosition().STPos);
        // The stored offset is the position before zeroing, 131072 counts.
        Assert.Contains(rig.Model.GeneralDataList, row => row.description == "Singleturn position offset" && row.value == "131072 count");

        rig.Function.MultiturnCounterPreset(1234);
        Assert.Equal(1234u, rig.Function.ParseEncoderPosition().MTPos);

        // The factory reset drops the offset, so the same angle reads 131072 again, and each step
        // reports its success once, in order.
        rig.Function.FactoryReset();
        Assert.Equal(1u << 17, rig.Function.ParseEncoderPosition().STPos);
        Assert.Equal(new[] { "Encoder set zero offset successful.", "Encoder multiturn counter preset successful.", "Encoder factory reset successful." }, rig.Messages);
    }

    [Fact]
    public void SelfCalibration_SucceedsAfterAFullTurnAndTimesOutWithout()
    {
        using (var turning = new Rig("CF-8", "--speed 120"))
        {
            turning.Function.SelfCalibration();
            Assert.Equal(new[] { "Encoder self-calibration successful." }, turning.Messages);
            Assert.Equal(0, turning.Status.ProgresBarStatusValue);
        }
        // This encoder does not rotate, and a shortened calibration timeout makes the simulator
        // give up, so the timeout message is shown instead of success.
        using var still = new Rig("CF-9", "--speed 0 --cal-timeout 1");
        still.Function.SelfCalibration();
        Assert.Equal(new[] { ErrorDescriptoions.SELF_CALIBRATION_TIMEOUT_ERROR }, still.Messages);
    }

    [Fact]
    public void FindRLSDevices_ListsEachInterfaceAndDropsAnUnpluggedOne()
    {
        var errorHandler = new ErrorHandler(new ControllerStatusM(), null);
        var ports = new SerialPorts(errorHandler);
        using var first = new Simulator("--serial SP-1");
        // The second simulator differs in port kind and version string, and its part number is
        // expected to follow from that version.
        using var second = new Simulator("--serial SP-2 --acm --version \"Connection Box v5\"");
        ports.FindRLSDevices();
        var found = ports.dictPortParameters.Values.Where(p => p.InterfaceSerialNumber.StartsWith("SP-"))
            .Select(p => (p.PortName, p.InterfaceVersion, p.InterfaceSerialNumber, p.InterfacePartNumber)).OrderBy(p => p.InterfaceSerialNumber);
        Assert.Equal(new[] { (first.Port, "E201-9B v1.4", "SP-1", "E201-9B-01"), (second.Port, "Connection Box v5", "SP-2", "CBOX-V5-01") }, found);
        // Keys are expected to run from 0 to Count-1 with no gaps.
        Assert.Equal(Enumerable.Range(0, ports.dictPortParameters.Count), ports.dictPortParameters.Keys);

        second.Stop();
        ports.FindRLSDevices();
        Assert.DoesNotContain(ports.dictPortParameters.Values, p => p.InterfaceSerialNumber == "SP-2");
    }
}
