/*
 * Holds the parameter handling shared by the BiSS encoder classes. A subclass's
 * GetEncoderParametersStr reads the device, then calls BiSS_EDS_List, which builds three lists on
 * the shared BissModel (common EDS bank, profile bank and the general summary) from
 * BISS_EDS_ReadValue64 reads, and then adds its own rows by index. FactoryReset here and the
 * subclasses' offset and preset writes send a key and a command and then call the virtual refresh,
 * so the model is rebuilt after every change.
 */
using EncoSightWin.Models;
using LorlaNo;
using System;
using System.Collections.Generic;
using System.Text;

namespace EncoSightWin.EncoderLogic
{
    class BissBase : EncoderApi
    {
        /// <summary>
        /// The model reference is fixed, but BiSS_EDS_List swaps new list instances onto it, so
        /// anyone keeping a list reference must fetch it again after a refresh.
        /// </summary>
        public readonly BissModel bissModel;

        /// <summary>
        /// Every list method writes into the model supplied here, and nothing in this class
        /// replaces it later.
        /// </summary>
        public BissBase(BissModel bissModel)
        {
            this.bissModel = bissModel;

            // The inherited EncoderApiPointer starts at IntPtr.Zero for each new instance.
            EncoderApiPointer = IntPtr.Zero;
        }
        /// <summary>
        /// Default for encoders without a speed override; callers get 0 unless a subclass replaces
        /// it.
        /// </summary>
        public virtual int GetEncoderSpeed()
        {
            return 0;
        }

        /// <summary>
        /// Empty by default, so on a plain BissBase FactoryReset sends its command but leaves the
        /// model lists untouched.
        /// </summary>
        public virtual void GetEncoderParametersStr() {}

        /// <summary>
        /// No-op defaults; only subclasses that override these write anything to the device.
        /// </summary>
        public virtual void SetZeroOffset(uint SingleturnPosOff) { }
 
      public virtual void MultiturnCounterPreset(uint MultiturnPosPreset) { }

        /// <summary>
        /// Non-virtual, but it ends with the virtual refresh, so the overriding subclass rebuilds
        /// its lists, extra rows included, after the reset command.
        /// </summary>
        public void FactoryReset()
        {
            // The key goes before the command, the same order each class here uses for its writes.
            ENC_BISS_WriteKey(0xCD);
            ENC_BISS_WriteCommand(0x72);
            GetEncoderParametersStr();
        }

        /// <summary>
        /// Each parameter is read through BISS_EDS_ReadValue64 and stored as text: most as decimal,
        /// the CPOLY1, BP_ID and CPOLY rows as lowercase hex with at least two digits, and reserved
        /// rows as a fixed 0. The general list mixes reads with values already on the model (part
        /// and serial number), derived values and fixed text such as the 14 µs timeout. It ends
        /// with 20 rows, and subclass code inserts at fixed indices into it, so adding or removing
        /// rows here moves where those inserts land.
        /// </summary>
        public void BiSS_EDS_List(string EncoderName)
        {
            // STRes must be set before the general list is built, because the accuracy row divides
            // by 2 to the power of bissModel.STRes instead of rereading FI_LEN.
            bissModel.MTRes = (int)BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_MT_LEN);
            bissModel.STRes = (int)BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_FI_LEN);

            // Clear empties the old list instances before new ones are assigned, so code still
            // holding them sees empty lists rather than stale rows; the profile list is only
            // replaced, not cleared.
            bissModel.BiSS_EDS_Common_Part_str.Clear();
            bissModel.GeneralDataList.Clear();

