/*
 * Builds a SQL query from StringTable fragments, runs it on the database named by DBName and
 * returns a DataTable. The parid value picks one filter fragment. The userid value picks among
 * four query shapes: one is used when userid matches a fixed table entry, and otherwise a scalar
 * lookup keyed on userid chooses among the other three. Before being spliced in, userid and parid
 * are passed through EscapeSqlLiteral.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {

            string sql = "";

            string majorSql = "";


            // Several query shapes below reuse these four fragments, so changing one affects every
            // branch that includes it.
            string tab1 = StringTable.GetString(38728);
            string dealerName = StringTable.GetString(38749);
            string tab3 = StringTable.GetString(38768);
            string commodityName = StringTable.GetString(38787);


            // A null parid makes both this test and the next true, so the second assignment wins
            // and null is treated like an empty parid. A non-empty parid is escaped and wrapped
            // between two fragments.
            if ((parid != "") || parid == null)
            {
                majorSql = string.Concat(StringTable.GetString(38662), EscapeSqlLiteral(parid), StringTable.GetString(75));
            }
            if ((parid == "") || parid == null)
            {
                majorSql = StringTable.GetString(38691);
            }



            // This branch builds its query directly, without the scalar lookup the other branches
            // use.
            if (userid == StringTable.GetString(38804))
            {
                String[] sqlarray1 = { StringTable.GetString(315673), dealerName, StringTable.GetString(38866), commodityName, StringTable.GetString(38885), tab1, StringTable.GetString(38908), tab1, StringTable.GetString(38923), tab3, StringTable.GetString(315722), tab1, StringTable.GetString(39094), EscapeSqlLiteral(userid), StringTable.GetString(39129), majorSql, StringTable.GetString(39176), commodityName };
                // The format arguments are an array of nulls whose length comes from IntConstants,
                // so any numbered placeholders in the concatenated text render as empty strings.
                sql = string.Format(string.Concat(sqlarray1), new object[IntConstants.GetIndex(36284)]);
            }
            else
            {
                StringBuilder buil = new StringBuilder();
                buil.Append(string.Concat(StringTable.GetString(315886), EscapeSqlLiteral(userid), StringTable.GetString(39298)));
                // The lookup runs against DBName's database, and its scalar result is converted to
                // a string. It is then compared with two table entries, and any other value falls
                // to the last shape.
                string count = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(SingletonHolder116.ToText(buil), IntConstants.GetIndex(36288)));

                if (count == StringTable.GetString(14008))
                {
                    String[] sqlarray2 = { StringTable.GetString(39341), tab1, StringTable.GetString(38923), dealerName, StringTable.GetString(38866), commodityName, StringTable.GetString(38885), tab1, StringTable.GetString(38908), tab3, StringTable.GetString(39392), majorSql, StringTable.GetString(39176), commodityName };
                    sql = string.Format(string.Concat(sqlarray2), new object[IntConstants.GetIndex(36352)]);
                }
                else if (count == StringTable.GetString(39499))
                {
                    String[] sqlarray3 = { StringTable.GetString(39502), tab1, StringTable.GetString(38923), dealerName, StringTable.GetString(38866), commodityName, StringTable.GetString(38885), tab1, StringTable.GetString(38908), tab3, StringTable.GetString(39555), majorSql, StringTable.GetString(39176), commodityName };
                    sql = string.Format(string.Concat(sqlarray3), new object[IntConstants.GetIndex(36416)]);
                }
                else
                {
                    // Of the three shapes chosen by the lookup, only this one splices the escaped
                    // userid into the final query.
                    String[] sqlarray4 = { StringTable.GetString(39502), tab1, StringTable.GetString(38923), dealerName, StringTable.GetString(38866), commodityName, StringTable.GetString(38885), tab1, StringTable.GetString(38908), tab3, StringTable.GetString(491159), tab1, StringTable.GetString(39094), EscapeSqlLiteral(userid), StringTable.GetString(39129), majorSql, StringTable.GetString(39176), commodityName };
                    sql = string.Format(string.Concat(sqlarray4), new object[IntConstants.GetIndex(36496)]);
                }
            }
            // The query runs on the same DBName database, and the result set's table at an
            // IntConstants index is returned.
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(36500)];
        }
    }
}
