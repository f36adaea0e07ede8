using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>The grids' paging fields (records, total, rows; count, isTrue) and the data sent to the client with its named extras.</summary>
    public partial class AjaxTableResult<T>
    {
        public int records { get; set; }
        public int total { get; set; }
        public object rows { get; set; }
        public int count { get; set; }
        public bool isTrue { get; set; }
        public Dictionary<string, object> ClientData { get; } = new Dictionary<string, object>();

        /// <summary>The table as the data, with its row count.</summary>
        public void Create(DataTable dt)
        {
            Data = dt;
            RowCount = dt.Rows.Count;
        }

        public void AddClientData(object data)
        {
            Data = data;
        }

        public void AddClientData(string name, object value)
        {
            ClientData[name] = value;
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
