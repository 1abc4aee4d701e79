/*
 * Both objects are using declarations, so they are disposed in reverse order (encoder, then
 * interface) when the try block ends. This also happens when an ErrorCodeException skips the
 * power-off call. That exception gives exit code 1; other exceptions are not caught.
 */
using System;
using LorlaNo;

// Opens the interface named by its version text and serial number (arguments), powers and opens
// the encoder, prints what it reads, and closes both.
string version = args.Length > 0 ? args[0] : "E201-9B v1.4";
string serial = args.Length > 1 ? args[1] : "";
try
{
    using var connInt = new ConnInt();
    connInt.OpenInterface(version, serial);
    Console.WriteLine($"Interface: {connInt.GetInterfaceVersionString()} SN: {connInt.GetInterfaceSerialString()}");
    connInt.InterfaceOutputPowerOn();
    uint current = 0, voltage = 0;
    connInt.CON_GetSupplyInfo(ref current, ref voltage);
    Console.WriteLine($"Supply: {voltage} mV {current} mA");

    using var encoder = new EncoderApi();
    // The encoder opens over the interface's handle, so the interface must already be open with
    // its output powered.
    Console.WriteLine($"Part number: {encoder.ENC_OpenEncoder(connInt.ConnIntPointer)}");
    Console.WriteLine($"Serial number: {encoder.ENC_BISS_ReadRlsSerialNumber()}");
    encoder.ENC_ReadBissParams();
    int mt = (int)encoder.BISS_EDS_ReadValue64((uint)EncoderApiWrapperDll.EBiSSEDSParams.eBISS_MT_LEN);
    int st = (int)encoder.BISS_EDS_ReadValue64((uint)EncoderApiWrapperDll.EBiSSEDSParams.eBISS_FI_LEN);
    ulong frame = connInt.ReadPositionFrame();
    // The position is left-aligned in the frame, multiturn in the top mt bits and single-turn
    // below it. With mt 12 and st 20, shifting right by 32 and then 20 keeps the top 12 bits,
    // while shifting left by 12 and right by 44 keeps the next 20.
    Console.WriteLine($"Frame: 0x{frame:X16} (multiturn {frame >> (64 - mt - st) >> st}, single-turn {frame << mt >> (64 - st)}, {mt}+{st} bits)");
    Console.WriteLine($"Status: 0x{encoder.ENC_BISS_ReadEncoderStatus():X4}, temperature: {encoder.ENC_BISS_ReadRlsTemperature()}, " +
        $"speed: {encoder.ENC_BISS_ReadRlsEncoderSpeed()}, signal level: {encoder.ENC_BISS_ReadRlsSignalLevel()}");
    Console.WriteLine($"Self-calibration: {encoder.ENC_BISS_ReadRlsSelfCalibrationStatus()}, device id: 0x{encoder.ENC_BISS_ReadRlsDeviceID():X}, " +
        $"manufacturer id: 0x{encoder.ENC_BISS_ReadRlsManufacturerID():X}");
    connInt.InterfaceOutputPowerOff();
}
catch (ErrorCodeException e)
{
    Console.WriteLine(e.Message.Trim());
    return 1;
}
return 0;
