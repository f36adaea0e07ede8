/*
 * Builds one SQL text from fixed fragments plus the caller's type, store and category filters,
 * runs it against the database chosen by DbName, and returns the result table. User power flags
 * are loaded first and decide the sort column and the visibility clauses. Each comma-free ID list
 * is turned into a chain of clauses in which the first, middle and last items get different
 * fragments. All fragments are appended to one StringBuilder in a fixed order, so the order of the
 * Append calls is part of the query's grammar.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Text;
using Maticsoft.DBUtility;
using Support;
using Support2 = global::Support;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        #region 商品表带批号库存GetStockReport(string DbName,string SortID,string KTypeID_,string PTypeID_,string STypeID_,int j,string UserId,int NotZreo)

        public override DataTable GetStockReport(string DbName, string SortID,
                                                 string KTypeID_,
                                                 string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            // Runs with the unescaped UserId, before the escaping below; the PNum, KNum and other
            // flags it may set by ref drive the branches further down.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSql(UserId);
            PTypeID_ = EscapeSql(PTypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            STypeID_ = EscapeSql(STypeID_);
            DataTable dt = new DataTable();
            StringBuilder sbd = new StringBuilder();

            string SortType = "";
            string str1 = "";
            string str2 = "";

            //模糊查询条件拼接
            if (PTypeID_.Equals("模糊查询"))
            {
                // Overrides the caller's j, which is later written into the SQL three times beside
                // PTypeID_.
                j = 3;
            }
            //根据查询条件 有没有选择分类
            if (UserId.Equals("模糊查询"))
            {
                // The marker user skips the power checks entirely: sort column CTnum, the same
                // str2 as a KNum of "1", and no str1.
                SortType = "CTnum";
                str2 = Text(2395722);
            }
            else
            {
                // With PNum "1" the sort column is CTnum and str1 stays empty; otherwise UserId is
                // embedded in str1.
                if (PNum.Equals("1"))
                {
                    SortType = "CTnum";
                }
                else
                {
                    SortType = Text(2203256);

                    str1 = string.Concat(Text(1335156), UserId, Text(3626));
                }
                // KNum is checked before PNum, so a user with both flags at "1" gets the KNum
                // clause.
                if (KNum.Equals("1"))
                {
                    str2 = Text(2395722);
                }
                else if (PNum.Equals("1"))
                {
                    str2 = string.Concat(Text(2395856), UserId, Text(150322));
                }
                else
                {
                    String[] args1 = { Text(2396110), UserId, Text(1335565), UserId, Text(150322) };
                    str2 = string.Concat(args1);
                }
            }

            string str3 = "";
            // An empty or all-blank STypeID_ uses one fixed clause, and the text itself is not
            // inserted.
            if (STypeID_.Trim() == "")
            {
                str3 = Text(2396454);
            }
            else
            {
                // For "a,b,c" with the separator from IntConstants, k=0 writes the opening
                // fragment for a, k=1 a middle one for b, and k=2 the middle prefix plus a closing
                // suffix for c; one item uses the single-item form.
                string[] sTypeIds = STypeID_.Split(new char[] { (char)Support2.IntConstants.GetIndex(229000) });
                if (sTypeIds.Length == 1)
                {
                    str3 = string.Concat(Text(2215627), STypeID_, Text(472134));
                }
                else
                {
                    for (int k = 0; k < sTypeIds.Length; k++)
                    {
                        if (k == 0)
                        {
                            str3 = string.Concat(str3, Text(2215676), sTypeIds[k], Text(472134));
                        }
                        else if (k == sTypeIds.Length - 1)
                        {
                            str3 = string.Concat(str3, Text(2215727), sTypeIds[k], Text(1228787));
                        }
                        else
                        {
                            str3 = string.Concat(str3, Text(2215727), sTypeIds[k], Text(472134));
                        }
                    }
                }
            }

            string str4 = "";
            // Empty input uses the same template as a single ID, so the blank PTypeID_ is inserted
            // twice.
            if (PTypeID_.Trim() == "")
            {
                str4 = string.Concat(new string[] { Text(2215774), PTypeID_, Text(2207403), PTypeID_, Text(2215819) });
            }
            else
            {
                // Each type ID appears twice in its clause; the last item ends with its own
                // closing fragment.
                string[] pTypeIds = PTypeID_.Split(new char[] { (char)Support2.IntConstants.GetIndex(229052) });
                if (pTypeIds.Length == 1)
                {
                    str4 = string.Concat(new string[] { Text(2215774), PTypeID_, Text(2207403), PTypeID_, Text(2215819) });
                }
                else
                {
                    for (int k = 0; k < pTypeIds.Length; k++)
                    {
                        if (k == 0)
                        {
                            str4 = string.Concat(new string[] { str4, Text(2215868), pTypeIds[k], Text(2207403), pTypeIds[k], Text(2215917) });
                        }
                        else if (k == pTypeIds.Length - 1)
                        {
                            str4 = string.Concat(new string[] { str4, Text(2215970), pTypeIds[k], Text(2207403), pTypeIds[k], Text(2216011) });
                        }
                        else
                        {
                            str4 = string.Concat(new string[] { str4, Text(2215970), pTypeIds[k], Text(2207403), pTypeIds[k], Text(2215917) });
                        }
                    }
                }
            }

            string str5 = "";
            // Unlike the single-item form below, the empty case uses a different prefix while
            // still inserting the blank KTypeID_.
            if (KTypeID_.Trim() == "")
            {
                str5 = string.Concat(Text(2216062), KTypeID_, Text(472134));
            }
            else
            {
                string[] kTypeIds = KTypeID_.Split(new char[] { (char)Support2.IntConstants.GetIndex(229188) });
                if (kTypeIds.Length == 1)
                {
                    str5 = string.Concat(Text(2216103), KTypeID_, Text(472134));
                }
                else
                {
                    for (int k = 0; k < kTypeIds.Length; k++)
                    {
                        if (k == 0)
                        {
                            str5 = string.Concat(str5, Text(2216142), kTypeIds[k], Text(472134));
                        }
                        else if (k == kTypeIds.Length - 1)
                        {
                            str5 = string.Concat(str5, Text(1257314), kTypeIds[k], Text(1228787));
                        }
                        else
                        {
                            str5 = string.Concat(str5, Text(1257314), kTypeIds[k], Text(472134));
                        }
                    }
                }
            }

            string Sql_2 = "";
            // Only the value 1 adds the CTnum filter; any other value returns zero-stock rows too.
            if (NotZreo == 1)
            {
                Sql_2 = "where CTnum>0";
            }

            // Fixed fragments come first; changing their order changes the statement itself.
            sbd.Append(Text(2396521));
            sbd.Append(Text(2216540));
            sbd.Append(Text(2216810));
            sbd.Append(Text(2396813));
            sbd.Append(Text(2396854));
            sbd.Append(Text(2397272));
            sbd.Append(Text(2217717));
            sbd.Append(Text(2217999));
            sbd.Append(Text(2218175));
            sbd.Append(Text(2218469));
            sbd.Append(Text(2218649));
            // SortType is either CTnum or a power-dependent fragment chosen above.
            sbd.Append(string.Concat(Text(1334322), SortType, Text(2219045)));
            sbd.Append(string.Concat(new object[] { Text(1287638), PTypeID_, Text(1287715), j, Text(1287722) }));
            sbd.Append(Text(1287821));
            // The user clause str2 comes before the store clause str5 and the category clause
            // str3.
            sbd.Append(string.Concat(new string[] { Text(2397480), str2, str5, Text(2397820), str3 }));
            // PTypeID_ and j are repeated in pairs here, and str1 closes this segment.
            sbd.Append(string.Concat(new object[] { Text(2219688), PTypeID_, Text(1287715), j, Text(1288319), PTypeID_, Text(1287715), j, Text(2397905), str1 }));
            // Sql_2 follows the type clauses and comes before the final fragment.
            sbd.Append(string.Concat(str4, Sql_2, Text(2397978)));

            // The empty dt is passed in and the helper's returned table replaces it.
            dt = DBHelperSQL.ExecuteDataTable(Public_WebService.c(DbName), sbd.ToString(), dt);

            return dt;
        }
        #endregion

        /// <summary>
        /// Every SQL fragment above comes from this lookup by integer id in the shared string
        /// table.
        /// </summary>
        private static string Text(int id)
        {
            return Support2.StringTable.GetString(id);
        }
    }
}
