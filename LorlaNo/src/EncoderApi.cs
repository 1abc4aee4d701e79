/*
 * Provides encoder-level calls over the ENC_ functions inherited from EncoderApiWrapperDll, using
 * the handle in EncoderApiPointer. ENC_OpenEncoder must run first: it takes a connection handle,
 * such as ConnInt.ConnIntPointer, and writes the encoder handle through a ref. Each later method
 * calls the inherited native function with that handle. Only on a nonzero status does it call
 * CheckForError, passing either the method name or a message prefix plus the argument. Text values
 * are decoded with Encoding.Default from fixed byte buffers. Dispose closes the encoder handle.
 */
using System;
using System.Reflection;
using System.Text;

namespace LorlaNo;

public class EncoderApi : EncoderApiWrapperDll, IDisposable
{
    /// <summary>
    /// Zero until ENC_OpenEncoder succeeds. Every other method passes this value on unchecked.
    /// </summary>
    public IntPtr EncoderApiPointer;
    bool disposedValue;

    /// <summary>
    /// These prefixes become the context text given to CheckForError when a parameter, key, command
    /// or read call fails.
    /// </summary>
    private const string ENC_WRITE_PARAM = "Writing parameter to encoder register. PARAMETER:";
    private const string ENC_WRITE_KEY = "Writing key to encoder register. KEY: ";
    private const string ENC_WRITE_COMMAND = "Writing command to encoder register. COMMAND: ";
    private const string ENC_GET_PARAM = "Reading parameter: PARAMETER: ";

    #region ENCODER_API



    /// <summary>
    /// All 16 buffer bytes are decoded whatever length comes back. A part number shorter than 16
    /// bytes therefore ends in '\0' characters in the returned string.
    /// </summary>
    public string ENC_OpenEncoder(IntPtr connIntPointer)
    {
        byte[] pEncPartNumber = new byte[16];
        UInt32 Status = 0;
        UInt32 pEncoderPartNumberSize = 16;
        UInt32 MaxSize = 16;
        Status = ENC_OpenInterface(ref EncoderApiPointer, connIntPointer, pEncPartNumber, ref pEncoderPartNumberSize, MaxSize);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
        return Encoding.Default.GetString(pEncPartNumber);
    }



    public void ENC_ReadBissParams()
    {
        UInt32 Status = 0;
        // This call takes only the handle and returns only a status.
        Status = ENC_BISS_ReadParams(EncoderApiPointer);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
    }

    /// <summary>
    /// The high word is shifted above the low word. For example, H=1 and L=2 gives 0x100000002.
    /// </summary>
    public UInt64 BISS_EDS_ReadValue64(UInt32 SelectedEnum)
    {
        UInt32 Status = 0;
        UInt32 ParamValueH = 0;
        UInt32 ParamValueL = 0;
        Status = ENC_BISS_GetParam(EncoderApiPointer, SelectedEnum, ref ParamValueH, ref ParamValueL);
        if (Status != 0)
            CheckForError(Status, ENC_GET_PARAM + SelectedEnum.ToString());
        // Widening ParamValueL to UInt64 inside the OR keeps its bits in the low word without sign
        // extension.
        return ((UInt64)ParamValueH << 32) | ParamValueL;
    }

    /// <param name="paramEnum">CONIComm_MBiss.BISS_EDS_values</param>
    /// <param name="paramValueH">Param High bytes (do not shift)</param>
    /// <param name="paramValueL">Param Low Bytes</param>
    public void ENC_BISS_WriteParam(UInt32 paramEnum, UInt32 paramValueH, UInt32 paramValueL)
    {
        UInt32 Status = 0;
        // The extra pointer argument selects the inherited four-argument overload, so this is not
        // a recursive call.
        Status = ENC_BISS_WriteParam(EncoderApiPointer, paramEnum, paramValueH, paramValueL);
        if (Status != 0)
            CheckForError(Status, ENC_WRITE_PARAM + paramEnum.ToString());
    }

    /// <param name="key">KEY enum </param>
    public void ENC_BISS_WriteKey(UInt32 key)
    {
        uint Status = 0;
        Status = ENC_BISS_WriteKey(this.EncoderApiPointer, key);
        if (Status != 0)
            CheckForError(Status, ENC_WRITE_KEY + string.Format("0x{0:X}", key));
    }

