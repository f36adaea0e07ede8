using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        public override bool PLTJData( string typeid , string DBName )
        {
            Dictionary<string, object> DicParams = new Dictionary<string, object>( );

            bool PLTJdata = Support.IntConstants.GetIndex( 119268 ) != 0;
            try
            {
                string sql = Support.SentinelHolder013.Format( Support.StringTable.GetString( 95294 ) , typeid , Support.StringTable.GetString( 3626 ) );
                DataTable dtCount = Support.SharedSlot120.Wrap( Support.Lilac.CreateCommand( Support.ConnectionFactory.Build( Support.Holder135.Resolve( DBName ) , sql ) ) , Support.IntConstants.GetIndex( 119272 ) );
                if ( Support.RowCounter.CountOf( Support.Holder1342.GetRows( dtCount ) ) > Support.IntConstants.GetIndex( 119276 ) )
                {
                    for ( int i = Support.IntConstants.GetIndex( 119280 ) ; i < Support.RowCounter.CountOf( Support.Holder1342.GetRows( dtCount ) ) ; i += Support.IntConstants.GetIndex( 119524 ) )
                    {
                        string [] archiveParts = Support.StringArrayFactory.CreateArray( Support.IntConstants.GetIndex( 119284 ) );
                        archiveParts [ Support.IntConstants.GetIndex( 119288 ) ] = Support.StringTable.GetString( 96064 );
                        archiveParts [ Support.IntConstants.GetIndex( 119292 ) ] = CellText( dtCount , i , 96117 );
                        archiveParts [ Support.IntConstants.GetIndex( 119296 ) ] = Support.StringTable.GetString( 570465 );
                        archiveParts [ Support.IntConstants.GetIndex( 119300 ) ] = CellText( dtCount , i , 96117 );
                        archiveParts [ Support.IntConstants.GetIndex( 119304 ) ] = Support.StringTable.GetString( 96130 );
                        archiveParts [ Support.IntConstants.GetIndex( 119308 ) ] = CellText( dtCount , i , 96147 );
                        archiveParts [ Support.IntConstants.GetIndex( 119312 ) ] = Support.StringTable.GetString( 96160 );
                        archiveParts [ Support.IntConstants.GetIndex( 119316 ) ] = CellText( dtCount , i , 96197 );
                        archiveParts [ Support.IntConstants.GetIndex( 119320 ) ] = Support.StringTable.GetString( 96218 );
                        archiveParts [ Support.IntConstants.GetIndex( 119324 ) ] = CellText( dtCount , i , 96245 );
                        archiveParts [ Support.IntConstants.GetIndex( 119328 ) ] = Support.StringTable.GetString( 96256 );
                        archiveParts [ Support.IntConstants.GetIndex( 119332 ) ] = CellText( dtCount , i , 96283 );
                        archiveParts [ Support.IntConstants.GetIndex( 119336 ) ] = Support.StringTable.GetString( 96302 );
                        archiveParts [ Support.IntConstants.GetIndex( 119340 ) ] = CellText( dtCount , i , 96339 );
                        archiveParts [ Support.IntConstants.GetIndex( 119344 ) ] = Support.StringTable.GetString( 3626 );
                        string updateSql = Support.StringJoiner.Join( archiveParts );

                        string [] updateParts = Support.StringArrayFactory.CreateArray( Support.IntConstants.GetIndex( 119348 ) );
                        updateParts [ Support.IntConstants.GetIndex( 119352 ) ] = updateSql;
                        updateParts [ Support.IntConstants.GetIndex( 119356 ) ] = Support.StringTable.GetString( 96354 );
                        updateParts [ Support.IntConstants.GetIndex( 119360 ) ] = DateTime.Now.ToString( Support.StringTable.GetString( 94773 ) );
                        updateParts [ Support.IntConstants.GetIndex( 119364 ) ] = Support.StringTable.GetString( 22434 );
                        updateParts [ Support.IntConstants.GetIndex( 119368 ) ] = CellText( dtCount , i , 96339 );
                        updateParts [ Support.IntConstants.GetIndex( 119372 ) ] = Support.StringTable.GetString( 3626 );
                        updateSql = Support.StringJoiner.Join( updateParts );
                        PLTJdata = ( Support.NonQueryExecutor.ExecuteScalar( Support.Holder135.Resolve( DBName ) , updateSql ) > Support.IntConstants.GetIndex( 119376 ) ? Support.IntConstants.GetIndex( 119384 ) : Support.IntConstants.GetIndex( 119380 ) ) != 0;

                        string [] deleteParts = Support.StringArrayFactory.CreateArray( Support.IntConstants.GetIndex( 119388 ) );
                        deleteParts [ Support.IntConstants.GetIndex( 119392 ) ] = Support.StringTable.GetString( 96465 );
                        deleteParts [ Support.IntConstants.GetIndex( 119396 ) ] = CellText( dtCount , i , 96548 );
                        deleteParts [ Support.IntConstants.GetIndex( 119400 ) ] = Support.StringTable.GetString( 96567 );
                        deleteParts [ Support.IntConstants.GetIndex( 119404 ) ] = CellText( dtCount , i , 96592 );
                        deleteParts [ Support.IntConstants.GetIndex( 119408 ) ] = Support.StringTable.GetString( 22434 );
                        deleteParts [ Support.IntConstants.GetIndex( 119412 ) ] = CellText( dtCount , i , 96339 );
                        deleteParts [ Support.IntConstants.GetIndex( 119416 ) ] = Support.StringTable.GetString( 3626 );
                        string sql1 = Support.StringJoiner.Join( deleteParts );
                        int deleteCount = Support.NonQueryExecutor.ExecuteScalar( Support.Holder135.Resolve( DBName ) , sql1 );

                        string [] selectParts = Support.StringArrayFactory.CreateArray( Support.IntConstants.GetIndex( 119420 ) );
                        selectParts [ Support.IntConstants.GetIndex( 119424 ) ] = Support.StringTable.GetString( 96609 );
                        selectParts [ Support.IntConstants.GetIndex( 119428 ) ] = CellText( dtCount , i , 96339 );
                        selectParts [ Support.IntConstants.GetIndex( 119432 ) ] = Support.StringTable.GetString( 96724 );
                        selectParts [ Support.IntConstants.GetIndex( 119436 ) ] = CellText( dtCount , i , 96755 );
                        selectParts [ Support.IntConstants.GetIndex( 119440 ) ] = Support.StringTable.GetString( 3626 );
                        string sql2 = Support.StringJoiner.Join( selectParts );
                        DataTable query = Support.SharedSlot120.Wrap( Support.Lilac.CreateCommand( Support.ConnectionFactory.Build( Support.Holder135.Resolve( DBName ) , sql2 ) ) , Support.IntConstants.GetIndex( 119444 ) );
                        string SQL = "";
                        if ( Support.RowCounter.CountOf( Support.Holder1342.GetRows( query ) ) > Support.IntConstants.GetIndex( 119448 ) )
                        {
                            string [] Sql1 = Support.StringArrayFactory.CreateArray( Support.IntConstants.GetIndex( 119452 ) );
                            Sql1 [ Support.IntConstants.GetIndex( 119456 ) ] = Support.StringTable.GetString( 96770 );
                            Sql1 [ Support.IntConstants.GetIndex( 119460 ) ] = CellText( dtCount , i , 96855 );
                            Sql1 [ Support.IntConstants.GetIndex( 119464 ) ] = Support.StringTable.GetString( 96868 );
                            Sql1 [ Support.IntConstants.GetIndex( 119468 ) ] = CellText( dtCount , i , 96891 );
                            Sql1 [ Support.IntConstants.GetIndex( 119472 ) ] = Support.StringTable.GetString( 22434 );
                            Sql1 [ Support.IntConstants.GetIndex( 119476 ) ] = CellText( dtCount , i , 96339 );
                            Sql1 [ Support.IntConstants.GetIndex( 119480 ) ] = Support.StringTable.GetString( 96724 );
                            Sql1 [ Support.IntConstants.GetIndex( 119484 ) ] = CellText( dtCount , i , 96755 );
                            Sql1 [ Support.IntConstants.GetIndex( 119488 ) ] = Support.StringTable.GetString( 3626 );
                            SQL = Support.StringJoiner.Join( Sql1 );
                            int updateCount = Support.NonQueryExecutor.ExecuteScalar( Support.Holder135.Resolve( DBName ) , SQL );
                        }
                        else if ( Support.Holder028.IsEqual( CellText( dtCount , i , 96855 ) , "" ) )
                        {
                            string [] Sql1 = Support.StringArrayFactory.CreateArray( Support.IntConstants.GetIndex( 119492 ) );
                            Sql1 [ Support.IntConstants.GetIndex( 119496 ) ] = Support.StringTable.GetString( 96906 );
                            Sql1 [ Support.IntConstants.GetIndex( 119500 ) ] = CellText( dtCount , i , 96339 );
                            Sql1 [ Support.IntConstants.GetIndex( 119504 ) ] = Support.StringTable.GetString( 13738 );
                            Sql1 [ Support.IntConstants.GetIndex( 119508 ) ] = CellText( dtCount , i , 96855 );
                            Sql1 [ Support.IntConstants.GetIndex( 119512 ) ] = Support.StringTable.GetString( 13738 );
                            Sql1 [ Support.IntConstants.GetIndex( 119516 ) ] = CellText( dtCount , i , 96755 );
                            Sql1 [ Support.IntConstants.GetIndex( 119520 ) ] = Support.StringTable.GetString( 97044 );
                            SQL = Support.StringJoiner.Join( Sql1 );
                            int insertCount = Support.NonQueryExecutor.ExecuteScalar( Support.Holder135.Resolve( DBName ) , SQL );
                        }
                    }
                }
            }
            catch { PLTJdata = Support.IntConstants.GetIndex( 119528 ) != 0; }
            return PLTJdata;
        }

        private static string CellText( DataTable table , int row , int columnId )
        {
            return Support.SingletonHolder116.ToText( Support.RowFieldAccessor.IsNotNull( Support.SharedSlot141.GetColumnValue( Support.Holder1342.GetRows( table ) , row ) , Support.StringTable.GetString( columnId ) ) );
        }

        public override System.Data.DataTable GetLoginUserList( string DbName )
        {
            string sql = Support.StringTable.GetString( 570490 );
            return Support.SharedSlot120.Wrap( Support.Lilac.CreateCommand( Support.ConnectionFactory.Build( Support.Holder135.Resolve( DbName ) , sql ) ) , Support.IntConstants.GetIndex( 119532 ) );
        }
    }
}
