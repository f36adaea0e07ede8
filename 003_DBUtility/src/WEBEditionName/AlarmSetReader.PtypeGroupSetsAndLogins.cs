/*
 * Builds SQL text by hand and runs it through DbHelperSQL against the database named by the DBName
 * argument, for product brand groups, a collection table, user rights and login records.
 * Caller-supplied values are passed through EscapeSql before being spliced into the text, and the
 * SQL fragments themselves come from DataAccessHelpers.ResourceStrings. Write methods return
 * either the affected-row count from ExecuteSql or whether that count exceeds a constant. Read
 * methods return a table, or the row count of a table, from the DataSet that Query returns. No
 * state is kept between calls; each call creates its own DbHelperSQL instances.
 */
namespace DBUtility.WEBEditionName {
    using System;
    using System.Linq;
    using System.Text;
    using System.Data;
    using Model;
    using System.Data.SqlClient;

    public partial class AlarmSetReader : BaseWEBEditionName {
        /// <summary>
        /// 添加商品品牌分类
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName) {
            // Both inputs are escaped once here, and every statement below reuses these escaped
            // locals rather than the raw arguments.
            ptypeid = EscapeSql(ptypeid);
            System.String brandArr = EscapeSql(commodityBtypeid);

            // The separator array is sized and filled from constants, so Split cuts the escaped
            // list on whatever character that entry holds.
            char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(102708)];
            separators[DataAccessHelpers.IntConstants.GetIndex(102712)] = (char)DataAccessHelpers.IntConstants.GetIndex(102716);
            System.String[] arraybrand = brandArr.Split(separators);

            // GroupIDStr starts from a fixed fragment, and the loop appends one piece per element;
            // the finished text becomes the first argument of sqlGroup.
            System.String GroupIDStr = DataAccessHelpers.ResourceStrings.GetString(403581);

