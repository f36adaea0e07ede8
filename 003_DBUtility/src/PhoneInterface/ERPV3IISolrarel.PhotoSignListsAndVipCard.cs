/*
 * Builds SQL for a phone interface and runs it against a database chosen by name. GetPhotoList and
 * GetListBySignType assemble query text from StringTable fragments and caller values.
 * InsertVipCard fills a name-to-value parameter dictionary and calls a stored procedure. It then
 * falls back to a lookup query when the procedure yields no doc name. Caller literals in the photo
 * query and the fallback card query pass through EscapeSqlLiteral before concatenation.
 * InsertVipCard turns any exception into a fixed StringTable string instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DBUtility;
using Model;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
		#region 照片列表
		/// <summary>
		/// 得到照片列表
		/// </summary>
		/// <param name="DbName">数据库名称</param>
		/// <param name="bdate">开始时间</param>
		/// <param name="edate">结束时间</param>
		/// <param name="imagetype">图片类型</param>
		/// <returns>照片列表</returns>
		public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid,
           string btypeid, string sortid)
		{

            // The table is handed to QueryDataTable with the SQL, and that call's result is what
            // the method returns; every string parameter tested below is trimmed, so a null one
            // throws NullReferenceException.
            DataTable ds = new DataTable();
            string strSql = "";
            string sWhere = "";
            // strSqlWhere gathers the date, type and user clauses, while sWhere holds only the
            // image-type clause, which the final concatenation places ahead of them.
            string strSqlWhere = "";

            //选择日期
            if ((bdate.Trim() != "") || (edate.Trim() != ""))
            {
                // The date clause is built when either bound is non-blank, and both values are
                // inserted even if one is empty, so bdate set with edate blank still writes an
                // empty upper bound.
                string[] par = new string[IntConstants.GetIndex(200268)];
                par[IntConstants.GetIndex(200272)] = StringTable.GetString(1441622);
                par[IntConstants.GetIndex(200276)] = EscapeSqlLiteral(bdate);
                par[IntConstants.GetIndex(200280)] = StringTable.GetString(1441705);
                par[IntConstants.GetIndex(200284)] = EscapeSqlLiteral(edate);
                par[IntConstants.GetIndex(200288)] = StringTable.GetString(3626);
                strSqlWhere = string.Concat(par);
            }
            //选择类型
            if (btypeid.Trim() != "")
            {
                // Type and then user clauses are appended in that order, each value escaped and
                // closed by the same fragment that ends the date clause.
                strSqlWhere = string.Concat(strSqlWhere, StringTable.GetString(1441722), EscapeSqlLiteral(btypeid), StringTable.GetString(3626));
            }

            //选择用户名称
            if (userid.Trim() != "")
            {
                strSqlWhere = string.Concat(strSqlWhere, StringTable.GetString(1441755), EscapeSqlLiteral(userid), StringTable.GetString(3626));
            }

            //选择图片类型
            if (imagetype.Trim() != "")
            {
                // The image-type clause is kept separate so it lands before the other clauses
                // rather than after them.
                sWhere = string.Concat(StringTable.GetString(1441790), EscapeSqlLiteral(imagetype), StringTable.GetString(3626));
            }

            // The final text is prefix, image-type clause, remaining clauses, suffix; with every
            // filter blank only the prefix and suffix remain.
            strSql = string.Concat(StringTable.GetString(1441831), sWhere, strSqlWhere, StringTable.GetString(2015147));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql, ds);
		}
		#endregion

		#region 得到收据和工作签的值
        /// <summary>
        /// 根据标志获取对应的DataSet
        /// </summary>
        /// <param name="SignType">标志</param>
        /// <param name="DbName">数据库名称</param>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
            string sWhere = "";
            // SignType selects one of two fixed condition fragments; any other value leaves sWhere
            // empty, so the query runs with no sign-type condition.
            if (SignType == StringTable.GetString(39499))
            {
                sWhere = StringTable.GetString(1443567);
            }
            else if (SignType == StringTable.GetString(12982))
            {
                sWhere = StringTable.GetString(1443608);
            }

            StringBuilder strSql = new StringBuilder();
            // Append returns the same builder, so step1 through step6 all refer to strSql and the
            // pieces accumulate in the order appended.
            StringBuilder step1 = strSql.Append(StringTable.GetString(1443649));
            StringBuilder step2 = strSql.Append(StringTable.GetString(1444151));
            StringBuilder step3 = strSql.Append(StringConcatenator3.Concat(StringTable.GetString(1444375), sWhere));
            if (strWhere.Trim() != "")
            {
                // The caller's strWhere is added after a connector fragment only when it is not
                // blank, and it goes in as given.
                StringBuilder step4 = strSql.Append(StringConcatenator3.Concat(StringTable.GetString(3600), strWhere));
            }
            StringBuilder step5 = strSql.Append(StringTable.GetString(1444454));
           
            StringBuilder step6 = strSql.Append(StringTable.GetString(1444846));
            // The assembled text is taken from the builder through SingletonHolder116.ToText, run
            // with Query, and the resulting DataSet is returned as is.
            DataSet step7 = DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(strSql));
            return step7;
        }
		#endregion

        #region 会员卡开卡

        /// <summary>
        /// 会员卡开卡
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="back">开卡列表</param>
        /// <returns>开卡结果</returns>
        public override string InsertVipCard(string DbName,InsertVip back)
        {
            try
            {
                Dictionary<string, object> htable = new Dictionary<string, object>();
                DataTable ds = new DataTable();
                // The starting value of Code is always replaced: one index when StartDate equals
                // the matched StringTable string, another in every other case.
                int Code = IntConstants.GetIndex(200292);

                if (back.StartDate == StringTable.GetString(1445094))
                {
                    Code = IntConstants.GetIndex(200296);
                }
                else
                {
                    Code = IntConstants.GetIndex(200300);
                }

                // Each Holder0542.Add call puts one procedure parameter into htable under a
                // StringTable name; values come from back, its helper mappers, or fixed strings,
                // empty strings and IntConstants values.
                Holder0542.Add(htable, StringTable.GetString(1429019), VipModelMapper.Map(back));
                Holder0542.Add(htable, StringTable.GetString(1445097), StringTable.GetString(1445110));
                Holder0542.Add(htable, StringTable.GetString(1445117), StringTable.GetString(3519));
                Holder0542.Add(htable, StringTable.GetString(1445136), back.OtherID);
                Holder0542.Add(htable, StringTable.GetString(1445159), back.CardID);
                Holder0542.Add(htable, StringTable.GetString(1445170), SingletonHolder131.Format(back.CardID));
                Holder0542.Add(htable, StringTable.GetString(1236126), CardTypeExtractor.Extract(back));
                Holder0542.Add(htable, StringTable.GetString(234937), SharedHolder031.GetValue(back));
                Holder0542.Add(htable, StringTable.GetString(1445183), VipPhoneReader.Read(back));
                // int.Parse throws on a blank or non-numeric Amounts, which the outer catch turns
                // into the fallback return value.
                Holder0542.Add(htable, StringTable.GetString(1445198), int.Parse(back.Amounts));
                Holder0542.Add(htable, StringTable.GetString(1445213), Code);
                Holder0542.Add(htable, StringTable.GetString(1445222), back.CardSort);
                Holder0542.Add(htable, StringTable.GetString(1445241), back.Name);
                Holder0542.Add(htable, StringTable.GetString(1445250), back.Mobile);
                Holder0542.Add(htable, StringTable.GetString(1445261), "");
                Holder0542.Add(htable, StringTable.GetString(1445280), "");
                Holder0542.Add(htable, StringTable.GetString(1445293), back.Department);
                Holder0542.Add(htable, StringTable.GetString(1445308), StringTable.GetString(39499));
                Holder0542.Add(htable, StringTable.GetString(29375), back.Tag);
                Holder0542.Add(htable, StringTable.GetString(1445327), StringTable.GetString(39499));
                Holder0542.Add(htable, StringTable.GetString(1445348), StringTable.GetString(39499));
                Holder0542.Add(htable, StringTable.GetString(1445367), StringTable.GetString(12982));
                Holder0542.Add(htable, StringTable.GetString(1445376), StringTable.GetString(39499));
                Holder0542.Add(htable, StringTable.GetString(1445385), "");
                Holder0542.Add(htable, StringTable.GetString(1227504), SentinelHolder055.GetValue(back));
                Holder0542.Add(htable, StringTable.GetString(1445402), IntConstants.GetIndex(200304));
                Holder0542.Add(htable, StringTable.GetString(1445417), StringTable.GetString(39499));
                Holder0542.Add(htable, StringTable.GetString(1445442), StringTable.GetString(39499));
                Holder0542.Add(htable, StringTable.GetString(1445465), IntConstants.GetIndex(200308));
                Holder0542.Add(htable, StringTable.GetString(1445494), IntConstants.GetIndex(200312));
                Holder0542.Add(htable, StringTable.GetString(1445519), StringTable.GetString(39499));

                //插入数据返回doc名

                try
                {
                    // RunProcedure receives ds and htable, and ProcedureExecutor.Execute turns its
                    // result into the table read below; the inner catch only rethrows, so errors
                    // still reach the outer catch.
                    ds = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1445538), ds, htable));
                }
                catch
                {
                    throw;
                }

                string docStr = "";
                // When the procedure returns more rows than the threshold, the doc name is read
                // from a fixed cell of its result.
                if (ds.Rows.Count > IntConstants.GetIndex(200316))
                {
                    docStr = ds.Rows[IntConstants.GetIndex(200320)][IntConstants.GetIndex(200324)].ToString().Trim()
                        ;
                }
                else
                {
                    // Otherwise a lookup query keyed on the escaped OtherID and CardID fetches the
                    // doc name from an indexed table of the returned DataSet, leaving it empty
                    // when no row matches.
                    string[] par = new string[IntConstants.GetIndex(200328)];
                    par[IntConstants.GetIndex(200332)] = StringTable.GetString(1445581);
                    par[IntConstants.GetIndex(200336)] = EscapeSqlLiteral(back.OtherID);
                    par[IntConstants.GetIndex(200340)] = StringTable.GetString(1445694);
                    par[IntConstants.GetIndex(200344)] = EscapeSqlLiteral(back.CardID);
                    par[IntConstants.GetIndex(200348)] = StringTable.GetString(3626);
                    string sql = string.Concat(par);
                    DataTable dt1 = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(200352)];
                    if (dt1.Rows.Count > IntConstants.GetIndex(200356))
                    {
                        docStr = dt1.Rows[IntConstants.GetIndex(200360)][IntConstants.GetIndex(200364)].ToString();
                    }
                    else
                    {
                        docStr = "";
                    }
                }

                // A blank doc name after both attempts yields a distinct StringTable result, so
                // callers can tell a missing document from success.
                if (docStr.Trim() == "")
                {
                    return StringTable.GetString(1445721);
                }

                ds.Dispose();

                return docStr;
            }
            catch
            {
            }
            // Reached only after an exception is caught; it returns the same StringTable string
            // passed under the 1445117 parameter.
            return StringTable.GetString(3519);
        }
        #endregion
    }
}