    /// <param name="command">COMMAND enum </param>
    public void ENC_BISS_WriteCommand(UInt32 command)
    {
        uint Status = 0;
        Status = ENC_BISS_WriteCommand(this.EncoderApiPointer, command);
        // For command 0x41, a nonzero status is not passed to CheckForError. All other commands
        // are checked as usual.
        if (command != 0x41 && Status != 0)
            CheckForError(Status, ENC_WRITE_COMMAND + string.Format("0x{0:X}", command));
    }

    public UInt32 ENC_BISS_ReadRlsSignalLevel()
    {
        UInt32 Status = 0;
        UInt32 signalLevel = 0;
        // The inherited overload takes the handle and a ref output, so overload resolution picks
        // it over this parameterless wrapper. The same holds for the other ReadRls methods below.
        Status = ENC_BISS_ReadRlsSignalLevel(this.EncoderApiPointer, ref signalLevel);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
        return signalLevel;
    }

    public int ENC_BISS_ReadRlsEncoderSpeed()
    {
        UInt32 Status = 0;
        int speed = 0;
        Status = ENC_BISS_ReadRlsEncoderSpeed(this.EncoderApiPointer, ref speed);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
        return speed;
    }

    public string ENC_BISS_ReadRlsPartNumber()
    {
        UInt32 Status = 0;
        UInt32 pEncPartNumberLength = 16;
        UInt32 MaxSize = 16;
        byte[] pEncPartNumber = new byte[MaxSize];
        Status = ENC_BISS_ReadRlsPartNumber(this.EncoderApiPointer, pEncPartNumber, ref pEncPartNumberLength, MaxSize);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
        // As in ENC_OpenEncoder, all 16 bytes are decoded, including any trailing zero bytes.
        return Encoding.Default.GetString(pEncPartNumber);
    }

    public string ENC_BISS_ReadRlsSerialNumber()
    {
        UInt32 Status = 0;        
        // The serial number buffer is 6 bytes, and all 6 are decoded into the returned string.
        byte[] pEncSerialNumber = new byte[6];
        UInt32 pEncSerialNumberLength = 6;
        UInt32 MaxSize = 6;
        Status = ENC_BISS_ReadRlsSerialNumber(this.EncoderApiPointer, pEncSerialNumber, ref pEncSerialNumberLength, MaxSize);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
        return Encoding.Default.GetString(pEncSerialNumber);
    }

    public UInt32 ENC_BISS_ReadRlsSelfCalibrationStatus()
    {
        UInt32 Status = 0;
        UInt32 selfCalibrationStatus = 0;
        Status = ENC_BISS_ReadRlsSelfCalibrationStatus(this.EncoderApiPointer, ref selfCalibrationStatus);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
        return selfCalibrationStatus;
    }

    public UInt64 ENC_BISS_ReadRlsDeviceID()
    {
        UInt32 Status = 0;
        // The device ID comes back as a 64-bit value, unlike the 32-bit manufacturer ID below.
        UInt64 deviceID = 0;
        Status = ENC_BISS_ReadRlsDeviceID(this.EncoderApiPointer, ref deviceID);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
        return deviceID;
    }

    public UInt32 ENC_BISS_ReadRlsManufacturerID()
    {
        UInt32 Status = 0;
        UInt32 manufacturerID = 0;
        Status = ENC_BISS_ReadRlsManufacturerID(this.EncoderApiPointer, ref manufacturerID);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
        return manufacturerID;
    }

    public int ENC_BISS_ReadRlsTemperature()
    {
        UInt32 Status = 0;
        int temperature = 0;
        // The temperature is signed, so below-zero readings survive as negative values.
        Status = ENC_BISS_ReadRlsTemperature(this.EncoderApiPointer, ref temperature);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
        return temperature;
    }

    public UInt32 ENC_BISS_ReadEncoderStatus()
    {
        UInt32 Status = 0;
        UInt32 encoderStatus = 0;
        Status = ENC_BISS_ReadEncoderStatus(this.EncoderApiPointer, ref encoderStatus);
        if (Status != 0)
            CheckForError(Status, MethodBase.GetCurrentMethod().Name);
        return encoderStatus;
    }
    #endregion ENCODER_API
    #region IDisposable

    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (EncoderApiPointer != IntPtr.Zero)
            {
                try
                {
                    // The returned status is not examined. EncoderApiPointer is set to zero only
                    // if this call throws.
                    ENC_CloseInterface(this.EncoderApiPointer);
                }
                catch (Exception)
                {
                    EncoderApiPointer = IntPtr.Zero;
                }
            }
            // Later Dispose calls skip the close, so the handle is closed at most once through
            // Dispose.
            disposedValue = true;

        }
    }
    
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
    #endregion
}
