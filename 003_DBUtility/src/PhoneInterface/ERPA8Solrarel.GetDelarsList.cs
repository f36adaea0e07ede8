/*
 * Lists active customer records for one price type, filtered by customer type and business type
 * and optionally sorted, and returns them as a DataTable. The method first refreshes the class's
 * shared permission counters through getUserPower, then builds an ORDER BY clause and the two type
 * filters, and finally joins everything into one SQL string. Every caller-supplied value reaches
 * the SQL only through ToSqlLiteral. The query runs against the connection string looked up for
 * DbName.
 */
using System;
using System.Text;
using System.Data;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Top90通用手机接口
    /// </summary>
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        #region 经销商列表
        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="SortID">排序类型</param>
        /// <param name="KTypeID_">客户类别</param>
        /// <param name="PTypeID_">价格类别</param>
        /// <param name="STypeID_">业务类别</param>
        /// <param name="LoginID">登录人ID</param>
        /// <param name="DbName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            DataTable dt = new DataTable();

            // The counters are passed by ref, so this call overwrites instance fields that the
            // rest of the partial class shares.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder sbu = new StringBuilder(); //拼查询基本信息的sql
            string order = ""; //列表的排序方式

            #region 排序方式
            // A null or unmatched SortID leaves order empty, so the database picks the row order.
            // Values are trimmed first, so " 2 " still sorts by Number.
            if (SortID != null)
            {
                if (SortID.Trim().Equals("1"))
                {
                    order = " ORDER BY Name"; //客户全称顺序
                }
                else if (SortID.Trim().Equals("2"))
                {
                    order = " ORDER BY Number"; //客户编号顺序
                }
                else if (SortID.Trim().Equals("3"))
                {
                    order = " ORDER BY ShortNumber"; //客户简称顺序
                }
                else if (SortID.Trim().Equals("4"))
                {
                    order = " ORDER BY HelpCode"; //客户拼音顺序
                }
                else if (SortID.Trim().Equals("5"))
                {
                    order = " ORDER BY Address"; //详细地址顺序
                }
                else if (SortID.Trim().Equals("6"))
                {
                    order = " ORDER BY FMobile"; //联系电话顺序
                }
            }
            #endregion

            #region 客户类别与业务类别
            string KTypeID = "";
            string STypeID = "";
            // KTypeID_ must not be null, since it is trimmed before any check. When it is blank,
            // the filter becomes KTypeID = '' and matches only rows with an empty customer type.
            if (KTypeID_.Trim().Equals(""))
            {
                KTypeID = "MTL_Cust.KTypeID = " + ToSqlLiteral(KTypeID_.Trim()) + "";
                STypeID = " AND MTL_Cust.TypeID = " + ToSqlLiteral(STypeID_ == null ? null : STypeID_.Trim()) + "";
            }
            else
            {
                if (KTypeID_.IndexOf(',') == -1)
                {
                    KTypeID = "MTL_Cust.KTypeID = " + ToSqlLiteral(KTypeID_.Trim()) + "";
                }
                else
                {
                    char[] sp = new char[1];
                    sp[0] = ',';
                    // Each comma-separated part is trimmed and quoted, so "A, B,C" becomes
                    // (MTL_Cust.KTypeID in('A','B','C')).
                    string[] kt = KTypeID_.Split(sp);
                    for (int i = 0; i < kt.Length; i++)
                    {
                        if (i == 0)
                        {
                            KTypeID = KTypeID + "(MTL_Cust.KTypeID in(" + ToSqlLiteral(kt[i].Trim()) + "";
                        }
                        else if (i == kt.Length - 1)
                        {
                            KTypeID = KTypeID + "," + ToSqlLiteral(kt[i].Trim()) + "))";
                        }
                        else
                        {
                            KTypeID = KTypeID + "," + ToSqlLiteral(kt[i].Trim()) + "";
                        }
                    }
                }

                // A null STypeID_ is quoted as '' by ToSqlLiteral, so it filters for an empty
                // business type.
                if (STypeID_ == null || STypeID_.IndexOf(',') == -1)
                {
                    STypeID = " AND MTL_Cust.TypeID = " + ToSqlLiteral(STypeID_ == null ? null : STypeID_.Trim()) + "";
                }
                else
                {
                    char[] sp = new char[1];
                    sp[0] = ',';
                    string[] st = STypeID_.Split(sp);
                    for (int i = 0; i < st.Length; i++)
                    {
                        if (i == 0)
                        {
                            // This fragment starts with " AND " because it is appended straight
                            // after the customer-type fragment, which has no leading AND.
                            STypeID = STypeID + " AND (MTL_Cust.TypeID in(" + ToSqlLiteral(st[i].Trim()) + "";
                        }
                        else if (i == st.Length - 1)
                        {
                            STypeID = STypeID + "," + ToSqlLiteral(st[i].Trim()) + "))";
                        }
                        else
                        {
                            STypeID = STypeID + "," + ToSqlLiteral(st[i].Trim()) + "";
                        }
                    }
                }
            }
            #endregion

            #region 拼查询信息sql
            // DISTINCT folds rows duplicated by the join. _key_ joins ID and Number with a comma,
            // so ID 12 and Number C001 give "12,C001".
            sbu.Append("SELECT distinct CAST(MTL_Cust.ID AS varchar(64))+','+CAST(MTL_Cust.Number AS varchar(64)) AS '_key_', Number,Name,Address, Contact,PTypeID, ");
            sbu.Append("Class1, Class2, Class3, Field01,Field02,Field03,");
            // Parts are not zero-padded, so a birthday of 7 March 2001 comes out as 2001-3-7.
            sbu.Append("CAST(YEAR(Fbirthday) AS VARCHAR(4))+'-'+CAST(MONTH(Fbirthday) AS VARCHAR(2))+'-'+CAST(DAY(Fbirthday) AS VARCHAR(2))AS Fbirthday,");
            sbu.Append("BillNo,Fsex,ShortNumber,HelpCode,FMobile,FDefault,Remark,Duty as Fduty,");
            sbu.Append("MTL_Cust.KTypeID AS KTypeID,NetSite AS FNetSite,MTL_Cust.DepartmentID as Department,CustTypeID,EmpID ");
            // The left join keeps customers that have no t_cust row.
            sbu.Append("FROM MTL_Cust left join t_cust on t_cust.fbranchid = mtl_cust.id ");
            // Deleted and stopped customers are excluded. A NULL IsStop counts as active.
            sbu.Append(" WHERE MTL_Cust.Deleted = 0 AND(MTL_Cust.IsStop =0 OR MTL_Cust.IsStop IS NULL) AND MTL_Cust.PTypeID = " + ToSqlLiteral(PTypeID_) + "");
            // A joined t_cust row must carry the same price type or be absent. KTypeID follows "
            // AND " directly, and STypeID supplies its own leading AND.
            sbu.Append(string.Concat(new string[] { " AND (t_cust.fbranchid IS NULL OR t_cust.PTypeID = ", ToSqlLiteral(PTypeID_), ") AND ", KTypeID, STypeID, "" }));

            //排序
            sbu.Append("" + order);
            #endregion

            return DBUtility.Sql.ExecuteDataTable(DbHelperSQL.GetConnectionString(DbName), sbu.ToString(), dt);
        }

        private static string ToSqlLiteral(string value)
        {
            // Wraps the value in single quotes and doubles any inner quote, so O'Neil becomes
            // 'O''Neil' and null becomes ''.
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
        #endregion
    }
}
