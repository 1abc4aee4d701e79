/*
 * Turns the uint status codes returned by a native encoder DLL into readable messages and
 * exceptions, and declares that DLL's entry points and parameter ID sets. ErrorCodeHandle maps
 * each code to padded text, and CheckForError throws ErrorCodeException for any nonzero code.
 * EncoderApiWrapperDll inherits that check, so an instance can pass each returned code straight to
 * CheckForError. Its extern methods are static, so calling them needs no instance. Most entry
 * points take the handle that the open calls write through their ref argument.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LorlaNo
{
    /// <summary>
    /// This class is responsible for checking any error codes returned by the dll.
    /// Throws ErrorCodeException On failure.
    /// </summary>
    public class ErrorCodeHandle
    {
        /// <summary>
        /// Zero is the only success value. Any other code throws, whether it is in the table or
        /// not, so callers never get a return value to test. For example, 0x2000 with description "
        /// (open)" throws with the NOT CONNECTED text followed directly by " (open)".
        /// </summary>
        public void CheckForError(uint errorCode, string error_description = "")
        {
            // Because zero returns here, the SUCCESSFUL entry in the table is reached only when
            // HandleError is called directly.
            if (errorCode != 0)
            {
                throw new ErrorCodeException(HandleError(errorCode, error_description));
            }
        }

        /// <summary>
        /// Builds the message without throwing. The description is appended with no separator, so
        /// callers must supply their own leading space or punctuation. An unlisted code is printed
        /// in decimal: 0x6000 gives "Unknown Error Code:24576", not 6000.
        /// </summary>
        public string HandleError(uint error, string error_description = "")
        {
            string returnstring;
            // Table keys are written in hex, and their hex digits match the four-digit number in
            // the text. For example, key 0x00001000 reads "1000", which is 4096 in decimal.
            if (dllErrorDict.ContainsKey(error))
                // Look up error in dictionary.
                returnstring = dllErrorDict[error] + error_description;
            else
                returnstring = ("Unknown Error Code:" + error.ToString() + error_description);
            return returnstring;
        }

        /// <summary>
        /// The table is built separately for each instance. The texts are padded to a common width
        /// so printed messages line up. Codes 0x4000 to 0x4004 share the same wording, and 0x1 and
        /// 0x1001 both read GENERIC ERROR, so only the number in the text tells them apart.
        /// </summary>
        Dictionary<uint, string> dllErrorDict = new Dictionary<uint, string>()
        {
            // Return Codes.
            { 0x00000000, "                    SUCCESSFUL                       "},
            { 0x00000001, " Error Code: 0001 - GENERIC ERROR                    "},
            { 0x00000002, " Error Code: 0002 - NOT SUPPORTED ERROR              "},
            { 0x00000003, " Error Code: 0003 - INVALID HANDLE ERROR             "},
            { 0x00000004, " Error Code: 0004 - INVALID ARGUMENT ERROR           "},
            { 0x00001000, " Error Code: 1000 - TIMEOUT ERROR                    "},
            { 0x00001001, " Error Code: 1001 - GENERIC ERROR                    "},
            { 0x00002000, " Error Code: 2000 - NOT CONNECTED ERROR              "},
            { 0x00002001, " Error Code: 2001 - COMMAND ERROR                    "},
            { 0x00003000, " Error Code: 3000 - NO COMMUNICATION ERROR           "},
            { 0x00003001, " Error Code: 3001 - COMMUNICATION TIMEOUT ERROR      "},
            { 0x00004000, " Error Code: 4000 - ERROR                            "},
            { 0x00004001, " Error Code: 4001 - ERROR                            "},
            { 0x00004002, " Error Code: 4002 - ERROR                            "},
            { 0x00004003, " Error Code: 4003 - ERROR                            "},
            { 0x00004004, " Error Code: 4004 - ERROR                            "},
            { 0x00005000, " Error Code: 5000 - BISS REGISTER IS READ ONLY ERROR "},
        };
    }

    /// <summary>
    /// The numeric code is not kept as a property of the exception. It survives only inside the
    /// message text that HandleError builds.
    /// </summary>
    [Serializable]
    public class ErrorCodeException : Exception
    {
        public ErrorCodeException() {}

        public ErrorCodeException(string message) : base(message) {}
    }

    /// <summary>
    /// Derives from ErrorCodeHandle so that code calling these externs through an instance can
    /// check each result with the inherited CheckForError.
    /// </summary>
    public class EncoderApiWrapperDll : ErrorCodeHandle
    {
        /// <summary>
        /// Passing ppHandle by ref lets the DLL write the new handle back. The part number buffer
        /// is a caller-owned byte array with its capacity given in maxSize, and pSize is passed by
        /// ref so the native side can update it.
        /// </summary>
        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_OpenInterface(ref IntPtr ppHandle, IntPtr pHandleConnectionInterface,
            byte[] pRlsPartNumber, ref uint pSize, uint maxSize);

        /// <summary>
        /// Returns void, so there is no status code for CheckForError to inspect.
        /// </summary>
        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ENC_CloseInterface(IntPtr pHandle);

        /// <summary>
        /// Opens an interface with only the handle out-argument, unlike ENC_OpenInterface, which
        /// also takes a connection interface and a part number buffer.
        /// </summary>
        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_ORBIS_OpenInterface(ref IntPtr ppHandle);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_AKSIM_OpenInterface(ref IntPtr ppHandle);

        /// <summary>
        /// Binds an existing handle to a connection interface handle. The getter below reads that
        /// binding back through a ref argument.
        /// </summary>
        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_CONINT_SetConnectionInterface(IntPtr pHandle,
                                                                    IntPtr pHandleConnectioninterface);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_CONINT_GetConnectionInterface(IntPtr pHandle,
                                                                    ref IntPtr ppHandleConnectionInterface);

        /// <summary>
        /// Takes only the handle. Its results are not returned here, so values are fetched
        /// separately through ENC_BISS_GetParam.
        /// </summary>
        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadParams(IntPtr pHandle);

        /// <summary>
        /// Each value travels as two 32-bit halves, high and low. paramID is a plain uint, the base
        /// type of all three enums below, so enum members must be cast to uint.
        /// </summary>
        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_GetParam(IntPtr pHandle, uint paramID, ref uint pValueH, ref uint pValueL);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_WriteParam(IntPtr pHandle, uint paramID, uint valueH, uint valueL);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_WriteBankSelect(IntPtr pHandle, uint bankNumber);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_WriteKey(IntPtr pHandle, uint key);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_WriteCommand(IntPtr pHandle, uint command);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadEDSBankNumber(IntPtr pHandle, ref uint pBankNumber);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadProfileID(IntPtr pHandle, ref uint pProfileID);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadSerialNumber(IntPtr pHandle, ref uint pSerialNumber);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadEncoderStatus(IntPtr pHandle, ref uint pEncoderStatus);

        /// <summary>
        /// Speed is a signed int, as is temperature below, so negative readings are possible. The
        /// other numeric reads use unsigned types.
        /// </summary>
        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadRlsEncoderSpeed(IntPtr pHandle, ref int pEncoderSpeed);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadRlsSelfCalibrationStatus(IntPtr pHandle, ref uint pSelfCalibrationStatus);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadRlsSignalLevel(IntPtr pHandle, ref uint pSignalLevel);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadRlsTemperature(IntPtr pHandle, ref int pTemperature);

        /// <summary>
        /// Uses the same byte buffer convention as ENC_OpenInterface: a caller-sized array, its
        /// capacity in maxSize, and pSize passed by ref.
        /// </summary>
        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadRlsSerialNumber(IntPtr pHandle, byte[] pRlsSerialNumber,
                                                               ref uint pSize, uint maxSize);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadRlsPartNumber(IntPtr pHandle, byte[] pRlsPartNumber,
                                                             ref uint pSize, uint maxSize);

        /// <summary>
        /// The device ID is read into a 64-bit value, the only 64-bit out-argument among these
        /// calls.
        /// </summary>
        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadRlsDeviceID(IntPtr pHandle, ref UInt64 pRlsDeviceID);

        [DllImport("RLS_ENCODER_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint ENC_BISS_ReadRlsManufacturerID(IntPtr pHandle, ref uint pRlsManufacturerID);

        /// <summary>
        /// Members count up by one from 0, so eAKS_CHECKSUM_BANK_0 is 19. Inserting or reordering a
        /// member shifts every later ID.
        /// </summary>
        public enum EAksimParams : uint
        {
            eAKS_POS_OFF = 0x0,                // IDs for AKSIM parameters
            eAKS_POS_FILT_VALUE,
            eAKS_POS_FILT_SPEED,
            eAKS_VELOCITY_FILT_VALUE,
            eAKS_VELOCITY_FILT_SPEED,
            eAKS_MT_CNT_PRESET,
            eAKS_WRITE_LOCK,
            eAKS_FW_VERSION_MAJOR,
            eAKS_FW_VERSION_MINOR,
            eAKS_PROTOCOL_VERSION,
            eAKS_SVN_REVISION,
            eAKS_CHECKSUM_BANK_8,
            eAKS_CHECKSUM_BANK_9,
            eAKS_CHECKSUM_BANK_10,
            eAKS_CHECKSUM_BANK_11,
            eAKS_CHECKSUM_BANK_12,
            eAKS_CHECKSUM_BANK_13,
            eAKS_CHECKSUM_BANK_14,
            eAKS_CHECKSUM_BANK_15,
            eAKS_CHECKSUM_BANK_0
        }

        /// <summary>
        /// Values 0 to 3 overlap the AKSIM IDs, so the same number means a different parameter
        /// depending on which set it is taken from.
        /// </summary>
        public enum EOrbisParams : uint
        {
            eORB_POS_OFF = 0x0,                // IDs for ORBIS parameters
            eORB_MT_CNT_PRES,
            eORB_WRITE_LOCK,
            eORB_CHKSUM_BANK0
        }

        /// <summary>
        /// EDS IDs start at 0x1000 and run to eBISS_CHKSUM_BANK16 = 0x1017. This keeps them clear
        /// of the small AKSIM and ORBIS values.
        /// </summary>
        public enum EBiSSEDSParams : uint
        {
            eBISS_EDS_VER = 0x00001000,        // IDs for BISS EDS parameters
            eBISS_EDS_LEN,
            eBISS_USR_STA,
            eBISS_USR_END,
            eBISS_TMA,
            eBISS_TO_MIN,
            eBISS_TO_MAX,
            eBISS_TOS_MIN,
            eBISS_TOS_MAX,
            eBISS_TCLK_MIN,
            eBISS_TCLK_MAX,
            eBISS_TCYC,
            eBISS_TBUSY_S,
            eBISS_BUSY_S,
            eBISS_PON_DLY,
            eBISS_DC_NUM,
            eBISS_SL_NUM,
            eBISS_SL_OFF,
            eBISS_BANK1,
            eBISS_DLEN1,
            eBISS_FORMAT1,
            eBISS_CPOLY1,
            eBISS_BC_OFF,
            eBISS_CHKSUM_BANK16,

            /// <summary>
            /// The explicit value restarts counting for the BP block, so it ends at
            /// eBISS_CHKSUM_BANK17 = 0x111E. Adding EDS members does not move these IDs, as long as
            /// the EDS block stays below 0x1100.
            /// </summary>
            eBISS_BP_VER = 0x00001100,         // IDs for BiSS BP parameters
            eBISS_BP_LEN,
            eBISS_BP_ID,
            eBISS_FB1,
            eBISS_FB2,
            eBISS_PON_PDL,
            eBISS_EN_TYP,
            eBISS_POS_NUM,
            eBISS_MT_LEN,
            eBISS_MT_FMT,
            eBISS_CO_LEN,
            eBISS_CO_FMT,
            eBISS_FI_LEN,
            eBISS_FI_FMT,
            eBISS_MT_CNT,
            eBISS_SIP_CNT,
            eBISS_SIP_RES,
            eBISS_CPOLY,
            eBISS_CSTART,
            eBISS_ABS_ACU,
            eBISS_REL_ACU,
            eBISS_SPD_ACU,
            eBISS_HYST,
            eBISS_SPD_MAX,
            eBISS_ACC_MAX,
            eBISS_TMP_MIN,
            eBISS_TMP_MAX,
            eBISS_VLT_MIN,
            eBISS_VLT_MAX,
            eBISS_CUR_MAX,
            eBISS_CHKSUM_BANK17,
        }
    }
}
