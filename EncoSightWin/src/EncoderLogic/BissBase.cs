using EncoSightWin.Models;
using LorlaNo;
using System;
using System.Collections.Generic;
using System.Text;

namespace EncoSightWin.EncoderLogic
{
    /// <summary>
    /// BiSS encoder base: builds the datasheet tables from the EDS and holds the family-independent
    /// commands. Subclasses supply speed, parameter refresh and the write commands.
    /// </summary>
    class BissBase : EncoderApi
    {
        public readonly BissModel bissModel;

        public BissBase(BissModel bissModel)
        {
            this.bissModel = bissModel;

            // The API pointer starts at zero here.
            EncoderApiPointer = IntPtr.Zero;
        }
        public virtual int GetEncoderSpeed()
        {
            return 0;
        }

        public virtual void GetEncoderParametersStr() {}

        public virtual void SetZeroOffset(uint SingleturnPosOff) { }
 
      public virtual void MultiturnCounterPreset(uint MultiturnPosPreset) { }

        /// <summary>
        /// The key write must precede the command; the tables are rebuilt afterwards so the view
        /// reflects restored values.
        /// </summary>
        public void FactoryReset()
        {
            ENC_BISS_WriteKey(0xCD);
            ENC_BISS_WriteCommand(0x72);
            GetEncoderParametersStr();
        }

