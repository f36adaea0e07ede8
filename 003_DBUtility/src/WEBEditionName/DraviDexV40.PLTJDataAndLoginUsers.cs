/*
 * Runs a batch of SQL statements, one row at a time, against the database that DBName selects
 * through DbHelperSQL.getDataBase. PLTJData first queries rows matching typeid. For each row it
 * reads, it builds further statements by joining looked-up text fragments with that row's cell
 * values, which CellText reads, and executes them. Only one of those results sets the boolean it
 * returns. GetLoginUserList runs a single fixed query on the named database and returns one table
 * of the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Support2 = global::Support;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns a flag from a constant if any step throws. Otherwise the flag comes from the
        /// most recent execution inside the loop, or from the starting constant if no row is
        /// processed.
        /// </summary>
        public override bool PLTJData( string typeid , string DBName )
        {
            Dictionary<string, object> DicParams = new Dictionary<string, object>( );

            bool PLTJdata = Support2.IntConstants.GetIndex( 119268 ) != 0;
            try
            {
                // typeid passes through SqlText before it is placed between two looked-up
                // fragments. The closing fragment 3626 also ends most of the statements built
                // below.
                string sql = string.Concat(Support2.StringTable.GetString( 95294 ), SqlText( typeid ), Support2.StringTable.GetString( 3626 ));
                // The result is taken from one table of the returned DataSet, chosen by a constant
                // index. Every later database call resolves the database by DBName again.
                DataTable dtCount = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[Support2.IntConstants.GetIndex( 119272 )];
                if ( dtCount.Rows.Count > Support2.IntConstants.GetIndex( 119276 ) )
                {
                    // The loop's start and step come from IntConstants, so which rows are visited
                    // depends on those values. All per-row values come from row i through
                    // CellText.
                    for ( int i = Support2.IntConstants.GetIndex( 119280 ) ; i < dtCount.Rows.Count ; i += Support2.IntConstants.GetIndex( 119524 ) )
                    {
                        string [] archiveParts = new string[Support2.IntConstants.GetIndex( 119284 )];
                        archiveParts [ Support2.IntConstants.GetIndex( 119288 ) ] = Support2.StringTable.GetString( 96064 );
                        // The same column, id 96117, fills two positions in this statement. Column
                        // 96339 is used in every statement built for the row.
                        archiveParts [ Support2.IntConstants.GetIndex( 119292 ) ] = CellText( dtCount , i , 96117 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119296 ) ] = Support2.StringTable.GetString( 570465 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119300 ) ] = CellText( dtCount , i , 96117 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119304 ) ] = Support2.StringTable.GetString( 96130 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119308 ) ] = CellText( dtCount , i , 96147 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119312 ) ] = Support2.StringTable.GetString( 96160 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119316 ) ] = CellText( dtCount , i , 96197 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119320 ) ] = Support2.StringTable.GetString( 96218 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119324 ) ] = CellText( dtCount , i , 96245 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119328 ) ] = Support2.StringTable.GetString( 96256 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119332 ) ] = CellText( dtCount , i , 96283 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119336 ) ] = Support2.StringTable.GetString( 96302 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119340 ) ] = CellText( dtCount , i , 96339 );
                        archiveParts [ Support2.IntConstants.GetIndex( 119344 ) ] = Support2.StringTable.GetString( 3626 );
                        // This text is not executed by itself. It becomes one piece of the
                        // statement assembled next.
                        string updateSql = string.Concat(archiveParts);

                        string [] updateParts = new string[Support2.IntConstants.GetIndex( 119348 )];
                        // The second statement extends the first text with more fragments, the
                        // current time and the row's 96339 value.
                        updateParts [ Support2.IntConstants.GetIndex( 119352 ) ] = updateSql;
                        updateParts [ Support2.IntConstants.GetIndex( 119356 ) ] = Support2.StringTable.GetString( 96354 );
                        // DateTime.Now is local machine time, formatted with a looked-up pattern,
                        // so the stored text follows that pattern.
                        updateParts [ Support2.IntConstants.GetIndex( 119360 ) ] = DateTime.Now.ToString( Support2.StringTable.GetString( 94773 ) );
                        updateParts [ Support2.IntConstants.GetIndex( 119364 ) ] = Support2.StringTable.GetString( 22434 );
                        updateParts [ Support2.IntConstants.GetIndex( 119368 ) ] = CellText( dtCount , i , 96339 );
                        updateParts [ Support2.IntConstants.GetIndex( 119372 ) ] = Support2.StringTable.GetString( 3626 );
                        updateSql = string.Concat(updateParts);
                        // Reassigned on every visited row. The returned flag therefore reflects
                        // only the last row's execution. An affected-row count above the threshold
                        // picks one constant, anything else picks the other, and the chosen
                        // constant is then compared with zero.
                        PLTJdata = ( DbHelperSQL.getDataBase(DBName).ExecuteSql(updateSql) > Support2.IntConstants.GetIndex( 119376 ) ? Support2.IntConstants.GetIndex( 119384 ) : Support2.IntConstants.GetIndex( 119380 ) ) != 0;

                        string [] deleteParts = new string[Support2.IntConstants.GetIndex( 119388 )];
                        deleteParts [ Support2.IntConstants.GetIndex( 119392 ) ] = Support2.StringTable.GetString( 96465 );
                        deleteParts [ Support2.IntConstants.GetIndex( 119396 ) ] = CellText( dtCount , i , 96548 );
                        deleteParts [ Support2.IntConstants.GetIndex( 119400 ) ] = Support2.StringTable.GetString( 96567 );
                        deleteParts [ Support2.IntConstants.GetIndex( 119404 ) ] = CellText( dtCount , i , 96592 );
                        deleteParts [ Support2.IntConstants.GetIndex( 119408 ) ] = Support2.StringTable.GetString( 22434 );
                        deleteParts [ Support2.IntConstants.GetIndex( 119412 ) ] = CellText( dtCount , i , 96339 );
                        deleteParts [ Support2.IntConstants.GetIndex( 119416 ) ] = Support2.StringTable.GetString( 3626 );
                        string sql1 = string.Concat(deleteParts);
                        // Built from the row's 96548, 96592 and 96339 values and run independently
                        // of the previous statement's outcome.
                        int deleteCount = DbHelperSQL.getDataBase(DBName).ExecuteSql(sql1);

                        string [] selectParts = new string[Support2.IntConstants.GetIndex( 119420 )];
                        selectParts [ Support2.IntConstants.GetIndex( 119424 ) ] = Support2.StringTable.GetString( 96609 );
                        selectParts [ Support2.IntConstants.GetIndex( 119428 ) ] = CellText( dtCount , i , 96339 );
                        selectParts [ Support2.IntConstants.GetIndex( 119432 ) ] = Support2.StringTable.GetString( 96724 );
                        selectParts [ Support2.IntConstants.GetIndex( 119436 ) ] = CellText( dtCount , i , 96755 );
                        selectParts [ Support2.IntConstants.GetIndex( 119440 ) ] = Support2.StringTable.GetString( 3626 );
                        string sql2 = string.Concat(selectParts);
                        // This lookup, keyed on the row's 96339 and 96755 values, decides which of
                        // the two branches below runs.
                        DataTable query = DbHelperSQL.getDataBase(DBName).Query(sql2).Tables[Support2.IntConstants.GetIndex( 119444 )];
                        string SQL = "";
                        // If the lookup returned more rows than the threshold, one statement is
                        // built from this row's 96855, 96891, 96339 and 96755 values and executed.
                        if ( query.Rows.Count > Support2.IntConstants.GetIndex( 119448 ) )
                        {
                            string [] Sql1 = new string[Support2.IntConstants.GetIndex( 119452 )];
                            Sql1 [ Support2.IntConstants.GetIndex( 119456 ) ] = Support2.StringTable.GetString( 96770 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119460 ) ] = CellText( dtCount , i , 96855 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119464 ) ] = Support2.StringTable.GetString( 96868 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119468 ) ] = CellText( dtCount , i , 96891 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119472 ) ] = Support2.StringTable.GetString( 22434 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119476 ) ] = CellText( dtCount , i , 96339 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119480 ) ] = Support2.StringTable.GetString( 96724 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119484 ) ] = CellText( dtCount , i , 96755 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119488 ) ] = Support2.StringTable.GetString( 3626 );
                            SQL = string.Concat(Sql1);
                            int updateCount = DbHelperSQL.getDataBase(DBName).ExecuteSql(SQL);
                        }
                        else if ( CellText( dtCount , i , 96855 ) != "" )
                        {
                            // This branch runs only when the lookup matched no more rows than the
                            // threshold and the row's 96855 text is not an empty string. Otherwise
                            // nothing more is done for this row.
                            string [] Sql1 = new string[Support2.IntConstants.GetIndex( 119492 )];
                            Sql1 [ Support2.IntConstants.GetIndex( 119496 ) ] = Support2.StringTable.GetString( 96906 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119500 ) ] = CellText( dtCount , i , 96339 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119504 ) ] = Support2.StringTable.GetString( 13738 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119508 ) ] = CellText( dtCount , i , 96855 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119512 ) ] = Support2.StringTable.GetString( 13738 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119516 ) ] = CellText( dtCount , i , 96755 );
                            Sql1 [ Support2.IntConstants.GetIndex( 119520 ) ] = Support2.StringTable.GetString( 97044 );
                            SQL = string.Concat(Sql1);
                            int insertCount = DbHelperSQL.getDataBase(DBName).ExecuteSql(SQL);
                        }
                    }
                }
            }
            catch { PLTJdata = Support2.IntConstants.GetIndex( 119528 ) != 0; }
            // The catch above leaves the loop at the first exception. The method opens no
            // transaction and rolls nothing back, so statements already executed stay applied.
            return PLTJdata;
        }

        /// <summary>
        /// Looks up the column name by id and reads that cell of the given row. Converting with
        /// ToString turns a DBNull cell into an empty string, and the text then passes through
        /// SqlText. A bad row index or column name throws, and inside PLTJData that is caught.
        /// </summary>
        private static string CellText( DataTable table , int row , int columnId )
        {
            return SqlText( table.Rows[row][Support2.StringTable.GetString( columnId )].ToString() );
        }

        public override System.Data.DataTable GetLoginUserList( string DbName )
        {
            // The query text is fixed and takes no input. The database name is the only thing a
            // caller can vary.
            string sql = Support2.StringTable.GetString( 570490 );
            // There is no catch here, so query failures reach the caller, unlike in PLTJData.
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[Support2.IntConstants.GetIndex( 119532 )];
        }
    }
}
