/*
 * Builds a stock detail report for the phone interface by running three SQL queries against the
 * database chosen by DbName. Optional filter fragments are first assembled from the login, type,
 * product, color and size arguments. The same fragments are then appended to every query, so all
 * three result tables are filtered alike. The first result goes to dts and the second to kdt, both
 * through ref parameters, and the third is returned.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        #region FZStockAreaDetailReportList
        /// <summary>
        /// Callers read the output in three places: the returned table plus the kdt and dts tables
        /// it overwrites. Any incoming contents of those two ref tables are replaced, not merged.
        /// </summary>
        public override DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, string ColorID,
          string SizeID, int j, ref DataTable kdt, ref DataTable dts)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            // These four fragments stay empty unless a branch below fills them. Because each is
            // concatenated into the SQL text as is, an empty one adds nothing to the query.
            string sKWhere = "";
            string sK = "";
            string sTpey = "";
            string sPTpey = "";
            if (StringTable.GetString(12982) == StringTable.GetString(12982))
            {
                sKWhere = StringTable.GetString(2244853);
            }
            else
            {
                sKWhere = StringTable.GetString(2244968) + LoginID + StringTable.GetString(4546);
            }
            if (PTypeID_ != StringTable.GetString(28256))
            {
                sK = StringTable.GetString(2248300) + PTypeID_ + StringTable.GetString(2248341) + PTypeID_ + StringTable.GetString(2248386);
            }
            // When KNum differs from the compared table string, an extra login clause is added.
            // LoginID is passed through EscapeSqlText before it is inserted.
            if (KNum != StringTable.GetString(12982))
            {
                sKWhere = sKWhere + StringTable.GetString(2411805) + EscapeSqlText(LoginID) + StringTable.GetString(4546);
            }
            if (KTypeID_.ToString().Trim() == "")
            {
                sPTpey = StringTable.GetString(1334897) + KTypeID_ + StringTable.GetString(472134);
            }
            else
            {
                string sKType = KTypeID_;
                // KTypeID_ is split into items on a single separator character taken from
                // IntConstants.
                char[] sTp = { (char)IntConstants.GetIndex(230796) };
                string[] ssTpey = sKType.Split(sTp);
                // Each item gets different surrounding text depending on its position. For three
                // items, item 0 takes the first-item pieces, item 1 the middle pieces, and item 2
                // the closing pieces.
                for (int i = 0; i < ssTpey.Length; i++)
                {
                    if (i == 0)
                        sPTpey = sPTpey + StringTable.GetString(1319527) + ssTpey[i] + StringTable.GetString(102952);
                    else if (i == ssTpey.Length - 1)
                        sPTpey = sPTpey + StringTable.GetString(1319576) + ssTpey[i] + StringTable.GetString(1228787);
                    else
                        sPTpey = sPTpey + StringTable.GetString(1319576) + ssTpey[i] + StringTable.GetString(472134);
                }
                // With a single item only the i == 0 branch runs, so the closing text from the
                // last-item branch is never added. A separate fragment is appended in its place.
                if (ssTpey.Length == 1)
                {
                    sPTpey = sPTpey + StringTable.GetString(2245376);
                }
            }

            // An empty STypeID_, or one without the marker string checked next, yields a single
            // fragment around the whole value. Only a value containing that marker takes the split
            // path.
            if (STypeID_.ToString().Trim() == "")
            {
                sTpey = StringTable.GetString(2245383) + STypeID_ + StringTable.GetString(472134);
            }
            else if (!STypeID_.Contains(StringTable.GetString(64)))
            {
                sTpey = StringTable.GetString(2245383) + STypeID_ + StringTable.GetString(472134);
            }
            else
            {
                // This split follows the same first, middle and last pattern as the KTypeID_ loop,
                // but with its own fragments and separator.
                string sSType = STypeID_;
                char[] sSp = { (char)IntConstants.GetIndex(230824) };
                string[] ssStype = sSType.Split(sSp);
                for (int i = 0; i < ssStype.Length; i++)
                {
                    if (i == 0)
                    {
                        sTpey = sTpey + StringTable.GetString(2245434) + ssStype[i] + StringTable.GetString(472134);
                    }
                    else if (i == ssStype.Length - 1)
                    {
                        sTpey = sTpey + StringTable.GetString(2245485) + ssStype[i] + StringTable.GetString(1228787);
                    }
                    else
                    {
                        sTpey = sTpey + StringTable.GetString(2245485) + ssStype[i] + StringTable.GetString(472134);
                    }
                }
                if (ssStype.Length == 1)
                {
                    sTpey = sTpey + StringTable.GetString(2245376);
                }
            }
            //商品条件
            if (ColorID != "" && ColorID != null)
            {
                sTpey = sTpey + StringTable.GetString(2248427) + EscapeSqlText(ColorID) + StringTable.GetString(3626);
            }
            if (SizeID != "" && SizeID != null)
            {
                sTpey = sTpey + StringTable.GetString(2248460) + EscapeSqlText(SizeID) + StringTable.GetString(3626);
            }

            // This first query uses the login clause, then the product, K-type and S-type
            // fragments, and its result fills dts.
            strSql.Append(StringTable.GetString(2245530));
            strSql.Append(StringTable.GetString(2411953) + sKWhere);
            strSql.Append(StringTable.GetString(2248739));
            strSql.Append(StringTable.GetString(2410575) + sK + sPTpey + sTpey);
            dts = DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[IntConstants.GetIndex(230844)];

            // The builder is replaced with a new one so no text from the previous query carries
            // over.
            strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(2412201));
            strSql.Append(StringTable.GetString(2246479));
            strSql.Append(StringTable.GetString(2249183));
            strSql.Append(StringTable.GetString(2249306) + sKWhere);
            strSql.Append(StringTable.GetString(2249395));
            strSql.Append(StringTable.GetString(2249597) + sK + sPTpey + sTpey);
            strSql.Append(StringTable.GetString(2412433));
            kdt = DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[IntConstants.GetIndex(230848)];

            // This third query reuses the same filter fragments and appends further fixed clauses
            // after them. Its table is the return value.
            strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(2250065));
            strSql.Append(StringTable.GetString(2250229));
            strSql.Append(StringTable.GetString(1291631));
            strSql.Append(StringTable.GetString(2412657));
            strSql.Append(StringTable.GetString(2246479));
            strSql.Append(StringTable.GetString(2250569));
            strSql.Append(StringTable.GetString(2250684) + sKWhere);
            strSql.Append(StringTable.GetString(2249395));
            strSql.Append(StringTable.GetString(2249597) + sK + sPTpey + sTpey);
            strSql.Append(StringTable.GetString(2412807));
            strSql.Append(StringTable.GetString(2412872));
            strSql.Append(StringTable.GetString(2250862));
            strSql.Append(StringTable.GetString(2251014));
            strSql.Append(StringTable.GetString(2251103));
            strSql.Append(StringTable.GetString(2251190));
            dt = DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[IntConstants.GetIndex(230852)];
            return dt;
        }
        #endregion
    }
}
