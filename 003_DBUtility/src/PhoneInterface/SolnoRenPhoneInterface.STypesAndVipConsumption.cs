/*
 * Builds SQL text from fixed Support.StringTable fragments and escaped caller values, runs it
 * against the database named by DBName, and returns one table from the resulting DataSet, chosen
 * by a Support.IntConstants index. GetSTypeList first runs three lookups and reduces each to one
 * of two fixed strings, held in strSN, strAmountPoint and strQtyPoint. Together these flags choose
 * between two final queries, both built around a where clause on parid.
 * GetFZVipCardConsumptionDetail adds optional bill type and bill ID filters to a single query.
 */
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        #region 类型
        /// <summary>
        /// 类型列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="loginid"></param>
        /// <param name="parid">上级ID</param>
        /// <returns></returns>
        public override DataTable GetSTypeList(string DBName, string loginid, string parid)
        {
            string strSN = "";
            string strAmountPoint = "";
            string strQtyPoint = "";

            string sql = Support.StringTable.GetString(1486049);

            // This first lookup takes no caller input; tb_img is reused for all three lookups, so
            // each result replaces the previous one.
            DataTable tb_img = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[Support.IntConstants.GetIndex(216248)];
            if (tb_img != null)
            {
                if (tb_img.Rows.Count != 0)
                {
                    if (tb_img.Rows[Support.IntConstants.GetIndex(216252)][Support.StringTable.GetString(354677)].ToString() == Support.StringTable.GetString(354698))
                    {
                        strSN = Support.StringTable.GetString(12982);
                    }
                    else
                    {
                        strSN = Support.StringTable.GetString(39499);
                    }
                }
            }

            // Only whether this login's query returns any row matters here; a null table and an
            // empty one both give the second value.
            sql = string.Concat(Support.StringTable.GetString(1489981), EscapeSql(loginid), Support.StringTable.GetString(1487519));
            tb_img = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[Support.IntConstants.GetIndex(216256)];
            if (tb_img != null && tb_img.Rows.Count != 0)
            {
                strAmountPoint = Support.StringTable.GetString(12982);
            }
            else
            {
                strAmountPoint = Support.StringTable.GetString(39499);
            }

            sql = string.Concat(Support.StringTable.GetString(1486332), EscapeSql(loginid), Support.StringTable.GetString(16124));
            tb_img = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[Support.IntConstants.GetIndex(216260)];
            if (tb_img != null)
            {
                if (tb_img.Rows.Count != 0)
                {
                    // The cell is compared with the same string that is then assigned, so
                    // strQtyPoint records whether the cell matched it.
                    if (tb_img.Rows[Support.IntConstants.GetIndex(216264)][Support.StringTable.GetString(1486419)].ToString() == Support.StringTable.GetString(12982))
                    {
                        strQtyPoint = Support.StringTable.GetString(12982);
                    }
                    else
                    {
                        strQtyPoint = Support.StringTable.GetString(39499);
                    }
                }
            }

            string strWhere = Support.StringTable.GetString(272482);
            string strWhere2 = "";
            // The where clause is assembled from fragments with parid inserted twice, escaped each
            // time.
            string[] qb = new string[Support.IntConstants.GetIndex(216268)];
            qb[Support.IntConstants.GetIndex(216272)] = strWhere;
            qb[Support.IntConstants.GetIndex(216276)] = Support.StringTable.GetString(1487594);
            qb[Support.IntConstants.GetIndex(216280)] = EscapeSql(parid);
            qb[Support.IntConstants.GetIndex(216284)] = Support.StringTable.GetString(2251283);
            qb[Support.IntConstants.GetIndex(216288)] = EscapeSql(parid);
            qb[Support.IntConstants.GetIndex(216292)] = Support.StringTable.GetString(2251316);
            strWhere = string.Concat(qb);
            // When parid equals this fixed value, the clause built from qb is discarded and the
            // base fragment is used, so no parid filter applies.
            if (parid == Support.StringTable.GetString(1486543))
            {
                strWhere = Support.StringTable.GetString(272482);
            }

            if ((strSN == Support.StringTable.GetString(12982))
                && (strQtyPoint != Support.StringTable.GetString(12982))
                && !(strAmountPoint == Support.StringTable.GetString(12982)))
            {
                // Only this branch embeds the escaped loginid after the where clause.
                string[] cr = new string[Support.IntConstants.GetIndex(216296)];
                cr[Support.IntConstants.GetIndex(216300)] = Support.StringTable.GetString(2251561);
                cr[Support.IntConstants.GetIndex(216304)] = strWhere;
                cr[Support.IntConstants.GetIndex(216308)] = Support.StringTable.GetString(1487320);
                cr[Support.IntConstants.GetIndex(216312)] = EscapeSql(loginid);
                cr[Support.IntConstants.GetIndex(216316)] = Support.StringTable.GetString(1487353);
                strWhere2 = string.Concat(cr);
            }
            else
            {
                strWhere2 = Support.StringConcatenator3.Concat(Support.StringTable.GetString(2251391), strWhere);
            }
            return DbHelperSQL.getDataBase(DBName).Query(strWhere2).Tables[Support.IntConstants.GetIndex(216320)];
        }
        #endregion

        public override System.Data.DataTable GetFZVipCardConsumptionDetail(string DBName, string LoginID, string BillType, string BillID)
        {
            // Each filter is appended only for a non-null, non-empty argument; with both empty,
            // the query keeps only the base fragment.
            string strWhere = Support.StringTable.GetString(272482);
            if (!string.IsNullOrEmpty(BillType))
            {
                strWhere = string.Concat(strWhere, Support.StringTable.GetString(2251825), EscapeSql(BillType), Support.StringTable.GetString(75));
            }
            if (!string.IsNullOrEmpty(BillID))
            {
                strWhere = string.Concat(strWhere, Support.StringTable.GetString(2251858), EscapeSql(BillID), Support.StringTable.GetString(3626));
            }
            // Every element of the new argument array is null, so any placeholder within its
            // length formats as empty text.
            string sql = string.Format(string.Concat(Support.StringTable.GetString(2251891), strWhere, Support.StringTable.GetString(2254185)), new object[Support.IntConstants.GetIndex(216324)]);
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[Support.IntConstants.GetIndex(216328)];
        }
    }
}
