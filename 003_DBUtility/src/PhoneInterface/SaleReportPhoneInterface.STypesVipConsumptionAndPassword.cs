/*
 * Builds SQL strings for a phone reporting interface and returns the DataTable that
 * dbh.GetDataTable gives back for them. GetSTypeList first reads three grant settings, then lists
 * stype rows, optionally narrowed to one parent and its children and, for one grant combination,
 * to the ids granted to the login. GetFZVipCardConsumptionDetail lists negative-amount faviptrade
 * rows joined to bill. SysPassWord shifts each character against a fixed a-z key to encode or
 * decode a string. The methods share no state beyond dbh.
 */
using Model;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetSTypeList(string DBName, string loginid, string parid)
        {
            // These three flags stay empty when their grant query returns no rows, and an empty
            // flag counts as not "1" below.
            string FZName = "";
            string NameCol = "";
            string IDCol = "";
            string sqlDataGrant = "select OrgGrant,DataGrant from sysset where setname='stype'";
            DataTable ds = dbh.GetDataTable(DBName, sqlDataGrant);
            if (ds != null && ds.Rows.Count > 0)
            {
                if (Common.CString(ds.Rows[0]["OrgGrant"]).Equals("1"))
                {
                    FZName = "1";
                }
                else
                {
                    FZName = "0";
                }
            }

            sqlDataGrant = "select OrgGrant,DataGrant from sysusergrant where loginid='" + SqlText(loginid) + "' and granttype='stype'";
            ds = dbh.GetDataTable(DBName, sqlDataGrant);
            // Any matching row sets NameCol to "1", whatever its grant values hold.
            if (ds != null && ds.Rows.Count > 0)
            {
                NameCol = "1";
            }
            else
            {
                NameCol = "0";
            }
            sqlDataGrant = "select OrgGrant,DataGrant from sysusergrant where loginid='" + SqlText(loginid) + "' and granttype='reqdividetype'";
            ds = dbh.GetDataTable(DBName, sqlDataGrant);
            if (ds != null && ds.Rows.Count > 0)
            {
                if (Common.CString(ds.Rows[0]["DataGrant"]).Equals("1"))
                {
                    IDCol = "1";
                }
                else
                {
                    IDCol = "0";
                }
            }
            string sqldivide = "";
            string str_sql = "";
            // The leading " and 1=0" empties the base select, so only the UNION ALL parts return
            // rows: the stype whose id is parid, shown with parid 0, plus its non-deleted children
            // whose djfztype equals parid.
            string[] param1 = new string[] {
                                         " and 1=0",
                                         " UNION ALL select stypeid id,0 parid,'' Name0,name Name,1 IsLeaf,0 Num,bmemo bmemo from stype where stypeid='",
                                         SqlText(parid),
                                         "' UNION ALL select stypeid id,djfztype parid,'' Name0,name Name,1 IsLeaf,0 Num,bmemo bmemo from stype WHERE djfztype = '",
                                         SqlText(parid),
                                         "' and COALESCE(stype.deleted,0)=0"
                                           };
            sqldivide = string.Concat(param1);

            // A parid of "0" drops the filter, so every non-deleted stype is listed.
            if (Common.CString(parid).Equals("0"))
            {
                sqldivide = "";
            }
            str_sql = @"select stypeid id,parid,Name0,Name,IsLeaf,Num,bmemo from stype where (deleted =0 or deleted is null)  " + sqldivide;
            // The result is limited to ids granted to the login only when OrgGrant is "1", the
            // reqdividetype DataGrant is "1" and the login has no stype grant row. Every other
            // combination keeps the unrestricted query.
            if (Common.CString(FZName).Equals("1"))
            {
                if (Common.CString(IDCol).Equals("1"))
                {
                    if (!Common.CString(NameCol).Equals("1"))
                    {
                        string[] param2 = new string[] {
                                                     "select * from (select stypeid id,parid,Name0,Name,IsLeaf,Num,bmemo from stype where (deleted =0 or deleted is null) ",
                                                      sqldivide, ") t where t.id in (select stypeid from sysusergrant where loginid='", SqlText(loginid), "')"
                                                       };
                        str_sql = string.Concat(param2);
                    }
                }
            }
            ds = dbh.GetDataTable(DBName, str_sql);
            return ds;
        }

        public override DataTable GetFZVipCardConsumptionDetail(string DBName, string LoginID, string BillType, string BillID)
        {
            string strCond = "";
            // Each filter is added only when its argument is non-empty. BillType and BillID each
            // go in as a single quoted value inside the IN list.
            if (!Common.CString(BillType).Equals(""))
            {
                strCond = strCond + " and bill.billtype in ('" + SqlText(BillType) + "') ";
            }
            if (!Common.CString(BillID).Equals(""))
            {
                strCond = strCond + " and faviptrade.faviptradeid in ('" + SqlText(BillID) + "') ";
            }
            // The where clause keeps only rows with a negative amount, and sheetdat joins billdate
            // and billtim with a space.
            string str_sql = string.Format(@"select 
  (select name from stype where stype.stypeid=faviptrade.stypeid) as stypename,
  faviptrade.number as sheetnumber,faviptrade.prmemo as prmemo,(faviptrade.billdate+' '+faviptrade.billtim) as sheetdat,
  (select fullname from emp where emp.empid=faviptrade.operid) as operationname,faviptrade.stypezk as stypezk,faviptrade.totalprice as totalprice 
   from faviptrade ,bill 
   where bill.billid=faviptrade.faviptradeid and faviptrade.amount<0  " + strCond + " ");
            DataTable ds = dbh.GetDataTable(DBName, str_sql);
            return ds;
        } 
        public static string SysPassWord(string str, int encodeType)
        {
            string a1 = "ab";
            string a2 = "cdefghijklmnopqrstuvwxyz";
            string str3 = a1 + a2;
            // num is 25, so the key index i % 26 cycles through all 26 letters.
            int num = str3.Length - 1;
            string _SysPassWord = "";

            // Input that reads as empty is returned unchanged.
            if (Common.CString(str).Equals("")) return str;
            if (encodeType.Equals(1))
            {
                // Decoding strips the two-character wrapper from each end. Input shorter than four
                // characters makes Substring throw.
                string s = str.Substring(2, str.Length - 4);
                for (int i = 0; i < s.Length; i++)
                {
                    int num3 = s.ElementAt(i);
                    int num4 = str3.ElementAt(i % (num + 1));
                    int num5 = num3 - num4;
                    if (num5 < 0)
                    {
                        // Adding 0x7a (122) back undoes the wrap used when encoding. For example,
                        // '(' (40) minus 'a' (97) gives -57, and -57 + 122 = 65, which is 'A'.
                        _SysPassWord = _SysPassWord + (char)(num5 + 0x7a);
                    }
                    else
                    {
                        _SysPassWord = _SysPassWord + (char)num5;
                    }
                }
            }
            else
            {
                for (int j = 0; j < str.Length; j++)
                {
                    int num6 = str.ElementAt(j);
                    int num7 = str3.ElementAt(j % (num + 1));
                    int num8 = num6 + num7;
                    // Sums above 122 are reduced by 122. For example, 'A' (65) plus 'a' (97) gives
                    // 162, and 162 - 122 = 40, which is '('.
                    if (num8 > 0x7a)
                    {
                        _SysPassWord = _SysPassWord + (char)(num8 - 0x7a);
                    }
                    else
                    {
                        _SysPassWord = _SysPassWord + (char)num8;
                    }
                }
                // With this wrapper, "A" encodes to "ab(ab", which the encodeType 1 branch turns
                // back into "A".
                _SysPassWord = "ab" + _SysPassWord + "ab";
            }
            return _SysPassWord;
        }
    }
}
