/*
 * Builds SQL statements by joining text fragments fetched from StringTable by numeric id with
 * caller-supplied filter values, runs each statement against the database that
 * DbHelperSQL.getDataBase returns for DbName, and returns a DataTable or a scalar string. Before a
 * filter value is spliced into a quoted literal, its single quotes are doubled, either by
 * EscapeLiteral or by the same Replace call written inline. The methods share no state between
 * calls. GetStockReport first calls Fuchsia.Load, passing six instance fields by ref, and only
 * then builds its query.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// Both id arguments must be non-null, because ToString().Trim() is called on them. An id
        /// that is empty or only whitespace adds no filter fragment, so when both are blank the
        /// filter suffix is an empty string.
        /// </summary>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            string tmpKTypeidWhere = "";
            StringBuilder strSql = new StringBuilder();
            if (PTypeid.ToString().Trim() != "")
            {
                // The PTypeid fragment goes first and the KTypeid fragment is appended after it.
                // So passing both ids produces the PTypeid condition followed by the KTypeid
                // condition in one string.
                tmpKTypeidWhere += StringTable.GetString(1236678) + EscapeLiteral(PTypeid) + StringTable.GetString(1236713);
            }

            if (KTypeid.ToString().Trim() != "")
            {
                tmpKTypeidWhere += StringTable.GetString(1236726) + EscapeLiteral(KTypeid) + StringTable.GetString(4546);
            }

            strSql.Append(StringTable.GetString(1236761));
            strSql.Append(StringTable.GetString(1237007));
            strSql.Append(StringTable.GetString(1237195));
            strSql.Append(StringTable.GetString(1237325));
            strSql.Append(StringTable.GetString(1237557));
            strSql.Append(StringTable.GetString(1237592));
            strSql.Append(StringTable.GetString(1237679));
            // Convert.ToString turns a null scalar into an empty string. The result is then
            // compared with a fixed string, and any other value causes the extra fragment to be
            // appended.
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(StringTable.GetString(1237843), IntConstants.GetIndex(266212))) != StringTable.GetString(39499))
            {
                strSql.Append(StringTable.GetString(1928714));
            }

            // The collected filter text is joined directly after this fragment. The earlier
            // appends must therefore leave the statement at a point where conditions can follow.
            strSql.Append(StringTable.GetString(1928996) + tmpKTypeidWhere);
            strSql.Append(StringTable.GetString(1238393));
            strSql.Append(StringTable.GetString(1238573));

            // Only the table at the index supplied by IntConstants is returned, even if the query
            // yields more than one table.
            return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[IntConstants.GetIndex(266216)];
        }

        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId ,int NotZreo)
        {
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder strSql = new StringBuilder();
            string Endsql = "";
            // A null SortID leaves Endsql empty, so nothing is added at the end of the statement.
            // A non-null value is trimmed and compared case-sensitively with six keys, and a value
            // matching none of them gets the fallback fragment.
            if (SortID != null)
            {
                if (SortID.ToString().Trim().Equals(StringTable.GetString(12982)))
                {
                    Endsql = StringTable.GetString(1256633);
                }
                else if (SortID.ToString().Trim().Equals(StringTable.GetString(14008)))
                {
                    Endsql = StringTable.GetString(1256718);
                }
                else if (SortID.ToString().Trim().Equals(StringTable.GetString(14197)))
                {
                    Endsql = StringTable.GetString(1256803);
                }
                else if (SortID.ToString().Trim().Equals(StringTable.GetString(889)))
                {
                    Endsql = StringTable.GetString(1256894);
                }
                else if (SortID.ToString().Trim().Equals(StringTable.GetString(1217111)))
                {
                    Endsql = StringTable.GetString(1256983);
                }
                else if (SortID.ToString().Trim().Equals(StringTable.GetString(677)))
                {
                    Endsql = StringTable.GetString(1257074);
                }
                else
                {
                    Endsql = StringTable.GetString(1284428);
                }

            }

            // This check uses the raw PTypeID_ before escaping. When it matches, j is overridden
            // before being spliced into the query.
            if (PTypeID_ == StringTable.GetString(28256))
            {
                j = IntConstants.GetIndex(266220);
            }

            // Escaping doubles quotes, so O'Neil becomes O''Neil and stays inside its SQL literal.
            // It must run after the comparison above, which expects the unescaped text.
            PTypeID_ = EscapeLiteral(PTypeID_);
            KTypeID_ = EscapeLiteral(KTypeID_);

            strSql.Append(StringTable.GetString(2905259));
            strSql.Append(StringTable.GetString(2905525));
            strSql.Append(StringTable.GetString(2905791));
            strSql.Append(StringTable.GetString(2957342));
            strSql.Append(StringTable.GetString(2905957));
            strSql.Append(StringTable.GetString(2906235));
            strSql.Append(StringTable.GetString(2906411));
            strSql.Append(StringTable.GetString(2957628));
            // j is an int and enters the statement as its decimal text. PTypeID_ and j appear
            // together here and in the next two fragments.
            strSql.Append(StringTable.GetString(2957802) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(2596336));
            strSql.Append(StringTable.GetString(2596427));
            strSql.Append(StringTable.GetString(2957927) + KTypeID_ + StringTable.GetString(2958087) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(192957));
            strSql.Append(StringTable.GetString(2958172) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(2958249));

            // Endsql, chosen from SortID, is placed last, so it ends the statement.
            strSql.Append(string.Concat(new string[] {
                StringTable.GetString(2597180),
                PTypeID_,
                StringTable.GetString(1627889),
                PTypeID_,
                StringTable.GetString(2958314),
                Endsql
            }));
            return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[IntConstants.GetIndex(266356)];
        }

        public override DataTable GetStockMXReport(string DbName, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, string LoginID, string PNum, string KNum, int NotZreo, string STypeID_)
        {
            throw Ash.Create();
        }

        public override DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            throw Ash.Create();
        }
        public override string GetTimesDealers(string DbName)
        {
            throw Ash.Create();
        }

        public override string GetTimes(string DbName)
        {
            // A null scalar becomes an empty string. Length 0 then makes the method return the
            // fallback string instead.
            string sTime = Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(StringTable.GetString(1425278), IntConstants.GetIndex(266360)));
            if (sTime.Length == 0) return StringTable.GetString(3519);
            return sTime;
        }

        public override DataTable GetVipCard(string DbName,string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            DataTable dtAll = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strWhere = string.Empty;
            // Each non-blank filter is appended with its quotes doubled, and blank or
            // whitespace-only values add nothing. Null arguments would throw when Trim is called.
            if (VipCardCode.Trim().Length != 0) strWhere += StringTable.GetString(2958365) + VipCardCode.Replace("'", "''") + StringTable.GetString(3626);
            if (VipCardName.Trim().Length != 0) strWhere += StringTable.GetString(2958430) + VipCardName.Replace("'", "''") + StringTable.GetString(3626);
            if (VipCardPhone.Trim().Length != 0) strWhere += StringTable.GetString(2958483) + VipCardPhone.Replace("'", "''") + StringTable.GetString(3626);

            strSql.Append(StringTable.GetString(2958512));

            strSql.Append(StringTable.GetString(1438004));
            strSql.Append(StringTable.GetString(1438314));
            strSql.Append(StringTable.GetString(1438462));
            strSql.Append(StringTable.GetString(1438563));
            // The accumulated where text is passed as the first argument to string.Format. When no
            // filter was given, that argument is an empty string.
            strSql.Append(string.Format(StringTable.GetString(45231), strWhere, StringTable.GetString(195092)));
            strSql.Append(StringTable.GetString(2958974));
            
            // dtAll starts empty, and whatever QueryDataTable returns is passed straight back to
            // the caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dtAll);
        }

        public override DataTable GetVipCardBirthday(string DbName, string STypeID_, string BeginDate, string EndDate)
        {
            throw Ash.Create();
        }

        /// <summary>
        /// A null value passes through as null instead of throwing. Otherwise every ' becomes '',
        /// so a'b becomes a''b.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
