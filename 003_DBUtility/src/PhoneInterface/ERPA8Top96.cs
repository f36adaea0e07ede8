/*
 * Builds a SQL query from fixed text fragments and the three ID arguments, runs it against the
 * database named by DbName, and returns the rows as a DataTable. PTypeID and BTypeID are turned
 * into two separate filter conditions, one for each of two sections of the query. STYPEID is
 * inserted into the first section as given.
 */
using System;
using System.Data;
using System.Text;
using Support;
namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top96 : ERPA8Top95 
    {

        #region 报价追踪接口
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            StringBuilder StrSql = new StringBuilder();
            DataTable _dt = new DataTable();

            // The condition stays empty when PTypeID is blank, so the first section gets no
            // PTypeID clause.
            string _PTypeCondition = "";
            if (PTypeID.Trim() != "")
            {
                try
                {
                    string val = PTypeID;
                    // The array holds a single separator character; the number of parts PTypeID
                    // splits into decides which of two fragment pairs wraps the value.
                    char[] check = new char[IntConstants.GetIndex(151288)];
                    check[IntConstants.GetIndex(151292)] = (char)IntConstants.GetIndex(151296);
                    if (val.Split(check).Length == IntConstants.GetIndex(151300))
                    {
                        _PTypeCondition = StringTable.GetString(1493618) + PTypeID + StringTable.GetString(3626);
                    }
                    else
                    {
                        // This form closes with a different fragment from the first form.
                        _PTypeCondition = StringTable.GetString(1493659) + PTypeID + StringTable.GetString(192957);
                    }
                }
                catch
                {
                    // If the split check throws, the first form is used.
                    _PTypeCondition = StringTable.GetString(1493618) + PTypeID + StringTable.GetString(3626);
                }
            }


            // A non-blank BTypeID adds its clause to the same condition, whether or not a PTypeID
            // clause was built before it.
            if (BTypeID.Trim() != "")
            {
                _PTypeCondition = _PTypeCondition + StringTable.GetString(1493702) + BTypeID + StringTable.GetString(3626);
            }

            // Same steps as above with different fragments, building the condition for the second
            // section; both conditions read the same two IDs.
            string _BTypeCondition = "";
            if (PTypeID.Trim() != "")
            {
                try
                {
                    string val = PTypeID;
                    char[] check = new char[IntConstants.GetIndex(151304)];
                    check[IntConstants.GetIndex(151308)] = (char)IntConstants.GetIndex(151312);
                    if (val.Split(check).Length == IntConstants.GetIndex(151316))
                    {
                        _BTypeCondition = StringTable.GetString(1493741) + PTypeID + StringTable.GetString(3626);
                    }
                    else
                    {
                        _BTypeCondition = StringTable.GetString(1493780) + PTypeID + StringTable.GetString(192957);
                    }
                }
                catch
                {
                    _BTypeCondition = StringTable.GetString(1493741) + PTypeID + StringTable.GetString(3626);
                }
            }


            if (BTypeID.Trim() != "")
            {
                _BTypeCondition = _BTypeCondition + StringTable.GetString(1493821) + BTypeID + StringTable.GetString(3626);
            }


               StrSql.Append(StringTable.GetString(1493858));
               StrSql.Append(StringTable.GetString(1498344));
               StrSql.Append(StringTable.GetString(1494564));


               // The first condition and STYPEID go into the first section of the query.
               StrSql.Append(StringTable.GetString(1497312) + _PTypeCondition + StringTable.GetString(102801));
               StrSql.Append(StringTable.GetString(1497337) + STYPEID + StringTable.GetString(1494842));

               StrSql.Append(StringTable.GetString(1498742));
               StrSql.Append(StringTable.GetString(1495095));
               StrSql.Append(StringTable.GetString(1495170));
               StrSql.Append(StringTable.GetString(1498922));
               StrSql.Append(StringTable.GetString(1495490));
               // The second condition is placed between fragments further on.
               StrSql.Append(StringTable.GetString(1497312) + _BTypeCondition + StringTable.GetString(1497810));
               StrSql.Append(StringTable.GetString(1495727));
            StrSql.Append(StringTable.GetString(1499230));
            // The whole text runs as one query, and the result fills the new table _dt.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(StrSql.ToString(), _dt);
        }
        #endregion
    }
}
