using System;

namespace EVTAVIA
{
    /// <summary>The business database of the request (an account set's), as the service sets it.</summary>
    public partial class OMEntities
    {
        [ThreadStatic]
        private static string current;

        /// <summary>The connection string of this request's business database (one for all instances on the thread).</summary>
        public string connectionString
        {
            get { return current; }
            set { current = value; }
        }
    }
}