            // saveBrand opens with a header that embeds the product id and the local time of the
            // call, then grows in step with GroupIDStr so both statements cover the same elements.
            System.String saveBrand = Support.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(403644), ptypeid, (object)DateTime.Now);

            System.String sqlGroup;
            System.String sqlBrand;
            // The start index and the step both come from constants, so which split elements are
            // visited is decided by those values rather than by every index in turn.
            for (int i = DataAccessHelpers.IntConstants.GetIndex(102720); i < arraybrand.Length; i += DataAccessHelpers.IntConstants.GetIndex(102740)) {
                // Each element is cut at the first occurrence of a marker character; IndexOf
                // returns -1 when the marker is absent, which makes Substring throw
                // ArgumentOutOfRangeException. An empty input gives one empty element and takes
                // the same path.
                System.String brand = arraybrand[i].Substring(DataAccessHelpers.IntConstants.GetIndex(102724), arraybrand[i].IndexOf((char)DataAccessHelpers.IntConstants.GetIndex(102728)));

                // An element equal to this resource value does not add its own text; instead, both
                // builders receive the same fixed fragment formatted with a constant.
                if (string.Equals(brand, DataAccessHelpers.ResourceStrings.GetString(28256))) {
                    GroupIDStr = Support.StringConcatenator3.Concat(GroupIDStr, string.Format(DataAccessHelpers.ResourceStrings.GetString(61341), (object)DataAccessHelpers.IntConstants.GetIndex(102732)));
                    saveBrand = Support.StringConcatenator3.Concat(saveBrand, string.Format(DataAccessHelpers.ResourceStrings.GetString(61341), (object)DataAccessHelpers.IntConstants.GetIndex(102736)));
                } else if (i == 0) {
                    // Only index 0 uses this format, and later elements use the one below it. If
                    // the first element takes the branch above, no element gets the index-0 form.
                    GroupIDStr = Support.StringConcatenator3.Concat(GroupIDStr, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(61372), brand));
                    saveBrand = Support.StringConcatenator3.Concat(saveBrand, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(61372), brand));
                } else {
                    GroupIDStr = Support.StringConcatenator3.Concat(GroupIDStr, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(61451), brand));
                    saveBrand = Support.StringConcatenator3.Concat(saveBrand, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(61451), brand));
                }

            }


            // The product id is appended last, after all element pieces, so the statement ends
            // with it whatever the list held.
            saveBrand = Support.StringConcatenator3.Concat(saveBrand, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(61534), ptypeid));


            // The group statement takes the accumulated GroupIDStr and the product id as its two
            // format arguments.
            sqlGroup = Support.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(665860), GroupIDStr, ptypeid);

            sqlBrand = Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(62066), saveBrand);



            // The group statement runs first, and its affected-row count is discarded. Only the
            // brand statement on the next line decides the result, and it runs on a separate
            // DbHelperSQL instance.
            new DbHelperSQL(DBName).ExecuteSql(sqlGroup);
            // True when the brand statement's affected rows exceed the constant threshold. An
            // exception from either statement propagates to the caller.
            return new DbHelperSQL(DBName).ExecuteSql(sqlBrand) > DataAccessHelpers.IntConstants.GetIndex(102744);
        }

        /// <summary>
        /// 快捷查询时商品
        /// </summary>
        public override System.Data.DataTable GetFastCommodities(String DBName) {
            System.Text.StringBuilder strSql = new StringBuilder();

            // The query text is a fixed resource string with no parameters, so every call with the
            // same DBName runs the same query.
            DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(38561));

            // Returns one table of the DataSet, selected by a constant index. A result with fewer
            // tables makes the indexer throw.
            return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(strSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(102748)];
        }

        /// <summary>
        /// 删除商品品牌分类
        /// </summary>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName) {

            // Five pieces alternate fixed SQL text with the two escaped ids: text, product id,
            // text, type id, text.
            System.String[] arrayStr = new string[DataAccessHelpers.IntConstants.GetIndex(102752)];
            arrayStr[DataAccessHelpers.IntConstants.GetIndex(102756)] = DataAccessHelpers.ResourceStrings.GetString(62262);

            arrayStr[DataAccessHelpers.IntConstants.GetIndex(102760)] = EscapeSql(ptypeId);
            arrayStr[DataAccessHelpers.IntConstants.GetIndex(102764)] = DataAccessHelpers.ResourceStrings.GetString(62381);
            arrayStr[DataAccessHelpers.IntConstants.GetIndex(102768)] = EscapeSql(typeid);
            arrayStr[DataAccessHelpers.IntConstants.GetIndex(102772)] = DataAccessHelpers.ResourceStrings.GetString(75);

            // The joined text is used as a format string. Braces inside either id are therefore
            // read as format items, and the freshly allocated argument array holds only nulls.
            System.String GroupIDStr = string.Format(string.Concat(arrayStr), new object[DataAccessHelpers.IntConstants.GetIndex(102776)]);
            // Reports success only when the delete affects more rows than the constant threshold.
            return new DbHelperSQL(DBName).ExecuteSql(GroupIDStr) > DataAccessHelpers.IntConstants.GetIndex(102780);
        }



        /// <summary>
        /// 批量删除UF_Collection表
        /// </summary>
        public override int DelCollection(string nub, string DBName) {
            System.Text.StringBuilder strsql = new StringBuilder();
            // One statement is formed from the escaped nub and a closing resource fragment; nub is
            // placed as given, so a list of values must already be in the form the statement
            // expects.
            DataAccessHelpers.StringBuilderAppender.Append(strsql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(62410), EscapeSql(nub), DataAccessHelpers.ResourceStrings.GetString(75)));
            // Returns ExecuteSql's affected-row count unchanged, with no threshold applied.
            return new DbHelperSQL(DBName).ExecuteSql(Support.SingletonHolder116.ToText(strsql));
        }


        /// <summary>
        /// 删除用户权限
        /// </summary>
        public override int DeleteUserRights(string LoginID, int Num, string DBName) {
            // Escaped once at the top; every fragment in the batch reuses this value.
            LoginID = EscapeSql(LoginID);
            System.Text.StringBuilder strszBLL = new StringBuilder();
            // The first statement mixes text with the escaped login id and the integer Num, which
            // string.Concat turns into its string form.
            object[] kvp = new object[DataAccessHelpers.IntConstants.GetIndex(102784)];
            kvp[DataAccessHelpers.IntConstants.GetIndex(102788)] = DataAccessHelpers.ResourceStrings.GetString(62507);
            kvp[DataAccessHelpers.IntConstants.GetIndex(102792)] = LoginID;
            kvp[DataAccessHelpers.IntConstants.GetIndex(102796)] = DataAccessHelpers.ResourceStrings.GetString(403790);
            kvp[DataAccessHelpers.IntConstants.GetIndex(102800)] = Num;
            kvp[DataAccessHelpers.IntConstants.GetIndex(102804)] = DataAccessHelpers.ResourceStrings.GetString(5350);
            // All statements are appended to a single builder, so they reach the database as one
            // batch in append order.
            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, string.Concat(kvp));

            // Each of these sixteen fragments has the same shape: a resource template, the login
            // id, and a closing resource piece. The closing piece differs between fragments, so a
            // new fragment needs the right terminator to keep the batch valid.
            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(62596), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(62695), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(62812), LoginID, DataAccessHelpers.ResourceStrings.GetString(75)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(62911), LoginID, DataAccessHelpers.ResourceStrings.GetString(75)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(63028), LoginID, DataAccessHelpers.ResourceStrings.GetString(15975)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(63236), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(63335), LoginID, DataAccessHelpers.ResourceStrings.GetString(15975)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(63565), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(63670), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(63759), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(63848), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(63937), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(64026), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(64115), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(64204), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(64321), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

            // The final statement places the login id in two positions, between three fixed text
            // pieces.
            System.String[] szArray = new string[DataAccessHelpers.IntConstants.GetIndex(102808)];
            szArray[DataAccessHelpers.IntConstants.GetIndex(102812)] = DataAccessHelpers.ResourceStrings.GetString(64420);
            szArray[DataAccessHelpers.IntConstants.GetIndex(102816)] = LoginID;
            szArray[DataAccessHelpers.IntConstants.GetIndex(102820)] = DataAccessHelpers.ResourceStrings.GetString(64519);
            szArray[DataAccessHelpers.IntConstants.GetIndex(102824)] = LoginID;
            szArray[DataAccessHelpers.IntConstants.GetIndex(102828)] = DataAccessHelpers.ResourceStrings.GetString(22679);

            DataAccessHelpers.StringBuilderAppender.Append(strszBLL, string.Concat(szArray));
            // The whole batch runs in one ExecuteSql call, and its returned integer is handed
            // straight back to the caller.
            return new DbHelperSQL(DBName).ExecuteSql(Support.SingletonHolder116.ToText(strszBLL));
        }





        /// <summary>
        /// 查询登录工号是否存在。
        /// </summary>
        public override int RepeatLoginID(string LoginID, string DBName) {

            System.Text.StringBuilder strSql = new StringBuilder();
            // The escaped login id sits between two fixed fragments to form a lookup query.
            DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(64548), EscapeSql(LoginID), DataAccessHelpers.ResourceStrings.GetString(64635)));
            // The row count of the selected table is returned, so 0 means no match, and a result
            // with several rows returns that number rather than 1.
            return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(strSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(102832)].Rows.Count;

        }

        /// <summary>
        /// 在线验证和Lock状态修改
        /// </summary>
        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName) {
            // The escaped login id is shared by whichever of the four statements gets appended.
            LoginID = EscapeSql(LoginID);
            System.Text.StringBuilder strszBLL = new StringBuilder();

            // The two blocks compare OperationType to different resource values. A value that
            // matches neither, or a null or empty one, leaves the builder empty before it is
            // executed.
            if (!string.IsNullOrEmpty(OperationType)) {
                if (string.Equals(OperationType, DataAccessHelpers.ResourceStrings.GetString(64672))) {
                    // Any loginsetOrIsStop other than this resource value, including null, takes
                    // the lock branch, because static string.Equals returns false rather than
                    // throwing on null.
                    if (string.Equals(loginsetOrIsStop, DataAccessHelpers.ResourceStrings.GetString(12982))) {
                        //验证
                        DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(64709), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));
                    } else {
                        //Lock
                        DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(64818), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));
                    }
                }
            }

            // Independent of the first block, so the same builder receives a second statement if
            // both resource values are equal.
            if (!string.IsNullOrEmpty(OperationType)) {
                if (string.Equals(OperationType, DataAccessHelpers.ResourceStrings.GetString(64927))) {
                    if (string.Equals(loginsetOrIsStop, DataAccessHelpers.ResourceStrings.GetString(12982))) {
                        //验证
                        DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(64946), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

                    } else {
                        //Lock
                        DataAccessHelpers.StringBuilderAppender.Append(strszBLL, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(65051), LoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));

                    }
                }
            }

            // Runs whatever the builder holds and returns the helper's integer result unchanged.
            return new DbHelperSQL(DBName).ExecuteSql(Support.SingletonHolder116.ToText(strszBLL));
        }

    }
}
