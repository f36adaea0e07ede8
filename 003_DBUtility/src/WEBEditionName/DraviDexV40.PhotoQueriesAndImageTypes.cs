/*
 * Each method builds SQL text from StringTable fragments plus caller values passed through
 * EscapeSql, runs it on the database that DbHelperSQL.getDataBase returns for DBName, and returns
 * a table, a string built from rows, or a bool. The bool results come from a row count or
 * affected-row count compared with an IntConstants value, and each outcome is itself an
 * IntConstants value compared with zero. The methods share no instance state and each resolves its
 * database again. UpdataTypeName calls IsImgType before its update, and GetPhotoQueryList runs a
 * count query and then a separate data query built from the same filter.
 */
using System;
using DBUtility;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region 仓库管理

        /// <summary>
        ///  判断件数是否符合班额
        /// </summary>
        /// <param name="weeks"></param>
        /// <returns></returns>
        public override string ifdatecount(string weeks, string DBName)
        {
            // Stays empty when the query returns no more rows than the IntConstants threshold, so
            // callers get "" in that case.
            string strResult = "";
            // The escaped weeks value sits between two fixed fragments to form the whole query
            // text.
            string strWhere = string.Concat(StringTable.GetString(185018), EscapeSql(weeks), StringTable.GetString(181232));
            System.Data.DataTable dt = DbHelperSQL.getDataBase(DBName).Query(strWhere).Tables[IntConstants.GetIndex(123056)];
            if (dt.Rows.Count > IntConstants.GetIndex(123060))
            {
                int i = IntConstants.GetIndex(123064);
                while (i < dt.Rows.Count)
                {
                    // A separator fragment goes before every value, the first one included. For
                    // rows "A" and "B" with separator s, the string becomes "sAsB".
                    strResult = StringConcatenator3.Concat(strResult, StringConcatenator3.Concat(StringTable.GetString(64), dt.Rows[i][StringTable.GetString(185196)].ToString()));
                    i += IntConstants.GetIndex(123068);
                }
                // Removes a leading run of characters whose length comes from IntConstants. That
                // run is where the loop placed the separator in front of the first value.
                strResult = strResult.Substring(IntConstants.GetIndex(123072));
            }
            return strResult;
        }

        /// <summary>
        /// 判断是否加班
        /// </summary>
        /// <param name="weeks"></param>
        /// <returns></returns>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            // This is the result returned when the query yields no more rows than the threshold.
            bool bReturn = IntConstants.GetIndex(123076) != 0;
            string strWhere = string.Concat(StringTable.GetString(181090), EscapeSql(weeks), StringTable.GetString(185203));
            System.Data.DataTable dt = DbHelperSQL.getDataBase(DBName).Query(strWhere).Tables[IntConstants.GetIndex(123080)];
            if (dt.Rows.Count > IntConstants.GetIndex(123084))
            {
                // Only one cell is checked, at an IntConstants row and column, and it is compared
                // as a string with a fixed fragment. Any other value takes the second branch.
                if (dt.Rows[IntConstants.GetIndex(123088)][IntConstants.GetIndex(123092)].ToString() == StringTable.GetString(39499))
                {
                    bReturn = IntConstants.GetIndex(123096) != 0;
                }
                else
                {
                    bReturn = IntConstants.GetIndex(123100) != 0;
                }
            }

            return bReturn;
        }

        /// <summary>
        /// 获取用户数据
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetUserDataTable(string DBName)
        {
            // Fixed query with no caller input, so only DBName changes the result.
            string strWhere = StringTable.GetString(185236);
            return DbHelperSQL.getDataBase(DBName).Query(strWhere).Tables[IntConstants.GetIndex(123104)];
        }
        #endregion

        /// <summary>
        ///  获取码单数据查询Url
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1,string DBName)
        {
            // Each filter is added only when its argument is non-empty. If every argument is null
            // or empty, the outer template gets an empty filter.
            string strWhere = "";

            if (!string.IsNullOrEmpty(bdate))
            {
                // bdate assigns strWhere rather than appending to it, because it is the first
                // filter in the fixed order.
                strWhere = SharedSlot088.FormatParam(StringTable.GetString(185390), EscapeSql(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(185469), EscapeSql(edate)));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(185550), EscapeSql(btypeid)));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(187894), EscapeSql(etypeid)));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(185634), EscapeSql(imagetype)));
            }

            // The collected filter is formatted into an outer query template as a single
            // parameter.
            string strGetcode = SharedSlot088.FormatParam(StringTable.GetString(187941), strWhere);
            return DbHelperSQL.getDataBase(DBName).Query(strGetcode).Tables[IntConstants.GetIndex(123108)];
        }

        /// <summary>
        /// 获取码单数据
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count,string DBName)
        {
            // This builds the same filter sequence as GetPhotoQueryUrl, but etypeid uses its own
            // fragment here.
            string strWhere = "";

            if (!string.IsNullOrEmpty(bdate))
            {
                strWhere = SharedSlot088.FormatParam(StringTable.GetString(185390), EscapeSql(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(185469), EscapeSql(edate)));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(185550), EscapeSql(btypeid)));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(185593), EscapeSql(etypeid)));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                strWhere = StringConcatenator3.Concat(strWhere, SharedSlot088.FormatParam(StringTable.GetString(185634), EscapeSql(imagetype)));
            }
            string colu = string.Empty;
            // chk1 chooses between two column fragments. colu is then used in both the data query
            // and the count query, so the two stay consistent.
            if (chk1 == StringTable.GetString(104094))
            {
                colu = StringTable.GetString(185685);
            }
            else
            {
                colu = StringTable.GetString(185716);
            }
            // The data query is put together from alternating fixed fragments and values: colu,
            // the filter, colu again, and two row bounds.
            object[] columnParts = new object[IntConstants.GetIndex(123112)];
            columnParts[IntConstants.GetIndex(123116)] = StringTable.GetString(185749);
            columnParts[IntConstants.GetIndex(123120)] = colu;
            columnParts[IntConstants.GetIndex(123124)] = StringTable.GetString(186507);
            columnParts[IntConstants.GetIndex(123128)] = strWhere;
            columnParts[IntConstants.GetIndex(123132)] = StringTable.GetString(607103);
            columnParts[IntConstants.GetIndex(123136)] = colu;
            columnParts[IntConstants.GetIndex(123140)] = StringTable.GetString(187146);
            // page is used as an offset rather than multiplied by pagesize. With page 20 and
            // pagesize 10, the upper bound is 30, and the lower bound is 20 plus an IntConstants
            // value.
            columnParts[IntConstants.GetIndex(123144)] = page + IntConstants.GetIndex(123148);
            columnParts[IntConstants.GetIndex(123152)] = StringTable.GetString(98173);
            columnParts[IntConstants.GetIndex(123156)] = page + pagesize;
            string column = string.Concat(columnParts);
            // The count query reuses colu and strWhere, so it covers the same filtered set as the
            // data query without the bounds.
            string[] countParts = new string[IntConstants.GetIndex(123160)];
            countParts[IntConstants.GetIndex(123164)] = StringTable.GetString(187203);
            countParts[IntConstants.GetIndex(123168)] = colu;
            countParts[IntConstants.GetIndex(123172)] = StringTable.GetString(186507);
            countParts[IntConstants.GetIndex(123176)] = strWhere;
            countParts[IntConstants.GetIndex(123180)] = StringTable.GetString(607152);
            countParts[IntConstants.GetIndex(123184)] = colu;
            string strGetcode = string.Concat(countParts);
            System.Data.DataTable dt = DbHelperSQL.getDataBase(DBName).Query(strGetcode).Tables[IntConstants.GetIndex(123188)];
            // count is the number of rows the count query returns, not a value read from a cell.
            count = dt.Rows.Count;
            // The data query is a second, separate execution that resolves the database from
            // DBName again.
            return DbHelperSQL.getDataBase(DBName).Query(column).Tables[IntConstants.GetIndex(123192)];
        }

        #region 图片类型管理

        /// <summary>
        /// 获取图片类型数据
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable ImageType(string DBName)
        {
            // The object array holds only nulls. string.Format renders a null argument as an empty
            // string, so every placeholder in the template expands to nothing.
            string strSQL = string.Format(StringTable.GetString(188579), new object[IntConstants.GetIndex(123196)]);
            return DbHelperSQL.getDataBase(DBName).Query(strSQL).Tables[IntConstants.GetIndex(123200)];
        }
        /// <summary>
        /// 图片类型停用
        /// </summary>
        /// <returns></returns>
        public override bool UpdateImgType(string isstop, string typeusercode,string DBName)
        {
            // Both values are escaped and filled into a command template for FormatCommand.
            string strWhere = InstanceHolder012.FormatCommand(StringTable.GetString(188827), EscapeSql(isstop), EscapeSql(typeusercode)
            );
            // The outcome depends only on whether the affected-row count is greater than the
            // IntConstants threshold.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(strWhere) > IntConstants.GetIndex(123204))
            {
                return IntConstants.GetIndex(123212) != 0;
            }
            else
            {
                return IntConstants.GetIndex(123208) != 0;
            }
        }

        /// <summary>
        /// 添加图片类型
        /// </summary>
        /// <returns></returns>
        public override bool AddImgType(string typename,string DBName)
        {
            string strImg = StringTable.GetString(188963);
            // Reads one value from the database and turns it into a string so the numeric part can
            // be pulled out.
            string imgtype = DbHelperSQL.getDataBase(DBName).GetSingle(strImg).ToString();
            string SQL = string.Empty;
            // Takes the text from an IntConstants start position, parses it as int, and adds a
            // constant to get the new code. int.Parse throws if that text is not a plain integer.
            int i = int.Parse(imgtype.Substring(IntConstants.GetIndex(123216))) + IntConstants.GetIndex(123220);
            // The new number is formatted into a fragment. This fragment goes into the insert
            // command without EscapeSql, while typename is escaped.
            SQL = string.Format(StringTable.GetString(189105), (object)i);
            string strWhere = InstanceHolder012.FormatCommand(StringTable.GetString(189114), SQL, EscapeSql(typename));
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(strWhere) > IntConstants.GetIndex(123228))
            {
                return IntConstants.GetIndex(123236) != 0;
            }
            else
            {
                return IntConstants.GetIndex(123232) != 0;
            }
        }

        /// <summary>
        /// 判断是否存在图片类型
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool IsImgType(string typename, string DBName)
        {
            string strWhere = SharedSlot088.FormatParam(StringTable.GetString(189254), EscapeSql(typename));
            // The cell at an IntConstants row and column is cast straight to int. That cast throws
            // InvalidCastException when the stored value is not a boxed int.
            if (((int)DbHelperSQL.getDataBase(DBName).Query(strWhere).Tables[IntConstants.GetIndex(123240)].Rows[IntConstants.GetIndex(123244)][IntConstants.GetIndex(123248)]) > IntConstants.GetIndex(123252))
            {
                return IntConstants.GetIndex(123260) != 0;
            }
            else
            {
                return IntConstants.GetIndex(123256) != 0;
            }
        }

        /// <summary>
        /// 更新图片类型名称
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // A name that already exists stops the method before any update runs and returns a
            // constant result. The existence check and the update are two separate commands.
            if (IsImgType(typename, DBName))
            {
                return IntConstants.GetIndex(123264) != 0;
            }
            // typename and num are escaped and filled into the update template in that order.
            string strWhere = InstanceHolder012.FormatCommand(StringTable.GetString(189426), EscapeSql(typename), EscapeSql(num)
            );
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(strWhere) > IntConstants.GetIndex(123268))
            {
                return IntConstants.GetIndex(123276) != 0;
            }
            else
            {
                return IntConstants.GetIndex(123272) != 0;
            }
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // Rows are matched on both the bill id and the type id. The result reflects whether
            // enough rows were affected.
            string strWhere = InstanceHolder012.FormatCommand(StringTable.GetString(189547), EscapeSql(BillId), EscapeSql(typeid));
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(strWhere) > IntConstants.GetIndex(123280))
            {
                return IntConstants.GetIndex(123288) != 0;
            }
            else
            {
                return IntConstants.GetIndex(123284) != 0;
            }
        }
        #endregion

        /// <summary>
        /// 根据图片类型查询相应图片
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typename"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            // Looks up photos by bill id and type name and returns the result table directly. The
            // table can be empty when nothing matches.
            string strWhere = InstanceHolder012.FormatCommand(StringTable.GetString(189768), EscapeSql(BillId), EscapeSql(typename));
            System.Data.DataTable dt = DbHelperSQL.getDataBase(DBName).Query(strWhere).Tables[IntConstants.GetIndex(123292)];
            return dt;
        }

        #region 微联通注册

        /// <summary>
        /// 获取微联通注册信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTUserRegisterInfo(string DbName)
        {
            // Fixed query with no caller input; DbName only picks the database.
            string strWhere = StringTable.GetString(190808);
            return DbHelperSQL.getDataBase(DbName).Query(strWhere).Tables[IntConstants.GetIndex(123296)];
        }

        #endregion
    }
}
