using System.Data;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>The controllers' JSON of a table: an array of row objects, one property a column.</summary>
    public partial class JsonHelper
    {
        public string Dt2Json(DataTable dt)
        {
            return JsonConvert.SerializeObject(dt);
        }

        public string DataTableToJson(DataTable dt)
        {
            return JsonConvert.SerializeObject(dt);
        }
    }
}
