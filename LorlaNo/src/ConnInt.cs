/*
 * Wraps one RLS_CONINT connection handle, held in ConnIntPointer, behind instance methods. Each
 * call passes that handle to ConintWrapperDll and sends the returned status, with an empty context
 * string, to the inherited CheckForError. OpenInterface must run first to obtain the handle. The
 * power, communication, read and query methods then use it, and CloseInterface or Dispose releases
 * it. The handle field is public, so it can be passed to EncoderApi.ENC_OpenEncoder, which takes a
 * connection handle.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace LorlaNo;

public class ConnInt : ErrorCodeHandle, IDisposable
{
    /// <summary>
    /// Zero means no interface is open. OpenInterface and Dispose both test for this before
    /// closing.
    /// </summary>
    public IntPtr ConnIntPointer;

    /// <summary>
    /// This value is used as the capacity of the response buffers, and also as the supply voltage
    /// in InterfaceOutputPowerOn.
    /// </summary>
    private const UInt32 MxSize_pConnectedResponseSize = 5000;
    /// <summary>
    /// Both the capacity and the maximum size of the version and serial buffers.
    /// </summary>
    private const UInt32 maxSize_pSize = 64;
    bool disposedValue;

    public ConnInt()
    {
        this.ConnIntPointer = IntPtr.Zero;
    }

    /// <summary>
    /// A handle still open is closed and reset to zero before the open call, so a failed open
    /// leaves no stale handle behind. KeyNotFoundException is thrown for an unrecognised box name.
    /// </summary>
    public void OpenInterface(string connectionInterfaceName, string expectedResponse = "", UInt32 connectionInterfaceCommunicaton = 0, string cmd = "s")
    {        
        // The 0xFFFF start value is always overwritten by the open call before it is checked.
        UInt32 Status = 0xFFFF;
        if (this.ConnIntPointer != IntPtr.Zero)
            ConintWrapperDll.CON_CloseInterface(this.ConnIntPointer);
        this.ConnIntPointer = IntPtr.Zero;
        UInt32 connectionInterfaceType;
        // Any name beginning with "E201-9B" matches, whatever follows it. The Connection Box names
        // must match exactly.
        if (connectionInterfaceName.StartsWith("E201-9B"))
            connectionInterfaceType = (UInt32)ConintWrapperDll.ECON_ConnectionInterfaces.eCI_E2019B_V1;
        else if (connectionInterfaceName == "Connection Box v5" || connectionInterfaceName == "Connection Box v7")
            connectionInterfaceType = (UInt32)ConintWrapperDll.ECON_ConnectionInterfaces.eCI_CONNBOX_V5;
        else throw new KeyNotFoundException("connectionInterfaceName");

        // Only 0 and 1 are accepted, the two ECON_InterfaceCommunicationType values. The exception
        // message is the parameter name.
        if (connectionInterfaceCommunicaton != 0 && connectionInterfaceCommunicaton != 1)
                    throw new KeyNotFoundException("connectionInterfaceCommunicaton");

        if (cmd != "s" && cmd != "r" && cmd != "v")
                    throw new KeyNotFoundException("cmd");

        // The response text is collected but not returned or examined here.
        StringBuilder pConnectedResponse = new StringBuilder((int)MxSize_pConnectedResponseSize);
        Status = ConintWrapperDll.CON_OpenInterface(ref ConnIntPointer,
            connectionInterfaceType,
            connectionInterfaceCommunicaton,
            cmd,
            expectedResponse,
            pConnectedResponse,
            MxSize_pConnectedResponseSize);

        CheckForError(Status, "");
    }

    public void CloseInterface()
    {
        UInt32 Status = 0;
        Status = ConintWrapperDll.CON_CloseInterface(this.ConnIntPointer);
        // The handle is cleared before CheckForError runs, so even a failed close leaves the
        // object without a handle.
        this.ConnIntPointer = IntPtr.Zero;
        CheckForError(Status, "");
    }

    public void SetEncoderCommunication()
    {
        UInt32 Status = 0;
        // Always BiSS, so the caller cannot choose another ECON_CommMode.
        UInt32 commMode = (UInt32)ConintWrapperDll.ECON_CommMode.eCI_COM_BiSS_MODE;
        Status = ConintWrapperDll.CON_SetEncoderCommunication(this.ConnIntPointer, commMode);
        CheckForError(Status, "");
    }

    public string WriteAscii(string pCmdAscii)
    {
        // The same capacity and maximum size are used as for the open response.
        StringBuilder pResponseAscii = new StringBuilder((int)MxSize_pConnectedResponseSize);
        ConintWrapperDll.CON_VCP_WriteAscii(this.ConnIntPointer, pCmdAscii, pResponseAscii, MxSize_pConnectedResponseSize);
        return pResponseAscii.ToString();
    }

    public void InterfaceOutputPowerOn()
    {
        UInt32 Status = 0;
        // Passes 5000, taken from the response-size constant, as VoltageMV. Changing that constant
        // changes the supply voltage too.
        UInt32 VoltageMV = MxSize_pConnectedResponseSize;
        Status = ConintWrapperDll.CON_SetEncoderPwrOn(this.ConnIntPointer, VoltageMV);
        CheckForError(Status, "");
    }

    public void InterfaceOutputPowerOff()
    {
        UInt32 Status = 0;
        Status = ConintWrapperDll.CON_SetEncoderPwrOff(this.ConnIntPointer);
        CheckForError(Status, "");
    }



    public string GetInterfaceVersionString()
    {
        // Capacity and the maximum-size argument are both 64, keeping the native write inside the
        // buffer.
        StringBuilder pVersion = new StringBuilder()
        {
            Capacity = (int)maxSize_pSize
        };
        UInt32 status = 0;
        status = ConintWrapperDll.CON_GetInterfaceVersionString(this.ConnIntPointer, pVersion, maxSize_pSize);
        CheckForError(status, "");
        return pVersion.ToString();
    }

    public string GetInterfaceSerialString()
    {
        StringBuilder pSerial = new StringBuilder()
        {
            Capacity = (int)maxSize_pSize
        };
        UInt32 Status = 0;
        Status = ConintWrapperDll.CON_GetInterfaceSerialString(this.ConnIntPointer, pSerial, maxSize_pSize);
        CheckForError(Status, "");
        return pSerial.ToString();
    }

    /// <summary>
    /// Returns the full 64 bits
    /// </summary>
    public UInt64 ReadPositionFrame()
    {
        UInt32 Status = 0;

        UInt64 positionBISSFrame = 0;
        UInt64 ReferencePositionFrame = 0;
        // The reference position is read into a local and dropped. Only the BiSS frame is
        // returned.
        Status = ConintWrapperDll.CON_BISS_ReadEncoder(this.ConnIntPointer, ref positionBISSFrame, ref ReferencePositionFrame);
        CheckForError(Status, "");
        return positionBISSFrame;
    }

    /// <summary>
    /// Returns the full 64 bits
    /// </summary>
    public void ReadPositionFrame(ref UInt64 positionBISSFrame, ref UInt64 ReferencePositionFrame)
    {
        UInt32 Status = 0;
        // Both values are written straight into the caller's variables.
        Status = ConintWrapperDll.CON_BISS_ReadEncoder(this.ConnIntPointer, ref positionBISSFrame, ref ReferencePositionFrame);
        CheckForError(Status, "");
    }

    public void CON_GetSupplyInfo(ref UInt32 pEncoderCurrentMa, ref UInt32 pEncoderVoltageMV)
    {
        UInt32 Status = 0;
        // Fills the caller's variables with the encoder current and voltage.
        Status = ConintWrapperDll.CON_GetSupplyInfo(this.ConnIntPointer, ref pEncoderCurrentMa, ref pEncoderVoltageMV);
        CheckForError(Status, "");
    }

    #region IDisposable




    /// <summary>
    /// Closing is skipped when the handle is already zero. Closing zeroes the handle; if it throws,
    /// the exception is swallowed, so Dispose never propagates errors.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (this.ConnIntPointer != IntPtr.Zero)
            {
                try
                {
                    this.CloseInterface();
                }
                catch (Exception)
                {
                    this.ConnIntPointer = IntPtr.Zero;                    
                }
            }
            // Being set after the close attempt, disposedValue makes any later Dispose call do
            // nothing.
            disposedValue = true;
        }
    }
    
    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        // ConnInt declares no finalizer, so this call only tells the runtime that any derived
        // finalizer need not run.
        GC.SuppressFinalize(this);
    }
    #endregion
}
