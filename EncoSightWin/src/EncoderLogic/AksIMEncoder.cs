/*
 * Adapts the shared BiSS handling to one encoder family: speed passes through unscaled, a refresh
 * rebuilds the common lists and adds two rows of its own, and each offset or preset write rereads
 * everything afterwards.
 */
using EncoSightWin.Models;
using System;
using System.Threading;

namespace EncoSightWin.EncoderLogic
{
    class AksIMEncoder : BissBase
    {
        public AksIMEncoder(BissModel bissModel) : base(bissModel) { }

        public override int GetEncoderSpeed()
        {
            return ENC_BISS_ReadRlsEncoderSpeed();
        }

        public override void GetEncoderParametersStr()
        {
            Thread.Sleep(100);
            ENC_ReadBissParams();
            Thread.Sleep(400);

            // Both inserts below must come after this call, which replaces GeneralDataList with a
            // new 20-row list.
            base.BiSS_EDS_List("AksIM");

            bissModel.GeneralDataList.Insert(14, new GeneralData("", "Firmware version", Convert.ToString(BISS_EDS_ReadValue64((uint)EAksimParams.eAKS_FW_VERSION_MAJOR)) + "." + Convert.ToString(BISS_EDS_ReadValue64((uint)EAksimParams.eAKS_FW_VERSION_MINOR)) + "." + Convert.ToString(BISS_EDS_ReadValue64((uint)EAksimParams.eAKS_PROTOCOL_VERSION)) +
              "." + Convert.ToString(BISS_EDS_ReadValue64((uint)EAksimParams.eAKS_SVN_REVISION))));

            // After that shift, index 17 lands between Timeout and CRC poly.
            bissModel.GeneralDataList.Insert(17, new GeneralData("", "Singleturn position offset", Convert.ToString(BISS_EDS_ReadValue64((uint)EAksimParams.eAKS_POS_OFF)) + " count"));
        }

        public override void SetZeroOffset(uint SingleturnPosOffset)
        {
            ENC_BISS_WriteParam((uint)EAksimParams.eAKS_POS_OFF, 0U, SingleturnPosOffset); // Singleturn Position Offset
            ENC_BISS_WriteKey(0xCD);
            ENC_BISS_WriteCommand(0x48);
            GetEncoderParametersStr();
        }

        public override void MultiturnCounterPreset(uint MultiturnPosPreset)
        {
            ENC_BISS_WriteParam((uint)EAksimParams.eAKS_MT_CNT_PRESET, 0U, MultiturnPosPreset);// Multiturn Position Preset{
            ENC_BISS_WriteKey(0xCD);
            ENC_BISS_WriteCommand(0x6D);            // Multiturn Counter Preset command
            GetEncoderParametersStr();
        }
    }
}
