/*
 * Adapts the shared BiSS handling to another encoder family: speed is scaled, a refresh adds one
 * offset row to the rebuilt list, and the offset and preset writes reread all parameters
 * afterwards.
 */
using EncoSightWin.Models;
using System;
using System.Threading;

namespace EncoSightWin.EncoderLogic
{
    class OrbisEncoder : BissBase
    {
        public OrbisEncoder(BissModel bissModel) : base(bissModel) { }

        public override int GetEncoderSpeed()
        {
            // The raw speed reading is multiplied by 6, so a raw 50 returns 300.
            return ENC_BISS_ReadRlsEncoderSpeed()*6;
        }

        public override void GetEncoderParametersStr()
        {
            Thread.Sleep(100);
            ENC_ReadBissParams();
            Thread.Sleep(400);

            base.BiSS_EDS_List("Orbis");

            // Runs after BiSS_EDS_List rebuilds the 20-row list, so index 17 puts the offset
            // between CRC poly and Self calibration status.
            bissModel.GeneralDataList.Insert(17, new GeneralData("", "Singleturn position offset", Convert.ToString(BISS_EDS_ReadValue64((uint)EOrbisParams.eORB_POS_OFF)) + " count"));
        }

        public override void SetZeroOffset(uint SingleturnPosOff)
        {
            ENC_BISS_WriteParam((uint)EOrbisParams.eORB_POS_OFF, 0U, SingleturnPosOff); // Singleturn Position Offset 
            ENC_BISS_WriteKey(0xCD);
            ENC_BISS_WriteCommand(0x48);  // Singleturn Position Offset command
            GetEncoderParametersStr();
        }

        public override void MultiturnCounterPreset(uint MultiturnPosPreset)
        {
            ENC_BISS_WriteParam((uint)EOrbisParams.eORB_MT_CNT_PRES, 0U, MultiturnPosPreset);// Multiturn Position Preset{
            ENC_BISS_WriteKey(0xCD);
            ENC_BISS_WriteCommand(0x6D);        // Multiturn Counter Preset command
            GetEncoderParametersStr();
        }
    }
}
