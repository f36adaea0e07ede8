/*
 * Answers two list requests by running SQL against the database that DbHelperSQL picks by name.
 * Each request first runs up to three lookup queries that set the three string flags BG_Sale,
 * BG_Service and BG_Supply, two of them keyed on the login id. It then builds a WHERE fragment
 * from the caller's filters. The flags choose between a general query and one that also binds the
 * login id. SQL text comes from StringTable, array sizes and indices from IntConstants, and caller
 * values go through EscapeSqlValue before being concatenated.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        #region 销售订单汇总情况报表

        /// <summary>
        /// 销售订单商品明细报表
        /// </summary>
        public override DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            throw new Exception("后续完善");
        }
        #endregion

        #region 分支机构仓库报表
        /// <summary>
        /// 分支机构仓库报表
        /// </summary>
        public override DataTable GetFZStockAreaReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, int j, ref DataTable kdt, ref DataTable dts)
        {
            throw new Exception("后续完善");
        }
        #endregion

        #region  分支机构仓库报表明细
        /// <summary>
        /// 分支机构仓库报表明细
        /// </summary>
        public override DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, ref DataTable kdt, ref DataTable dts)
        {
            throw new Exception("后续完善");
        }
        #endregion

        #region 会员卡消费明细【打印】
        /// <summary>
        /// 会员会员消费明细【打印】
        /// </summary>
        public override DataTable GetFZVipCardConsumptionDetail(string DbName, string LoginID, string BillType, string BillID)
        {
            throw new Exception("后续完善");
        }
        #endregion

        #region 商品列表
        /// <summary>
        /// Filters by parent id or by a code, name, standard and type search, and the search
        /// replaces the parent filter rather than adding to it. The query is picked from the three
        /// flags computed first, and the method returns the table at the result index that
        /// IntConstants gives.
        /// </summary>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            // The flags start empty. BG_Sale and BG_Supply stay empty when their lookup returns no
            // rows, while BG_Service is always set to one of two values.
            string BG_Sale = "";
            string BG_Service = "";
            string BG_Supply = "";

            string querySql = StringTable.GetString(1486049);
            // This first lookup takes no caller input. Only the row at the configured index is
            // read, and only when the table is non-null and has rows.
            DataTable YHT = DbHelperSQL.getDataBase(DBName).Query(querySql).Tables[IntConstants.GetIndex(268196)];
            if (YHT != null)
            {
                if (YHT.Rows.Count != 0)
                {
                    // BG_Sale gets the entry-12982 text only when the column equals entry 354698.
                    // Any other value gives entry 39499.
                    if (YHT.Rows[IntConstants.GetIndex(268200)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                    {
                        BG_Sale = StringTable.GetString(12982);
                    }
                    else
                    {
                        BG_Sale = StringTable.GetString(39499);
                    }
                }
            }

            // Only the presence of rows matters here: any row for this login gives entry 12982,
            // and none gives entry 39499.
            querySql = string.Concat(StringTable.GetString(1486164), EscapeSqlValue(loginid), StringTable.GetString(1486255));
            YHT = DbHelperSQL.getDataBase(DBName).Query(querySql).Tables[IntConstants.GetIndex(268204)];
            if (YHT != null && YHT.Rows.Count != 0)
            {
                BG_Service = StringTable.GetString(12982);
            }
            else
            {
                BG_Service = StringTable.GetString(39499);
            }

            // BG_Supply copies the marker only when the column already holds entry 12982. Another
            // value gives entry 39499, and no rows leaves it empty.
            querySql = string.Concat(StringTable.GetString(1486332), EscapeSqlValue(loginid), StringTable.GetString(16124));
            YHT = DbHelperSQL.getDataBase(DBName).Query(querySql).Tables[IntConstants.GetIndex(268208)];
            if (YHT != null)
            {
                if (YHT.Rows.Count != 0)
                {
                    if (YHT.Rows[IntConstants.GetIndex(268212)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                    {
                        BG_Supply = StringTable.GetString(12982);
                    }
                    else
                    {
                        BG_Supply = StringTable.GetString(39499);
                    }
                }
            }

            string sql = "";
            // Where1 stays at this base fragment when neither Parid nor UserCode is given.
            string Where1 = StringTable.GetString(272482);
            if (!string.IsNullOrEmpty(Parid))
            {
                // The escaped Parid is inserted twice between fixed fragments, so both places
                // filter on the same value.
                string[] sortParts = new string[IntConstants.GetIndex(268216)];
                sortParts[IntConstants.GetIndex(268220)] = Where1;
                sortParts[IntConstants.GetIndex(268224)] = StringTable.GetString(1486434);
                sortParts[IntConstants.GetIndex(268228)] = EscapeSqlValue(Parid);
                sortParts[IntConstants.GetIndex(268232)] = StringTable.GetString(1486467);
                sortParts[IntConstants.GetIndex(268236)] = EscapeSqlValue(Parid);
                sortParts[IntConstants.GetIndex(268240)] = StringTable.GetString(1486500);
                Where1 = string.Concat(sortParts);
                // This one Parid value is matched after the filter is built, and it throws the
                // filter away and restores the base fragment.
                if (Parid == StringTable.GetString(1486543))
                {
                    Where1 = StringTable.GetString(272482);
                }
            }
            // Trim runs before the emptiness test, so a code of only spaces counts as empty. A
            // non-empty code resets Where1 first, which drops any Parid filter. UserCode,
            // FullName, Stand and Type are escaped separately, and a null among the last three
            // becomes empty text in string.Concat.
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                Where1 = StringTable.GetString(272482);
                string[] searchParts = new string[IntConstants.GetIndex(268244)];
                searchParts[IntConstants.GetIndex(268248)] = Where1;
                searchParts[IntConstants.GetIndex(268252)] = StringTable.GetString(1486550);
                searchParts[IntConstants.GetIndex(268256)] = EscapeSqlValue(UserCode);
                searchParts[IntConstants.GetIndex(268260)] = StringTable.GetString(1486597);
                searchParts[IntConstants.GetIndex(268264)] = EscapeSqlValue(FullName);
                searchParts[IntConstants.GetIndex(268268)] = StringTable.GetString(1486646);
                searchParts[IntConstants.GetIndex(268272)] = EscapeSqlValue(Stand);
                searchParts[IntConstants.GetIndex(268276)] = StringTable.GetString(1486695);
                searchParts[IntConstants.GetIndex(268280)] = EscapeSqlValue(Type);
                searchParts[IntConstants.GetIndex(268284)] = StringTable.GetString(1228787);
                Where1 = string.Concat(searchParts);
            }

            // Only the case where BG_Sale is the marker, BG_Supply is not, and BG_Service is not
            // leads to the login-bound query. For example, Sale=12982, Service=39499 and
            // Supply=39499 takes the login-bound branch. Every other combination, including any
            // empty flag from a missing lookup row, falls through to the general query.
            if ((BG_Sale == StringTable.GetString(12982)) && (BG_Supply != StringTable.GetString(12982)))
            {
                if (BG_Service == StringTable.GetString(12982))
                {
                    sql = string.Concat(StringTable.GetString(1486736), Where1, StringTable.GetString(5350));
                }
                else
                {
                    // The escaped login id goes between fixed fragments after Where1, so the
                    // search or parent filter still applies.
                    string[] userParts = new string[IntConstants.GetIndex(268288)];
                    userParts[IntConstants.GetIndex(268292)] = StringTable.GetString(1486984);
                    userParts[IntConstants.GetIndex(268296)] = Where1;
                    userParts[IntConstants.GetIndex(268300)] = StringTable.GetString(1487320);
                    userParts[IntConstants.GetIndex(268304)] = EscapeSqlValue(loginid);
                    userParts[IntConstants.GetIndex(268308)] = StringTable.GetString(1487353);
                    sql = string.Concat(userParts);
                }
            }
            else
            {
                sql = string.Concat(StringTable.GetString(1486736), Where1, StringTable.GetString(5350));
            }

            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(268312)];
        }
        #endregion

        #region 库存查询
        /// <summary>
        /// 库存列表
        /// </summary>

        public override DataTable GetStockList(string DBName, string loginid, string parid)
        {
            // Unlike GetPtypeList, the service and supply lookups are nested inside the first
            // lookup's row check. If that query returns no rows, all three flags stay empty.
            string BG_Sale = "";
            string BG_Service = "";
            string BG_Supply = "";

            string querySql = StringTable.GetString(1486049);
            DataTable YHT = DbHelperSQL.getDataBase(DBName).Query(querySql).Tables[IntConstants.GetIndex(268316)];
            if (YHT != null)
            {
                if (YHT.Rows.Count != 0)
                {
                    if (YHT.Rows[IntConstants.GetIndex(268320)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                    {
                        BG_Sale = StringTable.GetString(12982);
                    }
                    else
                    {
                        BG_Sale = StringTable.GetString(39499);
                    }

                    // The service lookup uses different SQL entries from GetPtypeList, but only
                    // the row count is tested.
                    querySql = string.Concat(StringTable.GetString(1487428), EscapeSqlValue(loginid), StringTable.GetString(1487519));
                    YHT = DbHelperSQL.getDataBase(DBName).Query(querySql).Tables[IntConstants.GetIndex(268324)];
                    if (YHT != null && YHT.Rows.Count != 0)
                    {
                        BG_Service = StringTable.GetString(12982);
                    }
                    else
                    {
                        BG_Service = StringTable.GetString(39499);
                    }

                    querySql = string.Concat(StringTable.GetString(1486332), EscapeSqlValue(loginid), StringTable.GetString(16124));
                    YHT = DbHelperSQL.getDataBase(DBName).Query(querySql).Tables[IntConstants.GetIndex(268328)];
                    if (YHT != null)
                    {
                        if (YHT.Rows.Count != 0)
                        {
                            if (YHT.Rows[IntConstants.GetIndex(268332)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                            {
                                BG_Supply = StringTable.GetString(12982);
                            }
                            else
                            {
                                BG_Supply = StringTable.GetString(39499);
                            }
                        }
                    }
                }
            }

            // The parent filter is always built here, with no emptiness check. A null parid
            // escapes to null and string.Concat turns it into empty text inside the fragment.
            string Wheress1 = StringTable.GetString(272482);
            string sql = "";
            string[] sortParts = new string[IntConstants.GetIndex(268336)];
            sortParts[IntConstants.GetIndex(268340)] = Wheress1;
            sortParts[IntConstants.GetIndex(268344)] = StringTable.GetString(1686541);
            sortParts[IntConstants.GetIndex(268348)] = EscapeSqlValue(parid);
            sortParts[IntConstants.GetIndex(268352)] = StringTable.GetString(1486467);
            sortParts[IntConstants.GetIndex(268356)] = EscapeSqlValue(parid);
            sortParts[IntConstants.GetIndex(268360)] = StringTable.GetString(1686576);
            Wheress1 = string.Concat(sortParts);
            // The same special value as in GetPtypeList restores the unfiltered base fragment.
            if (parid == StringTable.GetString(1486543))
            {
                Wheress1 = StringTable.GetString(272482);
            }

            // The login-bound query is used only when BG_Supply is not the marker, BG_Service is
            // not the marker, and either BG_Sale is the marker or BG_Service equals entry 39499.
            // With Sale=39499, Service=39499 and Supply empty, the OR holds through the service
            // test, so the login-bound branch runs. With Service=12982, the general query is
            // always used.
            if (((BG_Sale == StringTable.GetString(12982)) || (BG_Service == StringTable.GetString(39499))) && (BG_Supply != StringTable.GetString(12982)))
            {
                if (BG_Service == StringTable.GetString(12982))
                {
                    // The general stock query is the entry-1686657 text followed by the parent
                    // filter, with no login id.
                    sql = StringConcatenator3.Concat(StringTable.GetString(1686657), Wheress1);
                }
                else
                {
                    string[] userParts = new string[IntConstants.GetIndex(268364)];
                    userParts[IntConstants.GetIndex(268368)] = StringTable.GetString(1686819);
                    userParts[IntConstants.GetIndex(268372)] = Wheress1;
                    userParts[IntConstants.GetIndex(268376)] = StringTable.GetString(1488143);
                    userParts[IntConstants.GetIndex(268380)] = EscapeSqlValue(loginid);
                    userParts[IntConstants.GetIndex(268384)] = StringTable.GetString(1487353);
                    sql = string.Concat(userParts);
                }
            }
            else
            {
                sql = StringConcatenator3.Concat(StringTable.GetString(1686657), Wheress1);
            }

            // The table returned comes from the configured index of the result set, as in
            // GetPtypeList.
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(268388)];
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. Null is passed through as null, which the string.Concat callers
        /// treat as empty text.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
