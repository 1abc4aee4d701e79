using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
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
        public readonly string PartNumber;

        public Rig(string serial, string options = "")
        {
            Sim = new Simulator($"--serial {serial} {options}");
            try
            {
                Conn.OpenInterface(E201, serial);
                Conn.InterfaceOutputPowerOn();
                PartNumber = Enc.ENC_OpenEncoder(Conn.ConnIntPointer);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public (int mt, int st) Resolutions() => ((int)Enc.BISS_EDS_ReadValue64(0x1108), (int)Enc.BISS_EDS_ReadValue64(0x110C));

        /// <summary>The frame's fields, read the way ControllerFunction.ParseEncoderPosition and CheckCRC read them.</summary>
        public (ulong mt, ulong st, ulong nW, ulong nE, bool crcOk) Frame()
        {
            var (mtRes, stRes) = Resolutions();
            ulong frame = Conn.ReadPositionFrame();
            int n = mtRes + stRes + 2;
            ulong data = frame >> (64 - n);
            int crc = 0;
            for (int i = n - 1; i >= 0; i--) // x^6+x+1, most significant bit first, sent inverted
            {
                int feedback = (int)(data >> i & 1) ^ (crc >> 5);
                crc = (crc << 1 & 63) ^ feedback * 3;
            }
            return (data >> (stRes + 2), data >> 2 & ((1UL << stRes) - 1), data >> 1 & 1, data & 1, (~crc & 63) == (int)(frame >> (58 - n) & 63));
        }

        public void Dispose()
        {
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
        Assert.Equal((E201, "ID-1", "P-1"), (e201.GetInterfaceVersionString(), e201.GetInterfaceSerialString(), e201.WriteAscii("r")));

        using var box = new ConnInt();
        box.OpenInterface("Connection Box v5", "P-2", 0, "r");
        Assert.Equal("ID-2", box.GetInterfaceSerialString());

        Assert.Contains("2000 - NOT CONNECTED ERROR", Fails(() => new ConnInt().OpenInterface(E201, "ID-3")));
    }

    [Theory]
    [InlineData("", 0u, "s")]
    [InlineData("E201", 0u, "s")]
    [InlineData(E201, 2u, "s")]
    [InlineData(E201, 0u, "x")]
    public void OpenInterface_ThrowsKeyNotFoundForAnUnknownNameModeOrCommand(string name, uint mode, string cmd)
    {
        Assert.Throws<KeyNotFoundException>(() => new ConnInt().OpenInterface(name, "", mode, cmd));
    }

    [Fact]
    public void Power_SwitchesTheEncoderSupply()
    {
        using var sim = new Simulator("--serial PW-1");
        using var conn = new ConnInt();
        conn.OpenInterface(E201, "PW-1");
        uint current = 1, voltage = 1;
        conn.CON_GetSupplyInfo(ref current, ref voltage);
        Assert.Equal((0u, 0u), (current, voltage));

        conn.InterfaceOutputPowerOn();
        conn.CON_GetSupplyInfo(ref current, ref voltage);
        Assert.InRange(voltage, 4900u, 5000u);
        Assert.InRange(current, 1u, 150u);

        conn.InterfaceOutputPowerOff();
        conn.CON_GetSupplyInfo(ref current, ref voltage);
        Assert.Equal((0u, 0u), (current, voltage));
    }

    [Fact]
    public void ReadPositionFrame_CarriesTurnsPositionStatusBitsAndCrc()
    {
        using (var aksim = new Rig("FR-1", "--speed 0 --angle 90 --status 0x10")) // temperature warning
        {
            Assert.Equal((16, 19), aksim.Resolutions());
            Assert.Equal((0UL, 1UL << 17, 0UL, 1UL, true), aksim.Frame());
        }
        using (var orbis = new Rig("FR-2", "--family orbis --speed 1200 --status 0x300")) // error, 20 turns/s
        {
            Assert.Equal((16, 14), orbis.Resolutions());
            var clock = Stopwatch.StartNew();
            var first = orbis.Frame();
            Thread.Sleep(300);
            var later = orbis.Frame();
            Assert.Equal((0UL, 0UL, true, true), (later.nW, later.nE, first.crcOk, later.crcOk));
            Assert.InRange((double)(later.mt - first.mt), 20 * 0.3 - 1, 20 * clock.Elapsed.TotalSeconds + 1);
        }
    }

    [Fact]
    public void Encoder_ReadsIdentityAndStateOfEachFamily()
    {
        using (var aksim = new Rig("RD-1", "--speed 120 --status 0x40 --enc-serial Q12345 --temp 30"))
        {
            Assert.Matches("^M[0-9A-Z]{15}$", aksim.PartNumber);
            Assert.Contains("DCC", aksim.PartNumber);
            Assert.Equal(aksim.PartNumber, aksim.Enc.ENC_BISS_ReadRlsPartNumber());
            Assert.Equal("Q12345", aksim.Enc.ENC_BISS_ReadRlsSerialNumber());
            Assert.Equal(120, aksim.Enc.ENC_BISS_ReadRlsEncoderSpeed());
            Assert.InRange(aksim.Enc.ENC_BISS_ReadRlsTemperature(), 30, 35);
            Assert.Equal(0x40u, aksim.Enc.ENC_BISS_ReadEncoderStatus());
            Assert.InRange(aksim.Enc.ENC_BISS_ReadRlsSignalLevel(), 1u, 10000u);
            Assert.Equal(0u, aksim.Enc.ENC_BISS_ReadRlsSelfCalibrationStatus());
            Assert.NotEqual(0UL, aksim.Enc.ENC_BISS_ReadRlsDeviceID());
            Assert.NotEqual(0u, aksim.Enc.ENC_BISS_ReadRlsManufacturerID());
            aksim.Enc.ENC_ReadBissParams();
        }
        using (var orbis = new Rig("RD-2", "--family orbis --speed 120 --temp 30"))
        {
            Assert.Matches("^B[0-9A-Z]{15}$", orbis.PartNumber);
            Assert.Equal(120, orbis.Enc.ENC_BISS_ReadRlsEncoderSpeed() * 6);
            Assert.InRange(orbis.Enc.ENC_BISS_ReadRlsTemperature(), 300, 350);
        }
    }

    [Fact]
    public void WriteParam_IsStoredAndReadBackWithItsHighWord()
    {
        using var rig = new Rig("PA-1");
        rig.Enc.ENC_BISS_WriteParam(1, 1, 2);
        Assert.Equal(0x100000002UL, rig.Enc.BISS_EDS_ReadValue64(1));
        Assert.Contains("5000 - BISS REGISTER IS READ ONLY", Fails(() => rig.Enc.ENC_BISS_WriteParam(0x1108, 0, 20)));
    }

    [Fact]
    public void WriteCommand_NeedsTheKeyAndAppliesOffsetPresetAndDefaults()
    {
        using var rig = new Rig("KY-1", "--speed 0 --angle 90");
        rig.Enc.ENC_BISS_WriteParam(0, 0, 1000);
        Assert.Contains("2001 - COMMAND ERROR", Fails(() => rig.Enc.ENC_BISS_WriteCommand(0x48)));
        Assert.Equal(1UL << 17, rig.Frame().st);

        rig.Enc.ENC_BISS_WriteKey(0xCD);
        rig.Enc.ENC_BISS_WriteCommand(0x48);
        Assert.Equal((1UL << 17) - 1000, rig.Frame().st);
        Assert.Contains("2001 - COMMAND ERROR", Fails(() => rig.Enc.ENC_BISS_WriteCommand(0x48)));

        rig.Enc.ENC_BISS_WriteParam(5, 0, 1234);
        rig.Enc.ENC_BISS_WriteKey(0xCD);
        rig.Enc.ENC_BISS_WriteCommand(0x6D);
        Assert.Equal(1234UL, rig.Frame().mt);

        rig.Enc.ENC_BISS_WriteKey(0xCD);
        rig.Enc.ENC_BISS_WriteCommand(0x72);
        Assert.Equal((0UL, 1UL << 17), (rig.Enc.BISS_EDS_ReadValue64(0), rig.Frame().st));
    }

    [Fact]
    public void SelfCalibration_CountsAFullTurnOrTimesOut()
    {
        using var turning = new Rig("SC-1", "--speed 300");
        using var still = new Rig("SC-2", "--speed 0 --cal-timeout 0.2");
        foreach (var rig in new[] { turning, still })
        {
            rig.Enc.ENC_BISS_WriteKey(0xCD);
            rig.Enc.ENC_BISS_WriteCommand(0x41);
        }
        Thread.Sleep(400);
        Assert.Equal((1u, 4u), (turning.Enc.ENC_BISS_ReadRlsSelfCalibrationStatus(), still.Enc.ENC_BISS_ReadRlsSelfCalibrationStatus()));
    }

    [Fact]
    public void Calls_FailWithPowerOffWithoutEncoderAndUnplugged()
    {
        using (var rig = new Rig("ER-1"))
        {
            rig.Conn.InterfaceOutputPowerOff();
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
        Assert.Equal(" Error Code: 3001 - COMMUNICATION TIMEOUT ERROR      at x", handle.HandleError(0x3001, "at x"));
        Assert.Equal("Unknown Error Code:8194 at x", handle.HandleError(0x2002, " at x"));
        handle.CheckForError(0);
        Assert.Equal(handle.HandleError(0x4), Assert.Throws<ErrorCodeException>(() => handle.CheckForError(0x4)).Message);
    }
}
