/*
 * Builds SQL text for tag, commodity-attribute, photo and producer records and runs it through
 * SpWebEdition against the database named by DBName. Each method assembles its command with a
 * StringBuilder. Quoted string values pass through EscapeSql, while ptypeid, btypeid and count are
 * appended unquoted, so callers must pass them already in SQL form. Table names come from
 * inherited properties such as TagsName and CommodityAttributesName, and some tables are named
 * literally. DeleteCommoditiesPhotoes issues several dependent commands and picks its follow-up
 * statement from a row count.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Removes every tag row whose Classification or ChildNumber equals nub, so a single call
        /// clears rows on either side of the link.
        /// </summary>
        public override int DeleteTags(string nub, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append("DELETE FROM " + this.TagsName + " WHERE ");
            strsql.Append("Classification" + "='" + EscapeSql(nub) + "'");
            strsql.Append(" OR ");
            strsql.Append("ChildNumber" + "='" + EscapeSql(nub) + "'");


            return SpWebEdition.ExecuteSql(DBName, strsql.ToString());
        }
        /// <summary>
        /// ptypeid is used verbatim as the whole WHERE condition, so the caller supplies a complete
        /// predicate such as a column comparison.
        /// </summary>
        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append("DELETE FROM CommoditiesProperty WHERE " + ptypeid + "");

            return SpWebEdition.ExecuteSql(DBName, strsql.ToString());
        }
        /// <summary>
        /// Reads the count from the first cell of the first table; zero means no row pairs this
        /// Guid with classid.
        /// </summary>
        public override int ExistsRelationship(string ptypeid,string classid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append("select count(1) from " + this.CommodityAttributesName + " where Guid=");
            strsql.Append("'" + EscapeSql(ptypeid) + "'");
            strsql.Append(" and " + AttributeClassName + "='" + EscapeSql(classid) + "'");

            return Convert.ToInt32(SpWebEdition.Query(DBName, strsql.ToString()).Tables[0].Rows[0][0]);
        }
        /// <summary>
        /// The table name comes from a property, but the column list is fixed, so the table must
        /// have exactly these three columns.
        /// </summary>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append("insert into " + this.CommodityAttributesName + "(");
            strsql.Append("CommoditiesPropertyID,Guid,AttributeClass)");
            strsql.Append(" values (");
            strsql.Append("'" + EscapeSql(nub) + "'");
            strsql.Append(",");
            strsql.Append("'" + EscapeSql(ptypeid) + "'");
            strsql.Append(",");
            strsql.Append("'" + EscapeSql(classid) + "'");
            strsql.Append(")");
            return SpWebEdition.ExecuteSql(DBName, strsql.ToString());


        }
        /// <summary>
        /// Deletes the photo with Serial equal to count, then counts the icon rows for ptypeid to
        /// decide the follow-up. With two rows, the literal 中间 shifts later RelationshipId values
        /// down by one, the literal 最后 deletes them all, and any other value stops there. With one
        /// row, its RelationshipId is decremented; with zero or more than two rows, no follow-up
        /// runs.
        /// </summary>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append("delete from CommoditiesPhotoes where " + ptypeid + " and Serial=" + count + "");
            int back = SpWebEdition.ExecuteSql(DBName, strsql.ToString());



            StringBuilder strsql2 = new StringBuilder();
            strsql2.Append("select RelationshipId from " + this.ObjectToIconsName + " where Classification=" + ptypeid + "");
            int count2 = SpWebEdition.Query(DBName, strsql2.ToString()).Tables[0].Rows.Count;


            StringBuilder strsql3 = new StringBuilder();

            if (count2 == 2)
            {
                if (count == "中间")
                {
                    strsql3.Append("update " + this.ObjectToIconsName + " set RelationshipId=RelationshipId-1 where Classification=" + ptypeid + " and RelationshipId>" + ptypeid + "");
                }
                else if (count == "最后")
                {
                    strsql3.Append("delete from " + this.ObjectToIconsName + " where Classification=" + ptypeid + "");
                }
                else
                {
                    // On these early exits the result comes from the photo delete alone.
                    return back;
                }
            }
            else if (count2 == 1)
            {
                strsql3.Append("update " + this.ObjectToIconsName + " set RelationshipId=RelationshipId-1 where Classification=" + ptypeid + "");

            }
            else
            {
                return back;
            }

            // When a follow-up runs, the photo delete's result is discarded and this statement's
            // result is returned.
            return SpWebEdition.ExecuteSql(DBName, strsql3.ToString());
        }
        /// <summary>
        /// Returns the first StockStandardsName containing 件, or an empty string when none matches.
        /// </summary>
        public override string IsStockStandards(string DBName)
        {
            string str = "select StockStandardsName from CommodityStockStandards where StockStandardsName like '%件%'";
            DataTable dt = SpWebEdition.Query(DBName, str).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["StockStandardsName"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Sends an insert and an update as one batch: the producer row is added, then every
        /// SuppliserPhotoName row with BatchNumber equal to btypeid gets the same full name.
        /// </summary>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append("insert into " + this.ProducerName + "(");
            strsql.Append("Producer ,ProducerFullName)");
            strsql.Append(" values (");
            strsql.Append(btypeid);
            strsql.Append(",");
            strsql.Append("'" + EscapeSql(fullname) + "'");
            strsql.Append(")");
            strsql.Append(" update " + this.SuppliserPhotoName + " set Producer=");
            strsql.Append("'" + EscapeSql(fullname) + "'");
            strsql.Append(" where BatchNumber=");
            strsql.Append(btypeid);

            return SpWebEdition.ExecuteSql(DBName, strsql.ToString());

        }
    }
}
