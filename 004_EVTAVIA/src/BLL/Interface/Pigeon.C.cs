using System;

namespace BLL.Interface
{
    /// <summary>The binding of a device to the push service (PID, DID, ET, MID).</summary>
    public partial class Pigeon
    {
        private static Exception Hidden(string job) { return new Support.HiddenLiteralException("The query of Pigeon." + job + " (the push bindings) is not part of this source."); }
        public bool isPidExist(string request, DateTime time, Model.Pigeon p) { throw Hidden("isPidExist"); }
        public bool ExtendPushCheckTime(string request, DateTime time, Model.Pigeon p) { throw Hidden("ExtendPushCheckTime"); }
        public bool AddInfoToPush(string request, DateTime time, Model.Pigeon p) { throw Hidden("AddInfoToPush"); }
    }
}
