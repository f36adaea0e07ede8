/*
 * Builds and runs a supplier purchase statistics query for the ERPA8 Solrarel interface.
 * getUserPower runs first and loads the caller's permission flags into shared fields. Those flags
 * decide which user, purchaser and employee restrictions are spliced into the query.
 * Comma-separated warehouse and department IDs are expanded into OR chains of terms. All of these
 * pieces, plus the date range, type IDs and level j, are joined around fixed text from
 * StringTable. The resulting SQL is run against the database chosen by DbName and returned as a
 * DataTable.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ERPA8 Solrarel 专用接口访问类
    /// </summary>
    public partial class ERPA8Solrarel : BasePhoneInterface
    {

        /// <summary>
        /// 获取供应商采购统计
        /// </summary>
        public override DataTable GetProcurementSupplierStat(string DbName,string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_,string ETypeID, string BTypeID_, string DTypeID_,  int j,string UserId)
        {
            // This call must come before the branches below, because they compare PNum, BNum and
            // ENum. Those are instance fields passed by ref, so the values it sets stay on the
            // object after the call.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string business = "";
            string dept = "";
            string spec = "";
            string E = "";
            string buying = "";
            string users = "";
            string store = "";
            string busine = "";
            if (KTypeID_.ToString().Trim() == "")
            {
                store = dbhelpfun.StringContactAdd("h.KTypeID_=", KTypeID_, StringTable.GetString(472134));
            }
            else
            {
                string[] store2 = KTypeID_.Split(',');

                // Each comma-separated ID becomes its own parenthesised term. For "1,2,3", k=0
                // gives (h.KTypeID_=1);. k=1 appends or(h.KTypeID_=2 followed by entry 472134, and
                // k=2 appends or(h.KTypeID_=3));. A single ID such as "5" only reaches the k==0
                // branch, because that test is checked before the last-element test.
                for (int k = 0; k < store2.Length; k++)
                {
                    if (k == 0)
                    {
                        store = dbhelpfun.StringContactAdd(store, "(h.KTypeID_=", store2[k], ");");
                    }
                    else if (k == store2.Length - 1)
                    {
                        store = dbhelpfun.StringContactAdd(store, "or(h.KTypeID_=", store2[k], "));");
                    }
                    else
                    {
                        store = dbhelpfun.StringContactAdd(store, "or(h.KTypeID_=", store2[k], StringTable.GetString(472134));

                    }
                }
            }

            if (STypeID_.ToString().Trim() == "")
            {
                dept = dbhelpfun.StringContactAdd("s.STypeID_=", STypeID_, StringTable.GetString(472134));
            }
            else if (!STypeID_.Contains(StringTable.GetString(64)))
            {
                // This branch runs when STypeID_ lacks the text from entry 64. The whole value is
                // then used as one department ID, without splitting.
                dept = dbhelpfun.StringContactAdd("s.STypeID_=", STypeID_, StringTable.GetString(472134));
            }
            else
            {
                string[] dept2 = STypeID_.Split(',');

                // This is the same expansion as the warehouse list, except that the first term
                // ends with entry 472134 instead of a literal.
                for (int j7 = 0; j7 < dept2.Length; j7++)
                {
                    if (j7 == 0)
                    {
                        dept = dbhelpfun.StringContactAdd(dept, "(s.STypeID_=", dept2[j7], StringTable.GetString(472134));
                    }
                    else if (j7 == dept2.Length - 1)
                    {
                        dept = dbhelpfun.StringContactAdd(dept, "or(s.STypeID_=", dept2[j7], "));");
                    }
                    else
                    {
                        dept = dbhelpfun.StringContactAdd(dept, "or(s.STypeID_=", dept2[j7], StringTable.GetString(472134));

                    }
                }
            }
            string userdep = "";
            // An empty BTypeID_ forces the level j to 1, replacing the caller's value. j is
            // written into the query three times.
            if (string.Compare(BTypeID_, "")==0)
            {
                j = 1;
            }
            if (STypeID_ != "")
            {
                spec = dbhelpfun.StringContactAdd("and m.STypeTypeID_=", STypeID_, StringTable.GetString(75));
            }

            // A UserId matching entry 38804 skips every user and purchaser restriction. ENum is
            // not checked on that path, so E and busine stay empty.
            if (UserId == StringTable.GetString(38804))
            {
                users = "";
                buying = "";
            }
            else
            {
                // When BNum equals entry 12982, there is no user restriction. Otherwise the query
                // links users through UserLowerID_, and userdep carries UserId into the final
                // clause.
                if (BNum == StringTable.GetString(12982))
                {
                    users = "";
                }
                else
                {
                    users = "and i.UserLowerID_=m.UserID_";
                    userdep = string.Concat(StringTable.GetString(1335156), UserId, StringTable.GetString(4546));
                }

                // The purchaser filter depends on two flags. A matching PNum clears it. Otherwise
                // a matching BNum gives a form that uses UserId once, and any other case gives a
                // form that uses UserId twice.
                if (PNum == StringTable.GetString(12982))
                {
                    buying = "";
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    buying = string.Concat(StringTable.GetString(1335189), UserId, StringTable.GetString(150322));
                }
                else
                {
                    string[] Args = { StringTable.GetString(1335335), UserId, StringTable.GetString(1335565), UserId, StringTable.GetString(150322) };
                    buying = string.Concat(Args);
                }

                // When ENum does not match, the employee filter limits u.ETypeID_ to the caller's
                // own UserId.
                if (ENum == StringTable.GetString(12982))
                {
                    E = StringTable.GetString(195092);
                }
                else
                {
                    E = "";
                    busine = dbhelpfun.StringContactAdd("and u.ETypeID_='", UserId, "'");
                }
            }

            // The fixed SQL text comes from StringTable. These appends follow the query's own
            // order, so each inserted value lands between specific fragments.
            strSql.Append(StringTable.GetString(1335752));
            strSql.Append(StringTable.GetString(1335898));
            strSql.Append(StringTable.GetString(1336028));
            strSql.Append(StringTable.GetString(1336428));
            strSql.Append(StringTable.GetString(1336848));
            strSql.Append(StringTable.GetString(1337268));
            strSql.Append(StringTable.GetString(1337542));
            strSql.Append(StringTable.GetString(1337718));
            strSql.Append(StringTable.GetString(1337980));
            strSql.Append(string.Concat(new object[] { StringTable.GetString(1334322), users, StringTable.GetString(1338164), BTypeID_, StringTable.GetString(1287715), j, StringTable.GetString(1422486) }));
            strSql.Append(StringTable.GetString(1422577));
            strSql.Append(string.Concat(new string[] { StringTable.GetString(1338650), E, StringTable.GetString(1338691), buying, StringTable.GetString(195092) }));
            strSql.Append(string.Concat(StringTable.GetString(1422873), busine));
            strSql.Append(StringTable.GetString(1338922));
            // BeginDate, EndDate, DTypeID_ and PTypeID_ are inserted as passed in. They are
            // followed by the store and dept clauses built above.
            strSql.Append(string.Concat(new string[] { StringTable.GetString(1339045), BeginDate, StringTable.GetString(1324267), EndDate, StringTable.GetString(1339084), DTypeID_, StringTable.GetString(1339131), PTypeID_, StringTable.GetString(1324400), store, dept }));
            strSql.Append(string.Concat(new object[] { StringTable.GetString(1324411), ETypeID, StringTable.GetString(1339180), BTypeID_, StringTable.GetString(1287715), j, StringTable.GetString(1339291) }));
            strSql.Append(string.Concat(new object[] { StringTable.GetString(1339300), BTypeID_, StringTable.GetString(1287715), j, StringTable.GetString(192957) }));
            strSql.Append(StringTable.GetString(1339393));
            strSql.Append(string.Concat(StringTable.GetString(1328378), users, StringTable.GetString(1339645)));
            strSql.Append(StringTable.GetString(1339674));
            strSql.Append(StringTable.GetString(1339836));
            strSql.Append(StringTable.GetString(1340112));
            strSql.Append(StringTable.GetString(1340244));
            // BeginDate and EndDate appear a second time here, bounding another section of the
            // query.
            strSql.Append(string.Concat(new string[] { StringTable.GetString(1340371), BeginDate, StringTable.GetString(1340456), EndDate, "'" }));
            strSql.Append(StringTable.GetString(1340499));
            strSql.Append(StringTable.GetString(1340552));
            strSql.Append(string.Concat(new string[] { StringTable.GetString(1340677), BTypeID_, StringTable.GetString(1340740), BTypeID_, StringTable.GetString(97044) }));
            strSql.Append(StringTable.GetString(1340773));
            strSql.Append(StringTable.GetString(1340872));
            // userdep is non-empty only when the BNum check did not match. business is always
            // empty at this point.
            strSql.Append(string.Concat(new string[] { StringTable.GetString(1340955), BTypeID_, StringTable.GetString(1340998), BTypeID_, StringTable.GetString(1341033), userdep, business }));

            // The value TableHeadAdd builds from DbName selects where the query runs.
            // FillDataTable loads the result into dt, which is returned.
            return DBA._db.FillDataTable(dbhelpfun.TableHeadAdd(DbName), strSql.ToString(), dt);
        }

    }
}
