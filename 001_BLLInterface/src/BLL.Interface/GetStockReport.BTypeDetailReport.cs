namespace BLL.Interface
{
    public partial class GetStockReport
    {
        /// <summary>A row of the receivable list (GetReceivableList) or of the payable list (GetPayableListReport).</summary>
        public class BTypeDetailReport
        {
            /// <summary>
            /// Every field is a string, amounts and quantities included, so whoever fills or reads
            /// a row does the formatting and parsing. A field that was never set stays null, which
            /// is not the same as an empty string.
            /// </summary>
            public string BTypeID { get; set; }
            public string FullName { get; set; }
            public string PreTaxTotal { get; set; }
            public string InitBillPrice { get; set; }
            public string SumPayType2 { get; set; }
            public string ReceivableBalance { get; set; }
            public string Balance { get; set; }
            public string Discount { get; set; }
            public string POtherCost { get; set; }
            public string PreBillingOredr { get; set; }
            public string SumTotal { get; set; }
            public string AdvBalance { get; set; }
            public string FreeUnitCost { get; set; }
            /// <summary>
            /// Quantities and balances stay text, so summing rows means parsing each value first. A
            /// blank or non-numeric value fails that parse.
            /// </summary>
            public string BQty { get; set; }
            public string UsedLineOfCredit { get; set; }
            public string PaymentAmount { get; set; }
            public string DayOfMatuity { get; set; }
            public string XingHao { get; set; }
            public string PName { get; set; }
            public string BarCode { get; set; }
            public string TypeName { get; set; }
            public string Unit { get; set; }
            public string LargeSmall { get; set; }
            public string State { get; set; }
            public string BarCode2 { get; set; }
            public string BarCode3 { get; set; }
            public string DefaultSupplier { get; set; }
            public string BatchNo { get; set; }
            public string UnitNumberLarge1 { get; set; }
            public string UnitNumberLarge2 { get; set; }
            public string UnitNumberTransition2 { get; set; }
        }
    }
}
