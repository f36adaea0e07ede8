/*
 * Provides two data queries for the phone interface on LanriRix. GetNoApproved runs two stored
 * procedures against the database named by DbName, giving both the same operator, audit-state and
 * bill-code values. It then copies rows from the second result into the first table. GetPriceTrack
 * assembles a SQL text from StringTable fragments, splices in filters built from the product and
 * partner identifiers with quotes escaped, and runs it as a query. Neither method keeps state
 * between calls, and both resolve the database through DbHelperSQL.getDataBase on every call.
 */
using System;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// 获取没有审核的单.
        /// </summary>
        /// <param name="DbName">数据库名称.</param>
        /// <param name="STypeID_">往来类型.</param>
        /// <param name="OperatorId">操作员.</param>
        /// <param name="StartDate">开始日期.</param>
        /// <param name="EndDate">结束日期.</param>
        /// <param name="BillCode">单据编号.</param>
        /// <param name="BillTypeID">单据类型.</param>
        /// <param name="Comment">备注说明.</param>
        /// <param name="AudState">审核状态.</param>
        /// <returns>返回数据集.</returns>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // string.Concat treats null as empty, so this test passes when BillTypeID and
            // EditionName are both null, empty or whitespace. Only a null BillTypeID is replaced,
            // so a whitespace value stays as it is.
            if (string.Concat(BillTypeID, EditionName).Trim() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
            }

            DataTable dtClass = new DataTable();
            DataTable dt = new DataTable();
            // When AudState equals this table string, it is sent to the procedures as an empty
            // string instead.
            if (AudState == StringTable.GetString(12982))
            {
                AudState = "";
            }
            // The array length and every slot index come from IntConstants lookups. Only
            // OperatorId, AudState and BillCode come from the caller; the other three values are
            // fixed StringTable entries.
            IDataParameter[] PList = new IDataParameter[IntConstants.GetIndex(243252)];
            PList[IntConstants.GetIndex(243256)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(2463411));
            PList[IntConstants.GetIndex(243260)] = ParameterFactory.Create(StringTable.GetString(2463426), StringTable.GetString(39499));
            PList[IntConstants.GetIndex(243264)] = ParameterFactory.Create(StringTable.GetString(1567702), OperatorId);
            PList[IntConstants.GetIndex(243268)] = ParameterFactory.Create(StringTable.GetString(2463443), StringTable.GetString(12982));
            PList[IntConstants.GetIndex(243272)] = ParameterFactory.Create(StringTable.GetString(1243485), AudState);
            PList[IntConstants.GetIndex(243276)] = ParameterFactory.Create(StringTable.GetString(2463458), BillCode);

            // The first procedure's rows fill dtClass, which becomes the table returned at the
            // end.
            dtClass = DbHelperSQL.RunProcite(DbHelperSQL.getDataBase(DbName).connectionString, StringTable.GetString(2463477), PList, dtClass);

            // A new array repeats the same six name/value pairs for the second procedure, so the
            // first call's array is left untouched.
            IDataParameter[] PList0 = new IDataParameter[IntConstants.GetIndex(243280)];
            PList0[IntConstants.GetIndex(243284)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(2463411));
            PList0[IntConstants.GetIndex(243288)] = ParameterFactory.Create(StringTable.GetString(2463426), StringTable.GetString(39499));
            PList0[IntConstants.GetIndex(243292)] = ParameterFactory.Create(StringTable.GetString(1567702), OperatorId);
            PList0[IntConstants.GetIndex(243296)] = ParameterFactory.Create(StringTable.GetString(2463443), StringTable.GetString(12982));
            PList0[IntConstants.GetIndex(243300)] = ParameterFactory.Create(StringTable.GetString(1243485), AudState);
            PList0[IntConstants.GetIndex(243304)] = ParameterFactory.Create(StringTable.GetString(2463458), BillCode);

            // The second procedure receives the same inputs, and its result lands in dt.
            dt = DbHelperSQL.RunProcite(DbHelperSQL.getDataBase(DbName).connectionString, StringTable.GetString(2579584), PList0, dt);

            // 处理数据
            if (dt.Rows.Count > IntConstants.GetIndex(243308))
            {
                // The loop's start and step come from IntConstants. Each visited row is imported
                // into dtClass, and ImportRow matches columns by name, so a column that dtClass
                // lacks is dropped from the copied row.
                int i = IntConstants.GetIndex(243312);
                while (i < dt.Rows.Count)
                {
                    dtClass.ImportRow(dt.Rows[i]);

                    i = i + IntConstants.GetIndex(243316);
                }
            }

            // The first result is returned, with any imported rows from the second result after
            // its own rows.
            return dtClass;
        }

        /// <summary>
        /// 获取价格跟踪.
        /// </summary>
        /// <param name="DbName">数据库名称.</param>
        /// <param name="BTypeID_">往来类型.</param>
        /// <param name="PTypeID_">商品类型.</param>
        /// <param name="UCode">条码.</param>
        /// <param name="UintRate">转换率.</param>
        /// <returns>返回数据集.</returns>
        public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            // The filter text gathered in SumSqlOne is spliced into the middle of the query that
            // sb builds.
            StringBuilder sb = new StringBuilder();
            DataTable dtTrack = new DataTable();

            // 根据商品类别统计
            string SumSqlOne = "";
            // An empty or whitespace PTypeID_ adds no product filter. Trim is called on PTypeID_
            // directly, so the method expects it to be non-null.
            if (SingletonHolder116.ToText(PTypeID_.Trim()) != "")
            {
                // Each single quote is doubled, so the value stays inside a SQL string literal
                // once it is concatenated into the query text.
                string pTypeValue = (PTypeID_ ?? "").Replace("'", "''");
                try
                {
                    string str = PTypeID_;
                    // The split uses a one-character array whose character code comes from
                    // IntConstants.
                    char[] charSplit = new char[IntConstants.GetIndex(243320)];
                    charSplit[IntConstants.GetIndex(243324)] = (char)IntConstants.GetIndex(243328);
                    // The number of parts after splitting decides which fragment pair wraps the
                    // value. Any other count uses the second pair.
                    if ((int)str.Split(charSplit).Length == IntConstants.GetIndex(243332))
                    {
                        SumSqlOne = string.Concat(StringTable.GetString(2579659), pTypeValue, StringTable.GetString(3626));
                    }
                    else
                    {
                        SumSqlOne = string.Concat(StringTable.GetString(2579690), pTypeValue, StringTable.GetString(192957));
                    }
                }
                catch
                {
                    // If splitting or the count check throws, the first fragment pair is used, as
                    // in the matching-count branch.
                    SumSqlOne = string.Concat(StringTable.GetString(2579659), pTypeValue, StringTable.GetString(3626));
                }
            }

            // 根据往来类别统计
            if (SingletonHolder116.ToText(BTypeID_.Trim()) != "")
            {
                // The partner filter is appended after any product filter, with its quotes doubled
                // the same way.
                SumSqlOne = string.Concat(SumSqlOne, StringTable.GetString(103776), (BTypeID_ ?? "").Replace("'", "''"), StringTable.GetString(3626));
            }

            // The fragments are appended in a fixed order, so changing that order changes the SQL
            // text.
            StringBuilder sqlOne = sb.Append(StringTable.GetString(2579723))
                                     .Append(StringTable.GetString(2579863))
                                     .Append(StringTable.GetString(2579986))
                                     .Append(StringTable.GetString(2580113))
                                     .Append(StringTable.GetString(2580214))
                                     .Append(StringTable.GetString(2580337))
                                     .Append(StringTable.GetString(2580467))
                                     .Append(StringTable.GetString(2580568))
                                     .Append(StringTable.GetString(2580653))
                                     .Append(StringTable.GetString(2580720))
                                     .Append(StringTable.GetString(2580775))
                                     .Append(StringTable.GetString(2580808))
                                     .Append(StringConcatenator3.Concat(StringTable.GetString(2580988), SumSqlOne))
                                     .Append(StringTable.GetString(2581023))
                                     .Append(StringTable.GetString(2581100))
                                     .Append(StringTable.GetString(2581274))
                                     .Append(StringTable.GetString(2581377))
                                     .Append(StringTable.GetString(2581551))
                                     .Append(StringTable.GetString(2581654))
                                     .Append(StringTable.GetString(2581828))
                                     .Append(StringTable.GetString(2581931))
                                     .Append(StringTable.GetString(2582105))
                                     .Append(StringTable.GetString(2141416))
                                     .Append(StringTable.GetString(2582208))
                                     .Append(StringTable.GetString(2582305));

            // The builder's text is run through the database resolved from DbName, and the result
            // fills dtTrack.
            dtTrack = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sqlOne), dtTrack);
            return dtTrack;
        }
    }
}
