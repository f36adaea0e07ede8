/*
 * Assembles one SQL statement from StringTable fragments, the quote-escaped BTypeID_ and UserId
 * and the integer j, then runs it on the database named DbName and returns the resulting
 * DataTable. Fuchsia.Load runs first and receives this object and several fields by reference,
 * BNum included. The value of BNum then chooses which pair of price fragments the statement uses.
 */
using System.Data;
using System.Text;
using Support;
namespace DBUtility.PhoneInterface
{
    internal partial class CmbNetBusinessReport : ReportPhoneInterface
    {
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // This call must come first, because BNum is passed by ref and the comparison below
            // reads whatever value it leaves.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder sbSQL = new StringBuilder();
            // Single quotes are doubled so the value can sit inside SQL string literals, and null
            // becomes empty; for example A'B becomes A''B.
            BTypeID_ = (BTypeID_ ?? string.Empty).Replace("'", "''");
            string goodPriceSql;
            string goodPriceSql1;
            // In one branch both price fragments are fixed text; in the other each one wraps the
            // escaped UserId.
            if (BNum == StringTable.GetString(12982))
            {
                goodPriceSql = StringTable.GetString(1325280);
                goodPriceSql1 = StringTable.GetString(389705);
            }
            else
            {
                // UserId gets the same quote doubling as BTypeID_ because it is concatenated
                // straight into the SQL.
                goodPriceSql = string.Concat(StringTable.GetString(1325299), (UserId ?? string.Empty).Replace("'", "''"), StringTable.GetString(3626));
                goodPriceSql1 = string.Concat(StringTable.GetString(1504745), (UserId ?? string.Empty).Replace("'", "''"), StringTable.GetString(1325601));
            }

            sbSQL.Append(StringTable.GetString(1504877));
            sbSQL.Append(StringTable.GetString(1505063));
            sbSQL.Append(StringTable.GetString(1505447));
            sbSQL.Append(StringTable.GetString(1505785));
            sbSQL.Append(StringTable.GetString(1506169));
            // goodPriceSql is placed here, and goodPriceSql1 goes into the next block.
            sbSQL.Append(string.Concat(StringTable.GetString(1334322), goodPriceSql, StringTable.GetString(1506505)));

            // The array size and every slot index come from IntConstants lookups, and
            // string.Concat turns j into text.
            object[] objArray = new object[IntConstants.GetIndex(152676)];
            objArray[IntConstants.GetIndex(152680)] = StringTable.GetString(1506534);
            objArray[IntConstants.GetIndex(152684)] = BTypeID_;
            objArray[IntConstants.GetIndex(152688)] = StringTable.GetString(1287715);
            objArray[IntConstants.GetIndex(152692)] = j;
            objArray[IntConstants.GetIndex(152696)] = StringTable.GetString(1506601);
            objArray[IntConstants.GetIndex(152700)] = goodPriceSql1;
            objArray[IntConstants.GetIndex(152704)] = StringTable.GetString(1506861);
            sbSQL.Append(string.Concat(objArray));

            object[] objArray1 = new object[IntConstants.GetIndex(152708)];
            objArray1[IntConstants.GetIndex(152712)] = StringTable.GetString(1506930);
            objArray1[IntConstants.GetIndex(152716)] = BTypeID_;
            objArray1[IntConstants.GetIndex(152720)] = StringTable.GetString(1287715);
            objArray1[IntConstants.GetIndex(152724)] = j;
            objArray1[IntConstants.GetIndex(152728)] = StringTable.GetString(1507001);
            sbSQL.Append(string.Concat(objArray1));

            // BTypeID_ fills two slots of this last part.
            string[] strArray = new string[IntConstants.GetIndex(152732)];
            strArray[IntConstants.GetIndex(152736)] = StringTable.GetString(1332178);
            strArray[IntConstants.GetIndex(152740)] = BTypeID_;
            strArray[IntConstants.GetIndex(152744)] = StringTable.GetString(1507068);
            strArray[IntConstants.GetIndex(152748)] = BTypeID_;
            strArray[IntConstants.GetIndex(152752)] = StringTable.GetString(1507101);
            sbSQL.Append(string.Concat(strArray));

            // The builder's text goes through SingletonHolder116.ToText and, together with dt, to
            // QueryDataTable on the helper for DbName.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sbSQL), dt);
        }
    }
}
