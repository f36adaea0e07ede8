/*
 * Builds one query string from fixed StringTable fragments and the caller's filters, then runs it
 * against the connection for DbName and returns the resulting DataTable. First getUserPower may
 * rewrite the PNum, BNum and ENum rights values. The text filters are then passed through
 * EscapeSql, SortID selects an ordering fragment, and the user's rights select the filter
 * fragments. Everything is appended in a fixed order before the single execution call.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Support;
namespace DBUtility.PhoneInterface
{
	partial class ReportPhoneInterface : BasePhoneInterface
	{
		/// <summary>
		/// 客供货品销售报表
		/// </summary>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_,
            string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum,int NotZreo)
		{
			#region 处理业务编号的传入情况
			// PNum, BNum and ENum are passed by ref, so every rights check below reads the values
			// getUserPower leaves. KNum, ANum and SNum are class members rather than parameters.
			getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			#endregion
			BeginDate = EscapeSql(BeginDate);
			EndDate = EscapeSql(EndDate);
			PTypeID_ = EscapeSql(PTypeID_);
			KTypeID_ = EscapeSql(KTypeID_);
			DTypeID_ = EscapeSql(DTypeID_);
			ETypeID = EscapeSql(ETypeID);
			BTypeID_ = EscapeSql(BTypeID_);
			DataTable dt2 = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strBNumA = "", strPNumA = "", strOrderType = "";

            // If SortID is null or matches none of the six keys, strOrderType stays empty and
            // nothing is added for ordering at the end of the query.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == StringTable.GetString(12982))
                    strOrderType = StringTable.GetString(1256633);
                else if (SortID.ToString().Trim() == StringTable.GetString(14008))
                    strOrderType = StringTable.GetString(1256718);
                else if (SortID.ToString().Trim() == StringTable.GetString(14197))
                    strOrderType = StringTable.GetString(1256803);
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                    strOrderType = StringTable.GetString(1256894);
                else if (SortID.ToString().Trim() == StringTable.GetString(1217111))
                    strOrderType = StringTable.GetString(1256983);
                else if (SortID.ToString().Trim() == StringTable.GetString(677))
                    strOrderType = StringTable.GetString(1257074);
            }
            #region 过滤业务数据
            // The B fragments stay empty unless the rights check below fills them. Appending an
            // empty one later adds nothing to the query.
            string strENumA = "";
            string strENumB = "";
            string strBNumB = "";
            // This branch never inserts UserId into the query, which is why only the else branch
            // escapes it before concatenating it.
            if (UserId == userP)//pos
            {
                strBNumA = StringTable.GetString(1334975);
                strPNumA = StringTable.GetString(1507146);
            }
            else
            {
                UserId = EscapeSql(UserId);
                if (BNum == StringTable.GetString(12982))
                {
                    strBNumA = StringTable.GetString(1334975);
                }
                else
                {
                    strBNumA = StringTable.GetString(1507177);
                    strBNumB = StringTable.GetString(1332501) + UserId + StringTable.GetString(3626);
                }

                // PNum is checked first. Only when it does not match does BNum decide between the
                // two fragments that embed UserId. The second of these embeds UserId twice.
                if (PNum == StringTable.GetString(12982))
                {
                    strPNumA = StringTable.GetString(1507307);
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    strPNumA = StringTable.GetString(1507336) + UserId + StringTable.GetString(150322);
                }
                else
                {
                    strPNumA = StringTable.GetString(1507482) + UserId + StringTable.GetString(1335565) + UserId + StringTable.GetString(150322);
                }

                // Only the non-matching ENum case adds an extra UserId clause through strENumB.
                if (ENum == StringTable.GetString(12982))
                {
                    strENumA = StringTable.GetString(195092);
                }
                else
                {
                    strENumA = StringTable.GetString(1335602);
                    strENumB = StringTable.GetString(1335717) + UserId + StringTable.GetString(3626);
                }
            }
            #endregion

            // The query is a single string, so these appends must keep their order. Each
            // StringTable piece relies on the text before and after it.
            strSql.Append(StringTable.GetString(1507710));
            strSql.Append(StringTable.GetString(1507856));
            strSql.Append(StringTable.GetString(1507992));
            strSql.Append(StringTable.GetString(1508418));
            strSql.Append(StringTable.GetString(1508866));
            strSql.Append(StringTable.GetString(1509312));
            strSql.Append(StringTable.GetString(1420825));
            // j is an int, so it is inserted as its decimal text without escaping. BTypeID_ and j
            // are placed together in several fragments below as well.
            strSql.Append(StringTable.GetString(1509592) + strBNumA + StringTable.GetString(1509609) + BTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1509706));
            strSql.Append(StringTable.GetString(1509801));
            strSql.Append(StringTable.GetString(1510131) + strENumA + StringTable.GetString(1510166) + strPNumA + StringTable.GetString(1510189) + strENumB);
            strSql.Append(StringTable.GetString(1510465) + BeginDate + StringTable.GetString(1510496) + EndDate + StringTable.GetString(1510527) + PTypeID_ + StringTable.GetString(472134));
            strSql.Append(StringTable.GetString(1319431) + KTypeID_ + StringTable.GetString(1510570) + DTypeID_ + StringTable.GetString(1416379) + ETypeID
                + StringTable.GetString(1510623) + BTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1510730) + BTypeID_
                + StringTable.GetString(1287715) + j + StringTable.GetString(1601900));
            // strBNumB and strOrderType come last, so the rights clause and any ordering close the
            // query.
            strSql.Append(StringTable.GetString(1510823) + BTypeID_ + StringTable.GetString(1340998) + BTypeID_ + StringTable.GetString(1510868) + strBNumB + strOrderType);

            // dt2 is a fresh, empty table handed to SqlHelper, and the method returns whatever
            // ExecuteDataTable produces.
            return SqlHelper.ExecuteDataTable(GetRemoteFactoryConnection(DbName), strSql.ToString(), dt2);
        }
	}          
}    
