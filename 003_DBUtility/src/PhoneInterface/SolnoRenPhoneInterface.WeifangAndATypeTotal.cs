/*
 * Builds SQL text for two reports and runs each one through SqlBulkCopyByDatatable on the
 * connection that GetDB004ConnectString(DbName) returns. GetWeifang first runs a probe query for
 * the operator's pending violation inquiries. Its result decides which T_OuterMeasurement_vio
 * query is run and returned. GetATypeTotalReport loads the caller's permission numbers and builds
 * filters from the sort id, the user's role and a comma-separated subclass list. It returns one
 * row of counts by classification code. Literal values go through EscapeSql before quoting, and
 * the column filters come from PubConstant.GetQueryContactString.
 */
using DBUtility;
using Maticsoft.DBUtility;
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
	internal partial class SolnoRenPhoneInterface : BasePhoneInterface
	{
		public override DataTable GetWeifang(string ename, string edate, string DbName)
		{
			DataTable dataTable = new DataTable();
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			if (!string.IsNullOrWhiteSpace(ename))
			{
				// The three filters match ename against different columns. A blank ename leaves
				// all three empty.
				text2 = PubConstant.GetQueryContactString("民警姓名", ename, "操作员");
				text4 = PubConstant.GetQueryContactString("任务分配.paicheng", ename, "操作员");
				text3 = PubConstant.GetQueryContactString("民警所负责街道", ename, "操作员");
			}
			string[] ary = new string[]
			{
				"SELECT a.ntask AS 任务号,a.address AS 违查详址,a.begintime AS 实到时间,a.xingming AS 违查员,a.blx AS 车辆所属,a.carnum AS 车牌号,a.cartype AS 大车线索,a.qita AS 摘要,'待上传' AS 状态 FROM dbo.violation_inquiry AS a   INNER JOIN renwu_info ON a.ntask = renwu_info.rwh   INNER JOIN dbo.task_allot ON dbo.task_allot.renwu_id = renwu_info.id WHERE a.bzt2 = 1     AND NOT EXISTS ( SELECT 1     FROM dbo.violation_result WHERE ntask = a.ntask )     AND NOT EXISTS ( SELECT 1     FROM dbo.vilation_done WHERE dbo.vilation_done.ntask = a.ntask )     AND a.begintime > '",
				EscapeSql(edate),
				"' AND ",
				text4,
				" AND a.replyCode is NULL"
			};
			string text5 = string.Concat(ary);
			DataTable dt = new DataTable();
			dt = this.SqlBulkCopyByDatatable(this.GetDB004ConnectString(DbName), text5, dt);
			// Several rows with a non-empty first cell give the union of three sets on edate: the
			// operator's pending rows, the street's uploaded rows and every replied row. A row
			// with an empty first cell gives only the operator's uploaded rows. No rows gives the
			// operator's uploaded or replied rows.
			if (dt.Rows.Count > 0)
			{
				if (dt.Rows[0][0].ToString() != "")
				{
					string[] ary2 = new string[]
					{
						"SELECT * FROM T_OuterMeasurement_vio WHERE ",
						text2,
						" AND 状态 = '待上传' AND 操作时间 = '",
						EscapeSql(edate),
						"' UNION ALL SELECT * FROM T_OuterMeasurement_vio WHERE 操作时间 = '",
						EscapeSql(edate),
						"' AND ",
						text3,
						" AND 状态 = '已上传' UNION ALL SELECT * FROM T_OuterMeasurement_vio WHERE 操作时间 = '",
						EscapeSql(edate),
						"' AND 状态 = '已回复'"
					};
					text = string.Concat(ary2);
				}
				else
				{
					string[] ary3 = new string[]
					{
						"SELECT * FROM T_OuterMeasurement_vio WHERE ",
						text2,
						" AND 操作时间 = '",
						EscapeSql(edate),
						"' AND 状态 = '已上传'"
					};
					text = string.Concat(ary3);
				}
			}
			else
			{
				string[] ary4 = new string[]
				{
					"SELECT * FROM T_OuterMeasurement_vio WHERE ",
					text2,
					" AND 操作时间 = '",
					EscapeSql(edate),
					"' AND (状态 = '已上传' OR 状态 = '已回复')"
				};
				text = string.Concat(ary4);
			}
			return this.SqlBulkCopyByDatatable(this.GetDB004ConnectString(DbName), text, dataTable);
		}

		public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
		{
			// getUserPower fills the permission fields by ref and overwrites the ANum argument, so
			// the check below reads the loaded value, not the caller's.
			getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			string text2 = "";
			if (SortID != null)
			{
				// The comparison is trimmed and case-insensitive. "warningsortid" needs a
				// non-empty ContentCom. "invalidsortid" adds like '%%', which matches every row
				// because ISNULL turns null into ''. Any other value adds no filter.
				if (!(SortID.Trim().ToLower() == "warningsortid"))
				{
					if (SortID.Trim().ToLower() == "invalidsortid")
					{
						text2 = "  AND ISNULL(a.ContentCom, '') like '%%' ";
					}
				}
				else
				{
					text2 = " AND ISNULL(a.ContentCom, '') <> '' ";
				}
			}
			string text3 = "";
			string text5 = "";
			// "admin" gets no restriction. ANum "03" limits rows to approver IDs below 999990000
			// or empty. Any other user is limited to department-recorded operators and to a filter
			// on a.操作员 built from UserID.
			if (UserID != "admin")
			{
				if (!(ANum == "03"))
				{
					text3 = "  and a.操作员  in (select sRECORDID from t_DepartMentRecord) ";
					text5 = PubConstant.GetQueryContactString("a.操作员", UserID, "' AND ");
				}
				else
				{
					text3 = "  and (a.审批人ID < 999990000 or isnull(a.审批人ID,'')='')";
				}
			}
			string text4 = "";
			if (string.IsNullOrWhiteSpace(STypeID_))
			{
				text4 = PubConstant.GetQueryContactString("a.classfication", STypeID_, "%'");
			}
			else
			{
				string item = STypeID_;
				char[] separator = new char[]
				{
					','
				};
				string[] array = item.Split(separator);
				// One value uses the helper. Several values become an OR group, for example
				// "A1,B2" becomes "(b.小类 like 'A1%' or b.小类 like 'B2%') ".
				if (array.Length == 1)
				{
					text4 = PubConstant.GetQueryContactString("b.小类", STypeID_, "%'");
				}
				else
				{
					for (int i = 0; i < array.Length; i++)
					{
						if (i == 0)
						{
							text4 = string.Concat(new string[]
							{
								text4,
								"(b.小类 like '",
								EscapeSql(array[i]),
								"%'"
							});
						}
						else if (i == array.Length - 1)
						{
							text4 = string.Concat(new string[]
							{
								text4,
								" or b.小类 like '",
								EscapeSql(array[i]),
								"%') "
							});
						}
						else
						{
							text4 = string.Concat(new string[]
							{
								text4,
								" or b.小类 like '",
								EscapeSql(array[i]),
								"%'"
							});
						}
					}
				}
			}
			StringBuilder stringBuilder = new StringBuilder();
			// Each underscore matches one character, so '__0101' matches any six-character code
			// ending in 0101. 小型无牌 adds the matches for 0101, 0201 and 0203, while 总分 and 平均分 are
			// the constant 100.
			stringBuilder.Append("select (sum(case when classfication like '__0101' then 1 else 0 end)  + sum(case when classfication like '__0201' then 1 else 0 end) +sum(case when classfication like '__0203' then 1 else 0 end) ) as 小型无牌,");
			stringBuilder.Append("    sum(case when classfication like '__0202' then 1 else 0 end) as 小型套牌,");
			stringBuilder.Append("    100 as 总分,");
			stringBuilder.Append("    100 as 平均分");
			// text4 and text5 follow "where" directly, and text2 is appended after them with a
			// separating space.
			stringBuilder.Append(string.Concat(new string[]
			{
				" from (    select *     from t_record_dsjc a    left join t_record_jdqz_jdcxx b    on a.Id = b.ParentId    where 1 = 1 ",
				text3,
				"    ) a where ",
				text4,
				text5
			}));
			stringBuilder.Append(" " + text2);
			DataTable result = new DataTable();
			return this.SqlBulkCopyByDatatable(this.GetDB004ConnectString(DbName), stringBuilder.ToString(), result);
		}
	}
}
