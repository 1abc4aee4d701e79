/*
 * Value type the controller returns in three shapes, with each constructor filling only its own
 * group of properties: position decode results, chart arrays, or voltage and current. Properties
 * of the other groups keep their default values (0, false or null). STPosString and MTPosString
 * are the only publicly settable properties and are filled in after construction.
 */
namespace EncoSightWin.InterfaceLogic
{
    public struct Result
    {

        public Result(uint Voltage, uint Current) : this()
        {
            this.Voltage = Voltage;
            this.Current = Current;
        }


        /// <summary>
        /// PosString holds the combined multiturn and single-turn value built by the caller.
        /// </summary>
        public Result(uint STPos, uint MTPos, bool IsPositionError, bool IsPositionWarning, bool IsCRCError, string PosString) : this()
        {
            this.STPos = STPos;
            this.MTPos = MTPos;
            IsPosError = IsPositionError;
            IsPosWarning = IsPositionWarning;
            this.IsCRCError = IsCRCError;
            this.PosString = PosString;
        }

        /// <summary>
        /// The three arrays are index-aligned samples for the position chart.
        /// </summary>
        public Result(uint[] YPosArrey, uint[] YPosErrorArrey, uint[] YPosWarningArrey) : this()
        {
            this.YPosArrey = YPosArrey;
            this.YPosErrorArrey = YPosErrorArrey;
            this.YPosWarningArrey = YPosWarningArrey;
        }

        public uint STPos { get; private set; }
        public uint MTPos { get; private set; }
        public bool IsPosError { get; private set; }
        public bool IsPosWarning { get; private set; }
        public bool IsCRCError { get; private set; }
        public string STPosString { get; set; }
        public string MTPosString { get; set; }
        public string PosString { get; private set; }

        public uint[] YPosArrey { get; private set; }
        public uint[] YPosErrorArrey { get; private set; }
        public uint[] YPosWarningArrey { get; private set; }

        public uint Voltage { get; private set; }
        public uint Current { get; private set; }

    }
}
