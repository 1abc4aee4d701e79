/*
 * Tests the LorlaNo interface and encoder classes directly against simulated interfaces. It covers
 * opening by serial or by a command's reply, identification strings, parameter writes, and the
 * error codes raised when power, the encoder or the port is missing. The Rig opens the interface
 * by serial, powers its output, and opens the encoder on the interface's pointer, so each step
 * needs the one before it. Failures surface as ErrorCodeException, whose message carries the code
 * and its name.
 */
using System;
using System.Collections.Generic;
using LorlaNo;
using Xunit;

namespace EncoSight.Tests;

/// <summary>LorlaNo's jobs through the simulated interface and encoder.</summary>
[Collection("Simulator")]
public class LorlaNoTests
{
    const string E201 = "E201-9B v1.4";

    /// <summary>A simulator with the interface opened by its serial, the encoder powered and opened.</summary>
    sealed class Rig : IDisposable
    {
        public readonly Simulator Sim;
        public readonly ConnInt Conn = new();
        public readonly EncoderApi Enc = new();

        public Rig(string serial)
        {
            Sim = new Simulator($"--serial {serial}");
            try
            {
                Conn.OpenInterface(E201, serial);
                Conn.InterfaceOutputPowerOn();
                Enc.ENC_OpenEncoder(Conn.ConnIntPointer);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            // Disposal runs in the reverse order of opening: encoder, interface, then the
            // simulator behind them.
            Enc.Dispose();
            Conn.Dispose();
            Sim.Dispose();
        }
    }

    static string Fails(Action action) => Assert.Throws<ErrorCodeException>(action).Message;

    [Fact]
    public void OpenInterface_TakesThePortThatAnswersAsAskedAndIdentifiesIt()
    {
        using var usb = new Simulator("--serial ID-1 --if-part P-1");
        using var acm = new Simulator("--acm --serial ID-2 --if-part P-2 --version \"Connection Box v5\"");
        using var e201 = new ConnInt();
        e201.OpenInterface(E201, "ID-1");
        // WriteAscii("r") is expected to answer with the interface's part number, P-1 here.
        Assert.Equal((E201, "ID-1", "P-1"), (e201.GetInterfaceVersionString(), e201.GetInterfaceSerialString(), e201.WriteAscii("r")));
        e201.CloseInterface();
        Assert.Equal(IntPtr.Zero, e201.ConnIntPointer); // Dispose closes it no second time

        using var box = new ConnInt();
        // This overload picks the port whose reply to command "r" in mode 0 is P-2, and that
        // port's serial reads ID-2.
        box.OpenInterface("Connection Box v5", "P-2", 0, "r");
        Assert.Equal("ID-2", box.GetInterfaceSerialString());

        // No simulator has serial ID-3, so the open fails with the not-connected code.
        Assert.Contains("2000 - NOT CONNECTED ERROR", Fails(() => new ConnInt().OpenInterface(E201, "ID-3")));
    }

    [Theory]
    [InlineData("", 0u, "s")]
    [InlineData("E201", 0u, "s")]
    [InlineData(E201, 2u, "s")]
    [InlineData(E201, 0u, "x")]
    public void OpenInterface_ThrowsKeyNotFoundForAnUnknownNameModeOrCommand(string name, uint mode, string cmd)
    {
        // An empty name, a partial name, mode 2 and command "x" each fail with a key lookup error.
        Assert.Throws<KeyNotFoundException>(() => new ConnInt().OpenInterface(name, "", mode, cmd));
    }

    [Fact]
    public void WriteParam_IsStoredAndReadBackWithItsHighWord()
    {
        using var rig = new Rig("PA-1");
        rig.Enc.ENC_BISS_WriteParam(1, 1, 2);
        // Written as high word 1 and low word 2, the value reads back as 0x1_0000_0002 =
        // 4294967298.
        Assert.Equal(0x100000002UL, rig.Enc.BISS_EDS_ReadValue64(1));
        Assert.Contains("5000 - BISS REGISTER IS READ ONLY", Fails(() => rig.Enc.ENC_BISS_WriteParam(0x1108, 0, 20)));
    }

    [Fact]
    public void Calls_FailWithPowerOffWithoutEncoderAndUnplugged()
    {
        using (var rig = new Rig("ER-1"))
        {
            rig.Conn.InterfaceOutputPowerOff();
            // With output power off, frame and temperature reads fail with no-communication; after
            // Stop, calls fail with not-connected instead.
            Assert.Contains("3000 - NO COMMUNICATION ERROR", Fails(() => rig.Conn.ReadPositionFrame()));
            Assert.Contains("3000 - NO COMMUNICATION ERROR", Fails(() => rig.Enc.ENC_BISS_ReadRlsTemperature()));
            rig.Sim.Stop();
            Assert.Contains("2000 - NOT CONNECTED ERROR", Fails(() => rig.Conn.GetInterfaceSerialString()));
            Assert.Contains("2000 - NOT CONNECTED ERROR", Fails(() => rig.Enc.ENC_BISS_ReadEncoderStatus()));
        }
        using var sim = new Simulator("--serial ER-2 --family none");
        using var conn = new ConnInt();
        using var enc = new EncoderApi();
        conn.OpenInterface(E201, "ER-2");
        conn.InterfaceOutputPowerOn();
        // current starts at 1, so the assertion proves the call wrote 0 for a powered interface
        // with no encoder.
        uint current = 1, voltage = 0;
        conn.CON_GetSupplyInfo(ref current, ref voltage);
        Assert.Equal(0u, current);
        Assert.Contains("3000 - NO COMMUNICATION ERROR", Fails(() => enc.ENC_OpenEncoder(conn.ConnIntPointer)));
    }
}

public class ErrorCodeHandleTests
{
    [Fact]
    public void HandleError_NamesKnownCodesAndNumbersUnknownOnes()
    {
        var handle = new ErrorCodeHandle();
        // A known code prints as its hex digits, so 0x3001 appears as 3001, followed by its name
        // and padding before the suffix.
        Assert.Equal(" Error Code: 3001 - COMMUNICATION TIMEOUT ERROR      at x", handle.HandleError(0x3001, "at x"));
        // An unknown code prints in decimal, 0x2002 as 8194, with the suffix added exactly as
        // given.
        Assert.Equal("Unknown Error Code:8194 at x", handle.HandleError(0x2002, " at x"));
        handle.CheckForError(0);
        // Zero passes without throwing; a nonzero code throws with the same text HandleError gives
        // when called without a suffix.
        Assert.Equal(handle.HandleError(0x4), Assert.Throws<ErrorCodeException>(() => handle.CheckForError(0x4)).Message);
    }
}
