/*
 * Builds one fixed bill-list query over Belrator_cy_billindex, joined to company and login tables,
 * and runs it on the database picked by name. Belrator_HttpBillindexx returns only the first
 * result table. Belrator_HttpBillindex_listt runs the same text and returns the whole DataSet. In
 * both, the caller's xiwamaxtime text is pasted unchanged after where 1=1, so it must be empty or
 * a full condition starting with and.
 */
using System.Linq;
using System.Text;
using System.Data;
namespace DBUtility.PhoneInterface 
{
        public class Belrator_HttpBillindexx
        {
                public Belrator_HttpBillindexx() { }

                #region 耗材单据列表（用于REST返回期初状态）
                public DataTable GetWltCYList(string DbName, string xiwamaxtime)
                {

                    StringBuilder strsqlorder = new StringBuilder();
                    strsqlorder.Append(" SELECT ");
                    strsqlorder.Append(" a.BillID, a.BillDate, a.BillTotalMoney, a.BillComment, b.CompanyName,c.Session_ID,c.CreateTimeP ");
                    // BillType is folded to two codes: 1401 gives 1, and any other value, null
                    // included, gives 2.
                    strsqlorder.Append(" ,(case when(a.BillType = 1401) THEN 1 ELSE 2 END) as BillType ");
                    // BillState is the constant 1 for every row.
                    strsqlorder.Append(" ,1 as BillState ");
                    strsqlorder.Append(" FROM Belrator_cy_billindex a ");
                    // Left joins keep bills with no matching company or login, and CompanyName,
                    // Session_ID and CreateTimeP are then null.
                    strsqlorder.Append(" left join Belrator_CompanyTmpTB as b on a.CompanyOID=b.CompanyOID");
                    strsqlorder.Append(" left join Belrator_cy_LoginTmp as c on a.LoginID=c.MUTEL_");
                    // With an empty xiwamaxtime the tail reads where 1=1 order by a.BillID desc,
                    // so all bills come back with the highest BillID first.
                    strsqlorder.Append(" where 1=1 "+  xiwamaxtime  +" order by a.BillID desc ");



                    return DbHelperSQL.getDataBase(DbName).Query(strsqlorder.ToString()).Tables[0];
                }
                #endregion;
        }



    public class Belrator_HttpBillindex_listt
    {
                public Belrator_HttpBillindex_listt() { }

                #region 耗材单据列表（用于REST返回期初状态）
                public DataSet GetWltCYList(string DbName, string xiwamaxtime)
                {

                    StringBuilder strsqlorder = new StringBuilder();
                    strsqlorder.Append(" SELECT ");
                    strsqlorder.Append(" a.BillID, a.BillDate, a.BillTotalMoney, a.BillComment, b.CompanyName,c.Session_ID,c.CreateTimeP ");
                    strsqlorder.Append(" ,(case when(a.BillType = 1401) THEN 1 ELSE 2 END) as BillType ");
                    strsqlorder.Append(" ,1 as BillState ");
                    strsqlorder.Append(" FROM Belrator_cy_billindex a ");
                    strsqlorder.Append(" left join Belrator_CompanyTmpTB as b on a.CompanyOID=b.CompanyOID");
                    strsqlorder.Append(" left join Belrator_cy_LoginTmp as c on a.LoginID=c.MUTEL_");
                    // The query text matches Belrator_HttpBillindexx line for line, so the two
                    // methods differ only in returning the full DataSet instead of its first
                    // table.
                    strsqlorder.Append(" where 1=1 " + xiwamaxtime + " order by a.BillID desc ");

                    return DbHelperSQL.getDataBase(DbName).Query(strsqlorder.ToString());
                }
        #endregion;
    }
}
