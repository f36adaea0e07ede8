namespace DBUtility.PhoneInterface
{
    // Members that NEWBelrator_VirtualData calls on itself by these names.
    public partial class NEWBelrator_VirtualData
    {
        // The licence's start, end and device type of the virtual name; the queries behind them are not part
        // of this source, so the checks that read them stop here (they stay in force, none is passed).
        public string GetStartTime(string DbName, string virtualname) { throw new Support.HiddenLiteralException("The query behind NEWBelrator_VirtualData.GetStartTime is not part of this source."); }
        public string GetEndTime(string DbName, string virtualname) { throw new Support.HiddenLiteralException("The query behind NEWBelrator_VirtualData.GetEndTime is not part of this source."); }
        public string GetPhoneType(string DbName, string virtualname) { throw new Support.HiddenLiteralException("The query behind NEWBelrator_VirtualData.GetPhoneType is not part of this source."); }
    }
}