            // Display addresses in the first column are bank offsets, while reads use the
            // library's parameter IDs. Reserved rows are not read.
            bissModel.BiSS_EDS_Common_Part_str = new List<BiSS_EDS_str> {
            new BiSS_EDS_str("0x00","EDS_VER","EDS version"," U8","    - ", Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_EDS_VER))),
            new BiSS_EDS_str("0x01","EDS_LEN","EDS length"," U8"," banks",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_EDS_LEN))),
            new BiSS_EDS_str("0x02","USR_STA","Bank address USER start"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_USR_STA))),
            new BiSS_EDS_str("0x03","USR_END","Bank address USER end"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_USR_END))),

            new BiSS_EDS_str("0x04","TMA","Min. permitted clock period"," U8","  1 ns",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TMA))),
            new BiSS_EDS_str("0x05","TO_MIN","Min. BiSS timeout"," U8","250 ns",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TO_MIN))),
            new BiSS_EDS_str("0x06","TO_MAX","Max. BiSS timeout"," U8","250 ns",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TO_MAX))),
            new BiSS_EDS_str("0x07","TOS_MIN","Min. BiSS timeout_S"," U8"," 25 ns",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TOS_MIN))),

            new BiSS_EDS_str("0x08","TOS_MAX","Max. BiSS timeout_S"," U8"," 25 ns",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TOS_MAX))),
            new BiSS_EDS_str("0x09","TCLK_MIN","Min. sampling period adaptive timeout"," U8"," 25 ns",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TCLK_MIN))),
            new BiSS_EDS_str("0x0A","TCLK_MAX","Max. sampling period adaptive timeout"," U8"," 25 ns",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TCLK_MAX))),
            new BiSS_EDS_str("0x0B","TCYC","Min. cycle time"," U8","250 ns",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TCYC))),

            new BiSS_EDS_str("0x0C","TBUSY_S","Max. processing time SCD"," U8","250 ns",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TBUSY_S))),
            new BiSS_EDS_str("0x0D","BUSY_S","Max. processing time SCD in clocks"," U8","   TMA",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_BUSY_S))),
            new BiSS_EDS_str("0x0E - 0x0F","PON_DLY","Max. “power on delay” until control communication is available","U16","  1 ms",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_PON_DLY))),
            new BiSS_EDS_str("0x10","DC_NUM","Number of data channel in this device"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_DC_NUM))),

            new BiSS_EDS_str("0x11","SL_NUM","Area of validity for this EDS (number of slave addresses)"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_SL_NUM))),
            new BiSS_EDS_str("0x12","SL_OFF","Memory location for this EDS (slave ID within this device)"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_SL_OFF))),
            new BiSS_EDS_str("0x13","","Reserved"," U8","      ",Convert.ToString(0)),
            new BiSS_EDS_str("0x14","BANK1","Bank address for content description of data channel 1 (Profile EDS)"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_BANK1))),

            new BiSS_EDS_str("0x15","DLEN1","Data length for data channel 1"," U8","   bit",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_DLEN1))),
            new BiSS_EDS_str("0x16","FORMAT1","Data format for data channel 1"," U8","   bit",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_FORMAT1))),
            new BiSS_EDS_str("0x17","CPOLY1","CRC polynomial (8:1) for data channel 1"," U8","    - ",string.Format("0x{0:x2}", BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_CPOLY1))),
            new BiSS_EDS_str("0x18 - 0x33","","Reserved"," U8","      ",Convert.ToString(0)),

            new BiSS_EDS_str("0x34","BC_OFF","Bus coupler control location for this device (slave ID within this device)"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_BC_OFF))),
            new BiSS_EDS_str("0x35 - 0x3E","","Reserved"," U8","      ",Convert.ToString(0)),
            new BiSS_EDS_str("0x3F","CHKSUM","Checksum (addition of all bytes within this bank)"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_CHKSUM_BANK16))),
            };

            // Same scheme for the profile bank.
            bissModel.BiSS_EDS_Standart_Profile = new List<BiSS_EDS_str>
            {
            new BiSS_EDS_str("0x00","BP_VER","BiSS profile 3 version"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_BP_VER))),
            new BiSS_EDS_str("0x01","BP_LEN","Length of this profile"," U8"," banks",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_BP_LEN))),
            new BiSS_EDS_str("0x02 – 0x03","BP_ID","Profile identification BP3 (content also available in addresses 0x42-0x43)","U16","    - ",string.Format("0x{0:x2}", BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_BP_ID))),
            new BiSS_EDS_str("0x04","FB1","Feedback bit 1 (nError = 1)"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_FB1))),
            new BiSS_EDS_str("0x05","FB2","Feedback bit 2 (nWarning = 2)"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_FB2))),
            new BiSS_EDS_str("0x06","PON_PDL","Max. “power on delay” until position data is available"," U8","    ms",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_PON_PDL))),
            new BiSS_EDS_str("0x07","","Reserved"," U8","    - ",Convert.ToString(0)),
            new BiSS_EDS_str("0x08","EN_TYP","Encoder type (rotary = 0)"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_EN_TYP))),
            new BiSS_EDS_str("0x09","POS_NUM","Position value (1 position)"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_POS_NUM))),
            new BiSS_EDS_str("0x0A","MT_LEN","Data length MULTITURN"," U8","   bit",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_MT_LEN))),
            new BiSS_EDS_str("0x0B","MT_FMT","Data format MULTITURN"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_MT_FMT))),
            new BiSS_EDS_str("0x0C","CO_LEN","Data length COARSE"," U8","   bit",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_CO_LEN))),
            new BiSS_EDS_str("0x0D","CO_FMT","Data format COARSE"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_CO_FMT))),
            new BiSS_EDS_str("0x0E","FI_LEN","Data length FINE"," U8","   bit",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_FI_LEN))),
            new BiSS_EDS_str("0x0F","FI_FMT","Data format FINE"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_FI_FMT))),

            new BiSS_EDS_str("0x10 – 0x13","MT_CNT","Number of distinguishable revolutions","U32"," count",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_MT_CNT))),
            new BiSS_EDS_str("0x14 – 0x17","SIP_CNT","Number of signal periods per revolution","U32","   PPR",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_SIP_CNT))),
            new BiSS_EDS_str("0x18 – 0x1B","SIP_RES","Resolution factor per signal period (LSB of interpolation)","U32"," count",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_SIP_RES))),
            new BiSS_EDS_str("0x1C – 0x1F","CPOLY","CRC polynome (32:1 of 0x43)","U32","    - ",string.Format("0x{0:x2}", BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_CPOLY))),

            new BiSS_EDS_str("0x20 – 0x23","CSTART","CRC start value","U32","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_CSTART))),
            new BiSS_EDS_str("0x24 – 0x25","ABS_ACU","Absolute accuracy","U16"," LSB/2",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_ABS_ACU))),
            new BiSS_EDS_str("0x26 – 0x27","REL_ACU","Relative accuracy","U16"," LSB/2",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_REL_ACU))),
            new BiSS_EDS_str("0x28 – 0x29","SPD_ACU","Angular speed depending accuracy","U16"," LSB/2",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_SPD_ACU))),

            new BiSS_EDS_str("0x2A – 0x2B","HYST","Hysteresis","U16"," LSB/2",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_HYST))),
            new BiSS_EDS_str("0x2C – 0x2D","SPD_MAX","Max.revolution speed","U16"," 1/min",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_SPD_MAX))),
            new BiSS_EDS_str("0x2E – 0x2F","ACC_MAX","Max.revolution acceleration","U16","1/min2",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_ACC_MAX))),
            new BiSS_EDS_str("0x30 – 0x31","TMP_MIN","Min.operating temperature","U16","    K ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TMP_MIN))),

            new BiSS_EDS_str("0x32 – 0x33","TMP_MAX","Max.operating temperature","U16","    K ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TMP_MAX))),
            new BiSS_EDS_str("0x34 – 0x35","VLT_MIN","Min.operating voltage","U16","    mV",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_VLT_MIN))),
            new BiSS_EDS_str("0x36 – 0x37","VLT_MAX","Max.operating voltage","U16","    mV",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_VLT_MAX))),
            new BiSS_EDS_str("0x38 – 0x39","CUR_MAX","Max.current consumption","U16","    mA",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_CUR_MAX))),
            new BiSS_EDS_str("0x3A – 0x3E","","Reserved"," U8","      ",Convert.ToString((long)0)),
            new BiSS_EDS_str("0x3F","CHKSUM","Checksum (addition of all bytes within this bank)"," U8","    - ",Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_CHKSUM_BANK17)))
            };

            // Several rows are derived: accuracy is ABS_ACU*360/2 over 2^STRes degrees, so ABS_ACU
            // 10 with STRes 18 gives 1800/262144, shown as ± 0.007°, and since 360 is even the
            // integer halving loses nothing. Clock frequency is 1000.0/TMA, so TMA 100 gives 10
            // MHz and 0 gives infinity rather than an exception. CRC poly shifts the stored value
            // left and sets bit 0, so 0x10 shows 0x21. Calibration status prints in binary padded
            // to four digits, 5 giving 0101. Temperatures subtract 273 from kelvin, so 233 shows
            // -40 °C.
            bissModel.GeneralDataList = new List<GeneralData>
            {
            new GeneralData("General data",   "Encoder family", EncoderName),
            new GeneralData("", "Part number", bissModel.RLsPartNumber),
            new GeneralData("", "Serial number", bissModel.RlsSerialNumber),

            new GeneralData("System data",     "", ""),

            new GeneralData("", "Singleturn resolution", Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_FI_LEN)) + " bit"),
            new GeneralData("", "Multiturn resolution", Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_MT_LEN)) + " bit"),
            new GeneralData("", "Encoder accuracy         ", "± " + Convert.ToString(Math.Round((long)(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_ABS_ACU)*360)/2/(Math.Pow(2,bissModel.STRes)),3)) + "°"),

            new GeneralData("", "Final system accuracy", "Typ. ± " + Convert.ToString(Math.Round((double)BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_REL_ACU),1)) + "°"),
            new GeneralData("", "Hysteresis", ParseHysteresis()),

            new GeneralData("Electrical data",  "", ""),

            new GeneralData("", "Supply voltage", ParsedSupplyVoltage()),
            new GeneralData("", "Power consumption", "Max. " + Convert.ToString(BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_CUR_MAX)) + " mA"),

            new GeneralData("Firmware data",  "", ""), 

            new GeneralData("", "Communication protocol" , DefineComunicationProtocol()),
            new GeneralData("", "Maximum clock frequency" , Convert.ToString(1000.0/BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TMA) + " MHz")),
            new GeneralData("", "Timeout", "14 µs"),
            new GeneralData("", "CRC poly" , "0x"+(((long)BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_CPOLY) <<1) + 1).ToString("X")),
            new GeneralData("", "Self calibration status", Convert.ToString((long)ENC_BISS_ReadRlsSelfCalibrationStatus(),2).PadLeft(4,'0')),

            new GeneralData("Environmental data", "",""),

            new GeneralData("", "Temperature", "from " + Convert.ToString(((long)BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TMP_MIN)) - 273L) +
              " °C to " + Convert.ToString(((long)BISS_EDS_ReadValue64((uint)EBiSSEDSParams.eBISS_TMP_MAX)) - 273L + " °C")),
            };
        }

        /// <summary>
        /// Reduces the hysteresis reading to two texts: zero gives the sub-LSB text, and any
        /// nonzero value, whether 1 or 100, gives ± 2 LSB.
        /// </summary>
        string ParseHysteresis()
        {
            uint offset = (uint)EBiSSEDSParams.eBISS_HYST;
            var Hysteresis = "";

            if ((int)BISS_EDS_ReadValue64(offset) == 0)
            {
                Hysteresis = "< 1 LSB (counts)";
            }
            else
            {
                Hysteresis = "± 2 LSB (counts)";
            }
            return Hysteresis;
        }

        /// <summary>
        /// Turns the min and max voltage in mV into a center and tolerance in volts: 4750 and 5250
        /// give 10000/2/1000 = 5.0, printed as 5, and 500/2/1000 = 0.25, so the text is 5V ± 0.25V.
        /// </summary>
        string ParsedSupplyVoltage()
        {
            uint maxOffset = (uint)EBiSSEDSParams.eBISS_VLT_MAX;
            uint minOffset = (uint)EBiSSEDSParams.eBISS_VLT_MIN;

            // Max_Vlt holds the midpoint rounded to one decimal.
            var Max_Vlt = Math.Round(((int)BISS_EDS_ReadValue64(maxOffset) + (int)BISS_EDS_ReadValue64(minOffset)) / 2.0 / 1000.0, 1);
            // Min_Vlt holds half the span, unrounded; Math.Abs keeps it positive even if the max
            // reading is below the min.
            var Min_Vlt = Math.Abs(((int)BISS_EDS_ReadValue64(maxOffset) - (int)BISS_EDS_ReadValue64(minOffset)) / 2.0 / 1000.0);

            // Both numbers are formatted with the current culture, so the decimal separator can
            // differ between machines.
            return Convert.ToString(Max_Vlt) + "V ± " + Min_Vlt + "V";
        }

        /// <summary>
        /// Picks the protocol text from the part number alone, with a case-sensitive match on DCC
        /// or DCD; RLsPartNumber must be non-null because Contains is called on it.
        /// </summary>
        private string DefineComunicationProtocol()
        {
            // Placeholder shown when neither code appears in the part number.
            var InterfaceType = "   /   ";
            if (bissModel.RLsPartNumber.Contains("DCC") || bissModel.RLsPartNumber.Contains("DCD"))
            {
                InterfaceType = "BiSS-C bidirectional";
            }
            return InterfaceType;
        }
    }
}
