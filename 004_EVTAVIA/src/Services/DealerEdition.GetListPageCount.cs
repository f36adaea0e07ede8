using System;
using System.Data.SqlClient;
using EVTAVIA.Controllers;

namespace Services
{
    /// <summary>The dealers' filings (tb_DealerEdition) of the login's account set.</summary>
    public static partial class DealerEdition
    {
        /// <summary>How many filings the dealer has for the edition, in the database of the user's account set.</summary>
        public static int GetListPageCount(string dealerId, string dealerEditionId, BaseController user)
        {
            return Convert.ToInt32(BRAVELIN.OMS.BLL.BLL_YH_YHB.Query(user.ConnectionString,
                "SELECT COUNT(*) FROM tb_DealerEdition WHERE DealerId = @DealerId AND ISOrEditionID = @ISOrEditionID",
                new SqlParameter("@DealerId", dealerId), new SqlParameter("@ISOrEditionID", dealerEditionId)).Rows[0][0]);
        }
    }
}
