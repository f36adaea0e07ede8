using System;
using Newtonsoft.Json;

namespace BLL.Interface
{
    /// <summary>
    /// The binding of a device to the push service (PID, DID, ET, MID), kept by 003's Pigeon in the request's
    /// account-set database (its dbName, as GetCostReport's request of the same piece names it).
    /// </summary>
    public partial class Pigeon
    {
        private readonly DBUtility.PhoneInterface.Pigeon dal = new DBUtility.PhoneInterface.Pigeon();
        private static string DbName(string request) { return JsonConvert.DeserializeObject<EVTAVIA.JsonClass.PigeonRootObject>(request).dbName; }
        public bool isPidExist(string request, DateTime time, Model.Pigeon p) { return dal.Exists(DbName(request), p); }
        public bool ExtendPushCheckTime(string request, DateTime time, Model.Pigeon p) { return dal.Update(DbName(request), p); }
        public bool AddInfoToPush(string request, DateTime time, Model.Pigeon p) { return dal.AddPigeon(DbName(request), p); }
    }
}
