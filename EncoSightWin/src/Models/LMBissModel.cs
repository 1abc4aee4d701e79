/*
 * Plain data holders for an encoder: data sheet rows and title, description and value triples, all
 * kept as strings, plus a model that gathers such rows, technical data grouped by key, part and
 * serial number text, and single-turn and multi-turn resolution. The only logic is in the STRes
 * setter, which derives STResCount.
 */
using System;
using System.Collections.Generic;

namespace EncoSightWin.Models
{
    /// <summary>
    /// Every field is a string, numeric ones included, so the struct stores text as given and does
    /// no parsing or range checks.
    /// </summary>
    public struct BiSS_EDS_str
    {
        public string Address;
        public string Symbol;
        public string Desc;
        public string DataTypeBitSize;
        public string Unit;
        public string Value;

        public BiSS_EDS_str(string Address, string Symbol, string Desc, string DataTypeBitSize, string Unit,
            string Value)
        {
            this.Address = Address;
            this.Symbol = Symbol;
            this.Desc = Desc;
            this.DataTypeBitSize = DataTypeBitSize;
            this.Unit = Unit;
            this.Value = Value;
        }
    }
    public struct GeneralData
    {
        public string generalTitle;
        public string description;
        public string value;

        public GeneralData(string generalTitle, string description, string value)
        {
            this.generalTitle = generalTitle;
            this.description = description;
            this.value = value;
        }
    }

    public class BissModel
    {
        public string RLsPartNumber { get; set; } = "Encoder response error";
        public string RlsSerialNumber { get; set; } = "Encoder response error";
        public List<BiSS_EDS_str> BiSS_EDS_Common_Part_str = new List<BiSS_EDS_str>();
        public List<BiSS_EDS_str> BiSS_EDS_Standart_Profile = new List<BiSS_EDS_str>();
        public List<GeneralData> GeneralDataList = new List<GeneralData>();        
        public Dictionary<string, List<string>> TecnicalDataDict = new Dictionary<string, List<string>>();

        // MTRes in bits
        public int MTRes { get; internal set; }

        /// <summary>
        /// Backs STRes; both it and STResCount stay at int.MaxValue until STRes is first set.
        /// </summary>
        int singleturnResolution = int.MaxValue;
        public int STResCount { get; set; } = int.MaxValue;

        /// <summary>
        /// Setting STRes updates STResCount in the same step, so the two stay in step only when the
        /// resolution is set here rather than through STResCount's own setter.
        /// </summary>
        public int STRes
        {
            get { return singleturnResolution; }
            set
            {
                singleturnResolution = value;
                // Example: STRes = 12 gives Math.Pow(2, 12) = 4096 positions per turn; the count
                // fits an int only for values up to 30.
                STResCount = (int)Math.Pow(2, value);
            }
        }        
    }
}
