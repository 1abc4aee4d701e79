/*
 * Declares the native entry points of RLS_CONINT.dll for P/Invoke, all using the Cdecl calling
 * convention, plus enums whose numeric values are passed to them as uint. CON_OpenInterface writes
 * a native handle through its ref IntPtr, and every other function takes that handle as its first
 * argument. Most functions return a uint status. The MBISS register functions return UInt64
 * instead. Text comes back in caller-allocated StringBuilder buffers, paired with a maximum-size
 * argument that the caller keeps in step with the buffer capacity. ConnInt is the shown caller
 * that wraps these declarations.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LorlaNo;

public class ConintWrapperDll
{
    /// <summary>
    /// The handle is written into ppHandle. connectionInterface takes an ECON_ConnectionInterfaces
    /// value and connectionInterfaceCommunicaton takes an ECON_InterfaceCommunicationType value.
    /// ConnInt sizes pConnectedResponse at 5000 characters and passes 5000 as the maximum, so the
    /// two agree.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_OpenInterface(ref IntPtr ppHandle, uint connectionInterface, uint connectionInterfaceCommunicaton, string cmd, string expectedResponse, StringBuilder pConnectedResponse, uint maxSize_pConnectedResponseSize);

    /// <summary>
    /// ConnInt sets its own copy of the handle to zero right after this call, whatever status comes
    /// back.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_CloseInterface(IntPtr pHandle);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_GetInterfaceVersionString(IntPtr pHandle, StringBuilder pVersion, uint maxSize_pVersion);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_GetInterfaceVersionLongString(IntPtr pHandle, StringBuilder pVersion, uint maxSize_pVersion);

    /// <summary>
    /// Unlike the String variants above, the Num variants take an extra ref uint pSize after the
    /// buffer and its maximum size.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_GetInterfaceVersionNum(IntPtr pHandle, StringBuilder pVersion, uint maxSize_pVersion, ref uint pSize);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_GetInterfaceSerialString(IntPtr pHandle, StringBuilder pSerial, uint maxSize_pSerial);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_GetInterfaceSerialNum(IntPtr pHandle, StringBuilder pSerial, uint maxSize_pSerial, ref uint pSize);

    /// <summary>
    /// The command is marshalled explicitly as LPStr, a null-terminated ANSI string. The reply
    /// fills pResponseAscii up to maxSize_pResponseAscii.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_VCP_WriteAscii(IntPtr pHandle, [MarshalAs(UnmanagedType.LPStr)] string pCmdAscii, StringBuilder pResponseAscii, uint maxSize_pResponseAscii);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_SetEncoderPwrOff(IntPtr pHandle);

    /// <summary>
    /// ConnInt.InterfaceOutputPowerOn passes 5000 here.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_SetEncoderPwrOn(IntPtr pHandle, uint VoltageMV);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_SetEncoderPwrOnCalibrated(IntPtr pHandle, uint VoltageMV, int SupplyDAC_Gain_INT, uint SupplyDAC_Gain_DIV10EXP, int SupplyDAC_Offset_INT, uint SupplyDAC_Offset_DIV10EXP);

    /// <summary>
    /// commMode takes an ECON_CommMode value cast to uint. ConnInt always sends the BiSS value.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_SetEncoderCommunication(IntPtr pHandle, uint commMode);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_GetSupplyInfo(IntPtr pHandle, ref uint pEncoderCurrentMa, ref uint pEncoderVoltageMV);

    /// <summary>
    /// Both refs are written by the call. ConnInt uses the BiSS variant, not this SSI one.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_SSI_ReadEncoder(IntPtr pHandle, ref UInt64 pSSIFrame, ref UInt64 pRefPosition);

    /// <summary>
    /// A ref UInt64 marshals as a pointer to a single UInt64. To receive more than one frame, pass
    /// ref to the first element of a UInt64 array large enough to hold them.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_SSI_ReadEncoderContinuous(IntPtr pHandle, uint numBytesInFrame, uint numFrames, uint samplePeriodUs, ref UInt64 pSSIFrames);

    /// <summary>
    /// ConnInt.ReadPositionFrame uses this call. Its single-value overload discards pRefPosition.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_BISS_ReadEncoder(IntPtr pHandle, ref UInt64 pBISSFrame, ref UInt64 pRefPosition);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_BISS_ReadEncoderContinuous(IntPtr pHandle, uint numBytesInFrame, uint numFrames, uint samplePeriodUs, ref UInt64 pBISSFrames);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_MBISS_GetMBISSVersion(IntPtr pHandle, ref uint pMBISS_Version, ref uint pMBISS_Revision);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_MBISS_GetMBISSStatus(IntPtr pHandle, ref uint pMBISS_Status);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_MBISS_SetSCDBitLength(IntPtr pHandle, uint SCDBitLength);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_MBISS_GetSCDBitLength(IntPtr pHandle, ref uint pSCDBitLength);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_MBISS_SetFrequency(IntPtr pHandle, uint maFreq);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_MBISS_GetFrequency(IntPtr pHandle, ref uint pMaFreqKHz);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_MBISS_EnableCRCCheck(IntPtr pHandle);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint CON_MBISS_DisableCRCCheck(IntPtr pHandle);

    /// <summary>
    /// The register functions return UInt64 rather than uint, so any status check must compare the
    /// result as a 64-bit value. Here a single register value comes back as one byte through
    /// pRegVal.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern UInt64 CON_MBISS_ReadRegister(IntPtr pHandle, UInt64 regAddr, ref byte pRegVal);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern UInt64 CON_MBISS_WriteRegister(IntPtr pHandle, UInt64 regAddr, byte regVal);

    /// <summary>
    /// As with the continuous frame reads, pRegValBuff must be ref to the first element of a uint
    /// array that holds numRegs entries.
    /// </summary>
    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern UInt64 CON_MBISS_ReadRegisters(IntPtr pHandle, UInt64 regAddrStart, UInt64 numRegs, ref uint pRegValBuff);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern UInt64 CON_MBISS_WriteRegisters(IntPtr pHandle, UInt64 regAddrStart, UInt64 numRegs, ref uint pRegValBuff);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern UInt64 CON_MBISS_ReadRegistersContinuous(IntPtr pHandle, UInt64 regAddrStart, UInt64 numRegs, ref uint pRegValBuff);

    [DllImport("RLS_CONINT.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern UInt64 CON_MBISS_WriteRegistersContinuous(IntPtr pHandle, UInt64 regAddrStart, UInt64 numRegs, ref uint pRegValBuff);

    //Enumerators:

    // The connection interface in use
    public enum ECON_ConnectionInterfaces : uint
    {
        /// <summary>
        /// ConnInt.OpenInterface never selects this value. It maps box names to one of the two
        /// members below or throws.
        /// </summary>
        eCI_NO_INTERFACE = 0x000,       // No connection interface is in use (unrecognised)
        eCI_E2019B_V1 = 0x100,          // E201-9B_V1
        /// <summary>
        /// ConnInt maps both "Connection Box v5" and "Connection Box v7" to this value.
        /// </summary>
        eCI_CONNBOX_V5 = 0x200,         // Connection Box v5
    }

    // Encoder communication types
    public enum ECON_CommMode
    {
        /// <summary>
        /// This enum has no declared base type, so its underlying type is int, and ConnInt casts
        /// the value to UInt32 before the call.
        /// </summary>
        eCI_COM_NONE = 0x00,       // No communication
        eCI_COM_BiSS_MODE = 0x01,  // BiSS communication
        eCI_COM_SSI_MODE = 0x02,   // SSI communication
        eCI_COM_SPI_MODE = 0x03,   // SPI communication
        eCI_COM_PWM_MODE = 0x04,   // PWM communication
        eCI_COM_UART_MODE = 0x05,  // UART communication
        eCI_COM_SINCOS_MODE = 0x06,// SinCos communication
        eCI_COM_CAN_MODE = 0x07,   // CAN communication
        eCI_COM_ABZ_MODE = 0x08,   // ABZ+CH communication
    }

    // CON_ specific enum values

    // The coil mode
    public enum ECON_CoilMode
    {
        eCI_COIL_PLUS = 0x2b,         // (+)
        eCI_COIL_MINUS = 0x2d,        // (-)
        eCI_COIL_NONE = 0x64,         // none
    }

    //Con Commnunication Type
    public enum ECON_InterfaceCommunicationType
    {
        /// <summary>
        /// ConnInt.OpenInterface accepts only 0 or 1 for the communication argument, which are the
        /// two values defined here.
        /// </summary>
        eCON_COMM_VCP_ASCII = 0x00,    // The conInt uses Virtual Com Port Ascii
        eCON_COMM_VCP_BINARY = 0x01,   // The conInt uses Virtual Com Port Binary
    }

    /// <summary>
    /// Values start at 0x01, so default(ECON_SPIFreq), which is 0, matches no named member.
    /// </summary>
    public enum ECON_SPIFreq
    {
        eCI_SPIFREQ_18_MHz = 0x01,   // 18MHz
        eCI_SPIFREQ_9_MHz = 0x02,    // 9MHz
        eCI_SPIFREQ_4500_kHz = 0x03, // 4500kHz
        eCI_SPIFREQ_2250_kHz = 0x04, // 2250kHz
        eCI_SPIFREQ_1125_kHz = 0x05, // 1125kHz
        eCI_SPIFREQ_563_kHz = 0x06,  // 563kHz
        eCI_SPIFREQ_281_kHz = 0x07,  // 281kHz
        eCI_SPIFREQ_141_kHz = 0x08,  // 141kHz
    }

    public enum ECON_MAFreq
    {
        /// <summary>
        /// The codes run from 0x00 to 0x0F and then from 0x11 to 0x1F. No member is defined for
        /// 0x10.
        /// </summary>
        eCI_MAFREQ_10MHz = 0x00,
        eCI_MAFREQ_5MHz = 0x01,
        eCI_MAFREQ_3333kHz = 0x02,
        eCI_MAFREQ_2500kHz = 0x03,
        eCI_MAFREQ_2MHz = 0x04,
        eCI_MAFREQ_1667kHz = 0x05,
        eCI_MAFREQ_1429kHz = 0x06,
        eCI_MAFREQ_1250kHz = 0x07,
        eCI_MAFREQ_1111kHz = 0x08,
        eCI_MAFREQ_1MHz = 0x09,
        eCI_MAFREQ_909kHz = 0x0A,
        eCI_MAFREQ_833kHz = 0x0B,
        eCI_MAFREQ_769kHz = 0x0C,
        eCI_MAFREQ_714kHz = 0x0D,
        eCI_MAFREQ_667kHz = 0x0E,
        eCI_MAFREQ_625kHz = 0x0F,
        eCI_MAFREQ_500kHz = 0x11,
        eCI_MAFREQ_333kHz = 0x12,
        eCI_MAFREQ_250kHz = 0x13,
        eCI_MAFREQ_200kHz = 0x14,
        eCI_MAFREQ_167kHz = 0x15,
        eCI_MAFREQ_143kHz = 0x16,
        eCI_MAFREQ_125kHz = 0x17,
        eCI_MAFREQ_111kHz = 0x18,
        eCI_MAFREQ_100kHz = 0x19,
        eCI_MAFREQ_91kHz = 0x1A,
        eCI_MAFREQ_83kHz = 0x1B,
        eCI_MAFREQ_77kHz = 0x1C,
        eCI_MAFREQ_71kHz  = 0x1D,
        eCI_MAFREQ_67kHz  = 0x1E,
        eCI_MAFREQ_63kHz  = 0x1F
    }
}
