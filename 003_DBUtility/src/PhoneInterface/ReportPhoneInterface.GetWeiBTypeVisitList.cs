/*
 * Builds and runs a count of today's customer visits for one login against the database named by
 * DbName, optionally narrowed by an extra filter chosen by ConditionType. A first query reads the
 * AAP101 values this login recorded today. Whether any exist, and whether the first one is empty,
 * picks one of three versions of the main query. Each version gathers customer ids into a BaseData
 * set and marks each one visited or not. It then counts visits per AAP101 class, plus a total row
 * for unvisited customers.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 获取拜访分类列表
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="LoginID">登录ID</param>
        /// <param name="ConditionType">条件类型，AAS112——代表条件，PrID——品项条件，GroupIDD——客户分类条件，GroupIDC——市场类别条件，ClassTypeID——客户类型条件</param>
        /// <param name="Condition">条件值</param>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition)
        {
            // Stays empty when ConditionType matches none of the branches below, so the customer
            // lists are then not narrowed.
            string strAuthControl = "";
            StringBuilder cmdText = new StringBuilder();
            DataTable rvDT = new DataTable();

            // Single quotes are doubled because both values are later spliced directly into SQL
            // string literals; null values are left as they are.
            if (LoginID != null)
            {
                LoginID = LoginID.Replace("'", "''");
            }
            if (Condition != null)
            {
                Condition = Condition.Replace("'", "''");
            }

            if (string.Equals(ConditionType, "AAS112") == true)
            {
                // Builds an EXISTS clause that keeps a row only if one of its columns AAS117,
                // AAS120, AAS123 or AAS127 equals an AAC125 code whose AAC119 equals Condition
                // under AAC118 type D, E, F or G; the clause refers to alias a of the surrounding
                // query.
                string[] strAuthControlTempArray = new string[16];
                strAuthControlTempArray[0] = " AND EXISTS (SELECT * FROM (";
                strAuthControlTempArray[1] = "SELECT AAC125 FROM T_AssistantCode a WHERE AAC118='D' AND AAC119='";
                strAuthControlTempArray[2] = Condition;
                strAuthControlTempArray[3] = "' ";
                strAuthControlTempArray[4] = "UNION ALL ";
                strAuthControlTempArray[5] = "SELECT AAC125 FROM T_AssistantCode a WHERE AAC118='E' AND AAC119='";
                strAuthControlTempArray[6] = Condition;
                strAuthControlTempArray[7] = "' ";
                strAuthControlTempArray[8] = "UNION ALL ";
                strAuthControlTempArray[9] = "SELECT AAC125 FROM T_AssistantCode WHERE AAC118='F' AND AAC119='";
                strAuthControlTempArray[10] = Condition;
                strAuthControlTempArray[11] = "' ";
                strAuthControlTempArray[12] = "UNION ALL ";
                strAuthControlTempArray[13] = "SELECT AAC125 FROM T_AssistantCode WHERE AAC118='G' AND AAC119='";
                strAuthControlTempArray[14] = Condition;
                strAuthControlTempArray[15] = "') B WHERE B.AAC125=a.AAS117 OR B.AAC125=a.AAS120 OR B.AAC125=a.AAS123 OR B.AAC125=a.AAS127) ";
                strAuthControl = string.Concat(strAuthControlTempArray);
            }
            else if (string.Equals(ConditionType, "PrID") == true)
            {
                // Takes a SQL template from PhoneFunction.DicConditionAuthSQL, putting Condition
                // in place of [Condition] and the column PRC101 in place of [DataID]; the other
                // condition types below do the same with their own template keys.
                strAuthControl = PhoneFunction.DicConditionAuthSQL["V002"].Replace("[Condition]", Condition).Replace("[DataID]", @"PRC101");
            }
            else if (string.Equals(ConditionType, "GroupIDD") == true)
            {
                strAuthControl = PhoneFunction.DicConditionAuthSQL["V001"].Replace("[Condition]", Condition).Replace("[DataID]", @"PRC101");
            }
            else if (string.Equals(ConditionType, "GroupIDC") == true)
            {
                strAuthControl = PhoneFunction.DicConditionAuthSQL["V011"].Replace("[Condition]", Condition).Replace("[DataID]", @"PRC101");
            }
            else if (string.Equals(ConditionType, "ClassTypeID") == true)
            {
                strAuthControl = PhoneFunction.DicConditionAuthSQL["V012"].Replace("[Condition]", Condition).Replace("[DataID]", @"PRC101");
            }

            string[] strCheckTempArray = new string[7];
            // Converting AAS103 with style 120 gives a yyyy-mm-dd string, so the >= and <= bounds
            // against the same formatted current date together match only records dated today,
            // whatever their time of day.
            strCheckTempArray[0] = "SELECT AAP101 FROM T_VisitingData WHERE CONVERT(VARCHAR(10),AAS103,120)>='";
            strCheckTempArray[1] = DateTime.Now.ToString("yyyy-MM-dd");
            strCheckTempArray[2] = "' AND CONVERT(VARCHAR(10),AAS103,120)<='";
            strCheckTempArray[3] = DateTime.Now.ToString("yyyy-MM-dd");
            strCheckTempArray[4] = "' AND AAS100='";
            strCheckTempArray[5] = LoginID;
            strCheckTempArray[6] = "' ";
            string strSql = string.Concat(strCheckTempArray);
            // Holds the AAP101 values this login recorded today; its row count and first value
            // decide which main query is built.
            DataTable dtCheck = SqlHelper.ExecuteDataset(PhoneFunction.GetConnStrOfDBName(DbName), strSql).Tables[0];

            if (dtCheck.Rows.Count > 0)
            {
                // ToString on a database NULL also gives an empty string, so a null or empty first
                // AAP101 both lead here; only the first row is inspected.
                if (dtCheck.Rows[0][0].ToString() == "")
                {
                    // BaseData has one row per customer id: IsRealVisit is Y when any joined
                    // AAP101 is non-null, and AAP101 is the largest such value.
                    cmdText.Append("WITH BaseData AS (SELECT x.AAS117,CASE WHEN MAX(x.AAP101) IS NULL THEN 'N' ELSE 'Y' END AS IsRealVisit,MAX(x.AAP101) AS AAP101 FROM (");
                    cmdText.Append("SELECT a.PRC101 AS AAS117,b.AAP101 FROM T_Principalship a ");
                    // The NOT IN sits in the join condition, so customers already given a
                    // non-empty AAP101 today by any login still appear but get no joined visit
                    // data; only assignments whose PRC118 equals this login are taken.
                    cmdText.Append("LEFT JOIN T_VisitingData b ON a.PRC101=b.AAS117 AND b.AAS100='" + LoginID + "' AND CONVERT(VARCHAR(10),b.AAS103,120)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND CONVERT(VARCHAR(10),b.AAS103,120)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' ");
                    cmdText.Append("AND a.PRC101 NOT IN (SELECT AAS117 FROM T_VisitingData WHERE CONVERT(VARCHAR(10),AAS103,120)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND CONVERT(VARCHAR(10),AAS103,120)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND ISNULL(AAP101,'')<>'') ");
                    cmdText.Append("WHERE a.PRC118='" + LoginID + "' AND a.PRC112='1' ");
                    cmdText.Append(" UNION ALL ");
                    cmdText.Append("SELECT a.PRC101 AS AAS117,NULL AS AAP101 ");
                    cmdText.Append("FROM T_Customer a ");
                    cmdText.Append("WHERE a.PRC112='1' ");
                    cmdText.Append("AND a.PRC101 NOT IN (SELECT PRC101 FROM T_Principalship) " + strAuthControl);
                    // Adds today's visit records of any login for customers passing the filter.
                    // Example: if BaseData holds A with class X1 and B, C with none, the result
                    // has X1 counted 1, an OtherClassID class row counted 0 since B and C match no
                    // code, and the 应访总数 row counted 2.
                    cmdText.Append(" UNION ALL SELECT a.PRC101 AS AAS117,c.AAP101 FROM T_Customer a INNER JOIN T_VisitingData c ON a.PRC101=c.AAS117 AND CONVERT(VARCHAR(10),c.AAS103,120)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND CONVERT(VARCHAR(10),c.AAS103,120)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' " + strAuthControl + ") x GROUP BY x.AAS117) SELECT 'AAS112' AS C0,ISNULL(b.AAC125,'OtherClassID') AS C1,'拜访目标' AS C3,SUM(CASE WHEN a.IsRealVisit='Y' THEN 1 ELSE 0 END) AS CountVisit FROM BaseData a LEFT JOIN T_AssistantCode b ON a.AAP101=b.AAC125 GROUP BY b.AAC125 UNION ALL SELECT 'OtherClassID' AS C0,'OtherClassID' AS C1,'应访总数' AS C3,SUM(CASE WHEN IsRealVisit='N' THEN 1 ELSE 0 END) AS CountVisit FROM BaseData ");
                }
                else
                {
                    // Unlike the branch above, all active assignments are taken regardless of
                    // PRC118, and there is no third part adding other logins' visits.
                    cmdText.Append("WITH BaseData AS (SELECT x.AAS117,CASE WHEN MAX(x.AAP101) IS NULL THEN 'N' ELSE 'Y' END AS IsRealVisit,MAX(x.AAP101) AS AAP101 FROM (");
                    cmdText.Append("SELECT a.PRC101 AS AAS117,b.AAP101 FROM T_Principalship a ");
                    cmdText.Append("LEFT JOIN T_VisitingData b ON a.PRC101=b.AAS117 AND b.AAS100='" + LoginID + "' AND CONVERT(VARCHAR(10),b.AAS103,120)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND CONVERT(VARCHAR(10),b.AAS103,120)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' ");
                    cmdText.Append("WHERE a.PRC112='1' ");
                    cmdText.Append(" UNION ALL ");
                    cmdText.Append("SELECT a.PRC101 AS AAS117,NULL AS AAP101 ");
                    cmdText.Append("FROM T_Customer a WHERE a.PRC112='1' ");
                    cmdText.Append("AND a.PRC101 NOT IN (SELECT PRC101 FROM T_Principalship) " + strAuthControl);
                    cmdText.Append(") x GROUP BY x.AAS117) SELECT 'AAS112' AS C0,ISNULL(b.AAC125,'OtherClassID') AS C1,'拜访目标' AS C3,SUM(CASE WHEN a.IsRealVisit='Y' THEN 1 ELSE 0 END) AS CountVisit FROM BaseData a LEFT JOIN T_AssistantCode b ON a.AAP101=b.AAC125 GROUP BY b.AAC125 UNION ALL SELECT 'OtherClassID' AS C0,'OtherClassID' AS C1,'应访总数' AS C3,SUM(CASE WHEN IsRealVisit='N' THEN 1 ELSE 0 END) AS CountVisit FROM BaseData ");
                }
            }
            else
            {
                // With no visits recorded today by this login, the join finds nothing and every
                // BaseData row is N, so only the total row of customers to visit is produced and
                // the per-class part is left out.
                cmdText.Append("WITH BaseData AS (SELECT x.AAS117,CASE WHEN MAX(x.AAP101) IS NULL THEN 'N' ELSE 'Y' END AS IsRealVisit,MAX(x.AAP101) AS AAP101 FROM (");
                cmdText.Append("SELECT a.PRC101 AS AAS117,b.AAP101 FROM T_Principalship a ");
                cmdText.Append("LEFT JOIN T_VisitingData b ON b.AAS117=a.PRC101 AND b.AAS100='" + LoginID + "' AND CONVERT(VARCHAR(10),b.AAS103,120)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND CONVERT(VARCHAR(10),b.AAS103,120)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' ");
                cmdText.Append("WHERE a.PRC112='1' ");
                cmdText.Append(" UNION ALL ");
                cmdText.Append("SELECT a.PRC101 AS AAS117,NULL AS AAP101 ");
                cmdText.Append("FROM T_Customer a WHERE a.PRC112='1' ");
                cmdText.Append("AND a.PRC101 NOT IN (SELECT PRC101 FROM T_Principalship) " + strAuthControl);
                cmdText.Append(") x GROUP BY x.AAS117) SELECT 'OtherClassID' AS C0,'OtherClassID' AS C1,'应访总数' AS C3,SUM(CASE WHEN IsRealVisit='N' THEN 1 ELSE 0 END) AS CountVisit FROM BaseData ");
            }

            // Runs the assembled text on the same database as the check query, passing rvDT along,
            // and returns the resulting table.
            return SqlHelper.GetPhoneDataTable(PhoneFunction.GetConnStrOfDBName(DbName), cmdText.ToString(), rvDT);
        }

    }
}
