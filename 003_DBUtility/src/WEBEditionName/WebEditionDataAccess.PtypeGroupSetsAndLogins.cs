/*
 * Links products to brand or category entries, lists active commodities, removes a user's rights
 * and login traces, checks for a duplicate login id, and sets stop or online-verification flags.
 * Every method formats its caller-supplied strings straight into SQL text. It runs that text
 * through SQLiteHelper on the connection string built from DBName. Package links are rebuilt by a
 * delete call followed by a separate insert call. User removal appends many cursor blocks to one
 * StringBuilder and sends them as a single batch. Login rows are addressed by appending "X0", "X"
 * or a number to the given LoginID.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
   public partial class WebEditionDataAccess: BaseWEBEditionName
    {   
        /// <summary>
        /// 单位与往来单位关系
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="commodityBtypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {          
            // Each comma-separated element must contain '_'; only the text before the first
            // underscore is used as the id, so "12_a,0_b" yields "12" and "0". An element with no
            // underscore makes IndexOf return -1, and Substring(0, -1) then throws
            // ArgumentOutOfRangeException.
            string[] ids = commodityBtypeid.Split(new char[] { ',' });
            // insertCommand collects the KWID filter for the delete. InsertCommand starts as a
            // select that pairs every TPID of the product's packages with every KWID in
            // COMMODITYBARANDTYPE. The current time is stamped as a quoted literal for SetUpTime.
            string insertCommand = "";
            // DateTime.Now is turned into text with the current culture's default format, so the
            // stored SetUpTime text depends on the machine's regional settings.
            string InsertCommand = string.Format(" select TPID, KWID, '{1}' from TYPEPACKAGE, COMMODITYBARANDTYPE where TPPtypeId = {0}", ptypeid, DateTime.Now);
            // All three branches append the same " AND KWID<>id" clause to both commands; the "0"
            // branch writes the literal 0, which equals the id in that case. For "12_a,0_b" both
            // strings gain " AND KWID<>12 AND KWID<>0".
            for (int i = 0; i < ids.Length; i++)
            {
                string id = ids[i].Substring(0, ids[i].IndexOf('_'));
                if (id == "0")
                {
                    insertCommand += string.Format(" AND KWID<>{0}", 0);
                    InsertCommand += string.Format(" AND KWID<>{0}", 0);
                }
                else if (i == 0)
                {
                    insertCommand += string.Format(" AND KWID<>{0}", id);
                    InsertCommand += string.Format(" AND KWID<>{0}", id);
                }
                else
                {
                    insertCommand += string.Format(" AND KWID<>{0}", id);
                    InsertCommand += string.Format(" AND KWID<>{0}", id);
                }
            }

            // Limits the inserted pairs to KWIDs whose COMMODITYBARANDTYPE row has Ctid equal to
            // the product id, on top of the exclusions added above.
            InsertCommand += string.Format(" AND KWID in (select KWID from COMMODITYBARANDTYPE where Ctid={0})", ptypeid);
            // The filter is appended after the subquery. With ptypeid 5 and the example list, the
            // delete removes the package links of product 5 except those with KWID 12 or 0.
            string Command = string.Format("delete from TYPEPACKAGEKW where TPID in(select TPID from TYPEPACKAGE where TPPtypeID={1}){0}", insertCommand, ptypeid);
            string Command2 = string.Format("insert into TYPEPACKAGEKW(TPID, KWID, SetUpTime){0}", InsertCommand);
            // The delete runs first, as its own call. Its row count is kept in num, but the return
            // value depends only on whether the insert below added at least one row.
            int num = DBUtility.SQLiteHelper.ExecuteNonQuery(DBUtility.SQLiteHelper.ConnectionStringLocalTransaction(DBName), Command);
            return DBUtility.SQLiteHelper.ExecuteNonQuery(DBUtility.SQLiteHelper.ConnectionStringLocalTransaction(DBName), Command2) > 0;  
        }
        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Append returns the same builder, so command and strSql are one object holding the
            // filter text.
            StringBuilder command = strSql.Append(" where isnull(PIsStop,0)=0 ");
            // Only the first table of the returned dataset is handed back; the filter hides rows
            // whose PIsStop is 1, and a null PIsStop counts as 0.
            return DBUtility.SQLiteHelper.ExecuteDataset(DBUtility.SQLiteHelper.ConnectionStringLocalTransaction(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除单位与往来单位数据
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            // The two ids are joined into the delete text as they are; the trailing empty element
            // adds nothing.
            string[] StrCommand = new string[] { " delete from typePackage where TPPTypeID = ",
                ptypeId, " and TPID = ", typeid, "" };
            // The joined text is used as a format string with no arguments, so a '{' or '}' in
            // either id makes string.Format throw FormatException.
            string str = string.Format(string.Concat(StrCommand), new object[0]);
            // Returns true when at least one typePackage row matched both the product id and the
            // package id.
            return DBUtility.SQLiteHelper.ExecuteNonQuery(DBUtility.SQLiteHelper.ConnectionStringLocalTransaction(DBName), str) > 0;
        }

        /// <summary>
        /// 删除用户授权信息
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="Num"></param>
        /// <returns></returns>
        public override int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            // Every block below is appended to this one builder and executed as a single batch at
            // the end. The blocks use T-SQL cursors over sysobjects, so they clean every user
            // table whose name starts with a given prefix.
            StringBuilder strSql = new StringBuilder();
            // Deletes the LoginSet row keyed by LoginID, "X" and Num joined together; for example
            // "7", 3 gives '7X3'.
            StringBuilder Command = strSql.Append(string.Concat(new object[] { "delete LoginSet where LoginID in('", LoginID, "X", Num, "')" }));
            // Loops over user tables named LoginSetData% and deletes rows for LoginID plus "X0",
            // such as '7X0'. The doubled quotes inside execute(...) become single quotes in the
            // dynamic statement.
            strSql.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
 select table_name = b.name from sysobjects b where b.name like 'LoginSetData%' 
    and b.name like 'LoginSetData%' and
xtype='U'  

open cur    
    fetch next from cur into @name        
    while @@fetch_status = 0
    begin
         execute ('delete from ' + @name + ' where LoginID=''{0}{1}''')
         fetch next from cur into @name 
end
close cur
deallocate cur
", LoginID, "X0"));
            // Removes the stop and online-verification row for the same "X0" key that
            // OnlineVerificationAndRevOrStop updates.
            strSql.Append(string.Format(@" delete from LoginIsStop where LoginID = '{0}{1}'
", LoginID, "X0"));
            StringBuilder command2 = new StringBuilder();
            // Repeats the LoginSetData% cleanup for the bare LoginID, such as '7', because the
            // suffix argument here is empty.
            command2.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'LoginSetData%'  and xtype='U'   
open cur    
    fetch next from cur into @name        
    while @@fetch_status = 0
    begin
         execute ('delete from ' + @name + ' where LoginID=''{0}{1}''')
         fetch next from cur into @name 
    end
close cur
deallocate cur
", LoginID, ""));
            strSql.Append(command2.ToString());
            StringBuilder command3 = new StringBuilder();
            // RolesData% rows are kept and reassigned to LoginID 0 instead of being deleted,
            // matching the bare LoginID.
            command3.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'RolesData%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         execute ('update ' + @name + '  set LoginID=0 where LoginID=''{0}{1}''')
         fetch next from cur into @name 
    end
close cur
deallocate cur
", LoginID, ""));
            strSql.Append(command3.ToString());    
            StringBuilder command4 = new StringBuilder();
            // The pattern LoginSet% also matches LoginSetData% tables, so rows keyed by LoginID
            // plus "X", such as '7X', are set to -1 in all of them.
            command4.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'LoginSet%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         execute ('update ' + @name + '  set LoginID= -1 where LoginID=''{0}{1}''')
         fetch next from cur into @name 
    end
close cur
deallocate cur
", LoginID, "X"));
            strSql.Append(command4.ToString());
            StringBuilder command5 = new StringBuilder();
            // Deletes role assignments in RolesSet% tables for the "X0" key.
            command5.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'RolesSet%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         execute ('delete from ' + @name + ' where LoginID=''{0}{1}''')
         fetch next from cur into @name 
    end
close cur
deallocate cur
", LoginID, "X0"));
            strSql.Append(command5.ToString());
            StringBuilder command6 = new StringBuilder();
            // The exists test reads the base CommodityHistory table, not the table the cursor is
            // on, so every matching table is updated only when the base table holds the '7X' user.
            // The second update names every row with UserID 0 'None', including rows that already
            // had UserID 0.
            command6.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'CommodityHistory%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         if exists(select * from CommodityHistory where UserID='{0}{1}')
         begin
         execute ('update ' + @name + ' set UserID=0 where UserID=''{0}{1}''')
         execute ('update ' + @name + ' set UserName=''None'' where UserID=0')
         end
         fetch next from cur into @name 
    end
close cur
deallocate cur
", LoginID, "X"));
            strSql.Append(command6.ToString());
            StringBuilder command7 = new StringBuilder();
            // Each of the seven SalerSet columns holding the "X0" key is reset to 0 on its own.
            // The exists tests again read only the base SalerSet table.
            command7.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'SalerSet%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         if exists(select * from SalerSet where SalerCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set SalerCode=0 where SalerCode=''{0}{1}''')
         end 
         if exists(select * from SalerSet where UserCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set UserCode=0 where UserCode=''{0}{1}''')
         end 
         if exists(select * from SalerSet where AccountERID='{0}{1}')
         begin
         execute ('update ' + @name + ' set AccountERID=0 where AccountERID=''{0}{1}''')
         end
         if exists(select * from SalerSet where BP21='{0}{1}')
         begin
         execute ('update ' + @name + ' set BP21=0 where BP21=''{0}{1}''')
         end
         if exists(select * from SalerSet where PS10='{0}{1}')
         begin
         execute ('update ' + @name + ' set PS10=0 where PS10=''{0}{1}''')
         end 
         if exists(select * from SalerSet where TPTransactionor='{0}{1}')
         begin
         execute ('update ' + @name + ' set TPTransactionor=0 where TPTransactionor=''{0}{1}''')
         end
         if exists(select * from SalerSet where PTranSactor='{0}{1}')
         begin
         execute ('update ' + @name + ' set PTranSactor=0 where PTranSactor=''{0}{1}''')
         end
         fetch next from cur into @name        
    end
close cur
deallocate cur
", LoginID, "X0"));
            strSql.Append(command7.ToString());
            StringBuilder command8 = new StringBuilder();
            // AccountERSet% tables get UserCode and TransactionorCode reset to 0 when the base
            // AccountERSet table holds the "X0" key.
            command8.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'AccountERSet%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         if exists(select * from AccountERSet where UserCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set UserCode=0 where UserCode=''{0}{1}''')
         end
         if exists(select * from AccountERSet where TransactionorCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set TransactionorCode=0 where TransactionorCode=''{0}{1}''')
         End
     fetch next from cur into @name 
    end
close cur
deallocate cur", LoginID, "X0"));
            strSql.Append(command8.ToString());
            StringBuilder command9 = new StringBuilder();
            // The same two-column reset for RecordOther% tables, gated on the base RecordOther
            // table.
            command9.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'RecordOther%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         if exists(select * from RecordOther where UserCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set UserCode=0 where UserCode=''{0}{1}''')
         end
         if exists(select * from RecordOther where TransactionorCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set TransactionorCode=0 where TransactionorCode=''{0}{1}''')
         end
         fetch next from cur into @name        
    end
close cur
deallocate cur", LoginID, "X0"));
            strSql.Append(command9.ToString());

            StringBuilder command10 = new StringBuilder();
            // The same two-column reset for RecordCheck% tables, gated on the base RecordCheck
            // table.
            command10.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'RecordCheck%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         if exists(select * from RecordCheck where UserCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set UserCode=0 where UserCode=''{0}{1}''')
         end
         if exists(select * from RecordCheck where TransactionorCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set TransactionorCode=0 where TransactionorCode=''{0}{1}''')
         end
         fetch next from cur into @name        
    end
close cur
deallocate cur", LoginID, "X0"));
            strSql.Append(command10.ToString());
            StringBuilder command11 = new StringBuilder();
            // The same two-column reset for RecordMachining% tables.
            command11.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'RecordMachining%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         if exists(select * from RecordMachining where UserCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set UserCode=0 where UserCode=''{0}{1}''')
         end
         if exists(select * from RecordMachining where TransactionorCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set TransactionorCode=0 where TransactionorCode=''{0}{1}''')
         end
         fetch next from cur into @name 
    end
close cur
deallocate cur", LoginID, "X0"));
            strSql.Append(command11.ToString());
            StringBuilder command12 = new StringBuilder();
            // The same two-column reset for RecordReturn% tables.
            command12.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'RecordReturn%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         if exists(select * from RecordReturn where UserCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set UserCode=0 where UserCode=''{0}{1}''')
         end 
         if exists(select * from RecordReturn where TransactionorCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set TransactionorCode=0 where TransactionorCode=''{0}{1}''')
         end
         fetch next from cur into @name        
    end
close cur
deallocate cur", LoginID, "X0"));
            strSql.Append(command12.ToString());
            StringBuilder command13 = new StringBuilder();
            // The same two-column reset for RecordQuote% tables.
            command13.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'RecordQuote%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         if exists(select * from RecordQuote where UserCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set UserCode=0 where UserCode=''{0}{1}''')
         end
         if exists(select * from RecordQuote where TransactionorCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set TransactionorCode=0 where TransactionorCode=''{0}{1}''')
         end
         fetch next from cur into @name        
    end
close cur
deallocate cur", LoginID, "X0"));
            strSql.Append(command13.ToString());
            StringBuilder command14 = new StringBuilder();
            // The same two-column reset for RecordOrder% tables.
            command14.Append(string.Format(@"declare @name varchar(30)    
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'RecordOrder%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         if exists(select * from RecordOrder where UserCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set UserCode=0 where UserCode=''{0}{1}''')
         end
         if exists(select * from RecordOrder where TransactionorCode='{0}{1}')
         begin
         execute ('update ' + @name + ' set TransactionorCode=0 where TransactionorCode=''{0}{1}''')
         end
         fetch next from cur into @name 
    end
close cur
deallocate cur", LoginID, "X0"));
            strSql.Append(command14.ToString());
            StringBuilder command15 = new StringBuilder();
            // ModuleChoise% rows whose state holds the "X0" key get state set to 1.
            command15.Append(string.Format(@"declare @name varchar(30)     
declare cur cursor for
select table_name = b.name from sysobjects b where b.name like 'ModuleChoise%'  and xtype='U'   
open cur    
    fetch next from cur into @name 
    while @@fetch_status = 0
    begin
         if exists(select * from ModuleChoise where state='{0}{1}')
         begin
         execute ('update ' + @name + ' set state=1 where state=''{0}{1}''') 
         end
         fetch next from cur into @name 
    end
close cur
deallocate cur", LoginID, "X0"));
            strSql.Append(command15.ToString());
            // StrSql is a second reference to the same builder, so this append extends the batch.
            StringBuilder StrSql = strSql;
            // The last statement removes any LoginSet row equal to the bare id or starting with id
            // plus "X", for example '7', '7X0' and '7X3'. A '%' or '_' inside LoginID would also
            // act as a LIKE wildcard here.
            StrSql.Append(string.Concat(new string[] { " delete from LoginSet where LoginID='", LoginID, "' or LoginID like '", LoginID, "X%'" }));
            // Returns the affected-row count that ExecuteNonQuery reports for the whole batch.
            return DBUtility.SQLiteHelper.ExecuteNonQuery(DBUtility.SQLiteHelper.ConnectionStringLocalTransaction(DBName), strSql.ToString());
        }

        /// <summary>
        /// 重复编号
        /// </summary>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public override int RepeatLoginID(string LoginID,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the LoginSet rows whose LoginID is the given id plus "X0"; 0 means the id is
            // not taken yet.
            StringBuilder command = strSql.Append(string.Format("select UserName from LoginSet where LoginID='{0}{1}'", LoginID, "X0"));
            return DBUtility.SQLiteHelper.ExecuteDataset(DBUtility.SQLiteHelper.ConnectionStringLocalTransaction(DBName), strSql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 在线验证并恢复或停用
        /// </summary>
        /// <param name="loginsetOrIsStop"></param>
        /// <param name="LoginID"></param>
        /// <param name="OperationType"></param>
        /// <returns></returns>
        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName)
        {
            // OperationType "2" sets OnlineVerification and "1" sets LoginIsStop. loginsetOrIsStop
            // "1" writes 1, and any other value writes 0. For example "1", "7", "1" stops login
            // '7X0'.
            StringBuilder strSql = new StringBuilder();
            if (!string.IsNullOrEmpty(OperationType))
            {
                if (OperationType == "2")
                {
                    if (loginsetOrIsStop == "1")
                    {
                        StringBuilder command = strSql.Append(string.Format("update LoginIsStop set OnlineVerification=1 where LoginID='{0}{1}'", LoginID, "X0"));
                    }
                    else
                    {
                        StringBuilder command2 = strSql.Append(string.Format("update LoginIsStop set OnlineVerification=0 where LoginID='{0}{1}'", LoginID, "X0"));
                    }
                }
            }
            // This check is separate from the one above, but OperationType cannot equal both "1"
            // and "2", so at most one update is appended. Null, empty or any other type appends
            // none.
            if (!string.IsNullOrEmpty(OperationType))
            {
                if (OperationType == "1")
                {
                    if (loginsetOrIsStop == "1")
                    {
                        StringBuilder command3 = strSql.Append(string.Format("update LoginIsStop set LoginIsStop=1 where LoginID='{0}{1}'", LoginID, "X0"));
                    }
                    else
                    {
                        StringBuilder command4 = strSql.Append(string.Format("update LoginIsStop set LoginIsStop=0 where LoginID='{0}{1}'", LoginID, "X0"));
                    }
                }
            }
            // Returns the number of LoginIsStop rows the update changed.
            return DBUtility.SQLiteHelper.ExecuteNonQuery(DBUtility.SQLiteHelper.ConnectionStringLocalTransaction(DBName), strSql.ToString());
        }
    }
}