        public void BiSS_EDS_List(string EncoderName)
        {
            // STRes is stored before the general list is built because the accuracy row divides by
            // 2^STRes.
            bissModel.MTRes = (int)BISS_EDS_ReadValue64(0x1108);
            bissModel.STRes = (int)BISS_EDS_ReadValue64(0x110C);

            // Clear runs before the list is replaced with a new instance, so any holder of the old
            // reference sees it emptied.
            bissModel.BiSS_EDS_Common_Part_str.Clear();
            bissModel.GeneralDataList.Clear();

            // Display addresses in the first column are bank offsets, while reads use 0x1000 plus
            // a running index. Reserved rows are not read, so from PON_DLY on the two drift apart
            // (0x10 reads index 0x0F).
            bissModel.BiSS_EDS_Common_Part_str = new List<BiSS_EDS_str> {
            new BiSS_EDS_str("0x00","EDS_VER","EDS version"," U8","    - ", Convert.ToString((long)BISS_EDS_ReadValue64(0x1000))),
            new BiSS_EDS_str("0x01","EDS_LEN","EDS length"," U8"," banks",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x01))),
            new BiSS_EDS_str("0x02","USR_STA","Bank address USER start"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x02))),
            new BiSS_EDS_str("0x03","USR_END","Bank address USER end"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x03))),

            new BiSS_EDS_str("0x04","TMA","Min. permitted clock period"," U8","  1 ns",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x04))),
            new BiSS_EDS_str("0x05","TO_MIN","Min. BiSS timeout"," U8","250 ns",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x05))),
            new BiSS_EDS_str("0x06","TO_MAX","Max. BiSS timeout"," U8","250 ns",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x06))),
            new BiSS_EDS_str("0x07","TOS_MIN","Min. BiSS timeout_S"," U8"," 25 ns",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x07))),

            new BiSS_EDS_str("0x08","TOS_MAX","Max. BiSS timeout_S"," U8"," 25 ns",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x08))),
            new BiSS_EDS_str("0x09","TCLK_MIN","Min. sampling period adaptive timeout"," U8"," 25 ns",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x09))),
            new BiSS_EDS_str("0x0A","TCLK_MAX","Max. sampling period adaptive timeout"," U8"," 25 ns",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x0A))),
            new BiSS_EDS_str("0x0B","TCYC","Min. cycle time"," U8","250 ns",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x0B))),

            new BiSS_EDS_str("0x0C","TBUSY_S","Max. processing time SCD"," U8","250 ns",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x0C))),
            new BiSS_EDS_str("0x0D","BUSY_S","Max. processing time SCD in clocks"," U8","   TMA",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x0D))),
            new BiSS_EDS_str("0x0E - 0x0F","PON_DLY","Max. “power on delay” until control communication is available","U16","  1 ms",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x0E))),
            new BiSS_EDS_str("0x10","DC_NUM","Number of data channel in this device"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x0F))),

            new BiSS_EDS_str("0x11","SL_NUM","Area of validity for this EDS (number of slave addresses)"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x10))),
            new BiSS_EDS_str("0x12","SL_OFF","Memory location for this EDS (slave ID within this device)"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x11))),
            new BiSS_EDS_str("0x13","","Reserved"," U8","      ",Convert.ToString(0)),
            new BiSS_EDS_str("0x14","BANK1","Bank address for content description of data channel 1 (Profile EDS)"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x12))),

            new BiSS_EDS_str("0x15","DLEN1","Data length for data channel 1"," U8","   bit",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x13))),
            new BiSS_EDS_str("0x16","FORMAT1","Data format for data channel 1"," U8","   bit",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x14))),
            new BiSS_EDS_str("0x17","CPOLY1","CRC polynomial (8:1) for data channel 1"," U8","    - ",string.Format("0x{0:x2}", ((long)BISS_EDS_ReadValue64((0x1000)+0x15)))),
            new BiSS_EDS_str("0x18 - 0x33","","Reserved"," U8","      ",Convert.ToString(0)),

            new BiSS_EDS_str("0x34","BC_OFF","Bus coupler control location for this device (slave ID within this device)"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x16))),
            new BiSS_EDS_str("0x35 - 0x3E","","Reserved"," U8","      ",Convert.ToString(0)),
            new BiSS_EDS_str("0x3F","CHKSUM","Checksum (addition of all bytes within this bank)"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64((0x1000)+0x17))),
            };

            // Same scheme for the profile bank: reads use 0x1100 plus a consecutive index that
            // skips the reserved rows.
            bissModel.BiSS_EDS_Standart_Profile = new List<BiSS_EDS_str>
            {
            new BiSS_EDS_str("0x00","BP_VER","BiSS profile 3 version"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x00))),
            new BiSS_EDS_str("0x01","BP_LEN","Length of this profile"," U8"," banks",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x01))),
            new BiSS_EDS_str("0x02 – 0x03","BP_ID","Profile identification BP3 (content also available in addresses 0x42-0x43)","U16","    - ",string.Format("0x{0:x2}", (long)BISS_EDS_ReadValue64(0x1100+0x02))),
            new BiSS_EDS_str("0x04","FB1","Feedback bit 1 (nError = 1)"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x03))),
            new BiSS_EDS_str("0x05","FB2","Feedback bit 2 (nWarning = 2)"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x04))),
            new BiSS_EDS_str("0x06","PON_PDL","Max. “power on delay” until position data is available"," U8","    ms",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x05))),
            new BiSS_EDS_str("0x07","","Reserved"," U8","    - ",Convert.ToString(0)),
            new BiSS_EDS_str("0x08","EN_TYP","Encoder type (rotary = 0)"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x06))),
            new BiSS_EDS_str("0x09","POS_NUM","Position value (1 position)"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x07))),
            new BiSS_EDS_str("0x0A","MT_LEN","Data length MULTITURN"," U8","   bit",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x08))),
            new BiSS_EDS_str("0x0B","MT_FMT","Data format MULTITURN"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x09))),
            new BiSS_EDS_str("0x0C","CO_LEN","Data length COARSE"," U8","   bit",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x0A))),
            new BiSS_EDS_str("0x0D","CO_FMT","Data format COARSE"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x0B))),
            new BiSS_EDS_str("0x0E","FI_LEN","Data length FINE"," U8","   bit",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x0C))),
            new BiSS_EDS_str("0x0F","FI_FMT","Data format FINE"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x0D))),

            new BiSS_EDS_str("0x10 – 0x13","MT_CNT","Number of distinguishable revolutions","U32"," count",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x0E))),
            new BiSS_EDS_str("0x14 – 0x17","SIP_CNT","Number of signal periods per revolution","U32","   PPR",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x0F))),
            new BiSS_EDS_str("0x18 – 0x1B","SIP_RES","Resolution factor per signal period (LSB of interpolation)","U32"," count",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x10))),
            new BiSS_EDS_str("0x1C – 0x1F","CPOLY","CRC polynome (32:1 of 0x43)","U32","    - ",string.Format("0x{0:x2}", (long)BISS_EDS_ReadValue64(0x1100+0x11))),

            new BiSS_EDS_str("0x20 – 0x23","CSTART","CRC start value","U32","    - ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x12))),
            new BiSS_EDS_str("0x24 – 0x25","ABS_ACU","Absolute accuracy","U16"," LSB/2",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x13))),
            new BiSS_EDS_str("0x26 – 0x27","REL_ACU","Relative accuracy","U16"," LSB/2",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x14))),
            new BiSS_EDS_str("0x28 – 0x29","SPD_ACU","Angular speed depending accuracy","U16"," LSB/2",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x15))),

            new BiSS_EDS_str("0x2A – 0x2B","HYST","Hysteresis","U16"," LSB/2",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x16))),
            new BiSS_EDS_str("0x2C – 0x2D","SPD_MAX","Max.revolution speed","U16"," 1/min",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x17))),
            new BiSS_EDS_str("0x2E – 0x2F","ACC_MAX","Max.revolution acceleration","U16","1/min2",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x18))),
            new BiSS_EDS_str("0x30 – 0x31","TMP_MIN","Min.operating temperature","U16","    K ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x19))),

            new BiSS_EDS_str("0x32 – 0x33","TMP_MAX","Max.operating temperature","U16","    K ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x1A))),
            new BiSS_EDS_str("0x34 – 0x35","VLT_MIN","Min.operating voltage","U16","    mV",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x1B))),
            new BiSS_EDS_str("0x36 – 0x37","VLT_MAX","Max.operating voltage","U16","    mV",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x1C))),
            new BiSS_EDS_str("0x38 – 0x39","CUR_MAX","Max.current consumption","U16","    mA",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x1D))),
            new BiSS_EDS_str("0x3A – 0x3E","","Reserved"," U8","      ",Convert.ToString((long)0)),
            new BiSS_EDS_str("0x3F","CHKSUM","Checksum (addition of all bytes within this bank)"," U8","    - ",Convert.ToString((long)BISS_EDS_ReadValue64(0x1100+0x1E)))
            };

            // Row order matters: subclasses insert at fixed indices 14 and 17, so adding or
            // removing rows here moves where those inserts land.
            bissModel.GeneralDataList = new List<GeneralData>
            {
            new GeneralData("General data",   "Encoder family", EncoderName),
            new GeneralData("", "Part number", bissModel.RLsPartNumber),
            new GeneralData("", "Serial number", bissModel.RlsSerialNumber),

            new GeneralData("System data",     "", ""),

            new GeneralData("", "Singleturn resolution", Convert.ToString((long)BISS_EDS_ReadValue64(0x110C)) + " bit"),
            new GeneralData("", "Multiturn resolution", Convert.ToString((long)BISS_EDS_ReadValue64(0x1108)) + " bit"),
            new GeneralData("", "Encoder accuracy         ", "± " + Convert.ToString(Math.Round((long)(BISS_EDS_ReadValue64(0x1113)*360)/2/(Math.Pow(2,bissModel.STRes)),3)) + "°"),

            new GeneralData("", "Final system accuracy", "Typ. ± " + Convert.ToString(Math.Round((double)BISS_EDS_ReadValue64(0x1114),1)) + "°"),
            new GeneralData("", "Hysteresis", ParseHysteresis()),

            new GeneralData("Electrical data",  "", ""),

            new GeneralData("", "Supply voltage", ParsedSupplyVoltage()),
            new GeneralData("", "Power consumption", "Max. " + Convert.ToString((long)BISS_EDS_ReadValue64(0x111D)) + " mA"),

            new GeneralData("Firmware data",  "", ""), 

            new GeneralData("", "Communication protocol" , DefineComunicationProtocol()),
            new GeneralData("", "Maximum clock frequency" , Convert.ToString(1000.0/BISS_EDS_ReadValue64(0x1004) + " MHz")),
            new GeneralData("", "Timeout", "14 µs"),
            new GeneralData("", "CRC poly" , "0x"+(((long)BISS_EDS_ReadValue64(0x1111) <<1) + 1).ToString("X")),
            new GeneralData("", "Self calibration status", Convert.ToString((long)ENC_BISS_ReadRlsSelfCalibrationStatus(),2).PadLeft(4,'0')),

            new GeneralData("Environmental data", "",""),

            new GeneralData("", "Temperature", "from " + Convert.ToString(((long)BISS_EDS_ReadValue64(0x1119)) - 273L) +
              " °C to " + Convert.ToString(((long)BISS_EDS_ReadValue64(0x111A)) - 273L + " °C")),
            };
        }

        string ParseHysteresis()
        {
            uint offset = 0x1116;
            var Hysteresis = "";

            // Only zero counts as below one LSB; any other value is shown as ± 2 LSB.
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

        string ParsedSupplyVoltage()
        {
            uint maxOffset = 0x111C;
            uint minOffset = 0x111B;

            // The fields hold min and max in mV; the text is midpoint ± half-span in volts, e.g.
            // 4500 and 5500 give 5V ± 0.5V.
            var Max_Vlt = Math.Round(((int)BISS_EDS_ReadValue64(maxOffset) + (int)BISS_EDS_ReadValue64(minOffset)) / 2.0 / 1000.0, 1);
            var Min_Vlt = Math.Abs(((int)BISS_EDS_ReadValue64(maxOffset) - (int)BISS_EDS_ReadValue64(minOffset)) / 2.0 / 1000.0);

            return Convert.ToString(Max_Vlt) + "V ± " + Min_Vlt + "V";
        }

        private string DefineComunicationProtocol()
        {
            var InterfaceType = "   /   ";
            // Only part numbers containing DCC or DCD name a protocol; anything else shows the
            // placeholder.
            if (bissModel.RLsPartNumber.Contains("DCC") || bissModel.RLsPartNumber.Contains("DCD"))
            {
                InterfaceType = "BiSS-C bidirectional";
            }
            return InterfaceType;
        }
    }
}
