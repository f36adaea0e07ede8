using System;
using System.Collections.Generic;
using System.Data;

namespace Model.Report
{
    /// <summary>
    /// A flat report row in which every column is a string, including the unit-number fields, so
    /// callers must parse any numeric values themselves.
    /// </summary>
    public class BTypeDetailReport
    {
        public string BarCode { get; set; }
        public string BarCode2 { get; set; }
        public string BarCode3 { get; set; }
        public string BatchNo { get; set; }
        public string DefaultSupplier { get; set; }
        public string LargeSmall { get; set; }
        public string PName { get; set; }
        public string State { get; set; }
        public string TypeName { get; set; }
        public string Unit { get; set; }
        public string UnitNumberLarge1 { get; set; }
        public string UnitNumberLarge2 { get; set; }
        public string UnitNumberTransition2 { get; set; }
        public string XingHao { get; set; }
    }
}
