/*
 * Reads and writes per-unit and per-product alarm settings kept as FKoop rows, and builds an
 * inventory report for Excel export, all as SQL text sent through DbHelperSQLP against the
 * connection string for DBName. GetCusPtypeAlarmSet first makes sure a settings row exists for the
 * unit and takes its marktemporary2 value. It may then copy that value into type54 rows, and it
 * returns the product configuration list. GetExcelPtypeStock sends one T-SQL batch that fills a
 * table variable with per-product totals from several bill tables and returns it.
 * UpdatePtypeAlarmSetValue overwrites marktemporary fields chosen by a type key, and SqlName
 * brackets column names taken from caller input.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName {
    /// <summary>
    /// 系统说明：
    /// 
    /// 版本特点：采用统一数据库架构，模块分离架构便于扩展。
    /// 处理内容：1.处理各个版本sql语句不一致时的sql语句相关比如提取配置及增删改查
    /// 编写时间：2022-1-19 11:31:21
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName {
        /// <summary>
        /// 配置单价预警明细信息
        /// </summary>
        /// <param name="btypeid">单标识</param>
        /// <param name="ptypeid">明细标识</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName) {
            // Looks up the unit's settings row (SMasterType 56). Its marktemporary2 becomes
            // alarmData, which the type54 updates further down reuse.
            string sql = string.Format(@"Select * from FKoop where SMasterID=N'{0}' and SMasterType=56", SqlText(btypeid));
            DataTable dt = DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringFactory(DBName), sql).Tables[0];
            string alarmData = string.Empty;

            if (dt.Rows.Count > 0) {
                // When several rows match, only the first row's value is used.
                alarmData = dt.Rows[0]["marktemporary2"].ToString();
            }

            else {
                // With no settings row, the value from GetPtypeAlarmSet is stored as a new FKoop
                // row (FKoopType 4, FKoopClass '50'), so the next call for the same btypeid finds
                // it in the first query.
                alarmData = GetPtypeAlarmSet();
                //处理名称
                string[] arr = new string[9];
                // Only five of the nine slots are filled; string.Concat treats the remaining null
                // entries as empty strings.
                arr[0] = "Insert into FKoop(marktemporary2,SMasterType,SMasterID,FKoopType,MarkName,FKoopClass) values('";
                arr[1] = SqlText(alarmData);
                arr[2] = "',56,'";
                arr[3] = SqlText(btypeid);
                arr[4] = "',4,'分类配置','50')";

                sql = string.Concat(arr);
                int ret = DbHelperSQLP.ExecuteSql(DbHelperSQLP.ConnectionStringFactory(DBName), sql);
            }

            //赋值
            string searchValue = "";
            // A non-empty btypeid leaves out products already listed for that unit in AAA02, in
            // both listing queries; an empty btypeid excludes nothing.
            if (!string.IsNullOrEmpty(btypeid)) {
                searchValue = string.Format(@" and ptypeid not in (Select ptypeid from AAA02 where BTypeid=N'{0}')", SqlText(btypeid));
            }

            string value = string.Empty;
            string str = string.Empty;

            // An empty or null ptypeid skips the Type54 step and returns the listing at once.
            if (string.IsNullOrEmpty(ptypeid)) {
                // Lists product configuration rows (FKoopType 4, FKoopClass 50, SMasterType 56)
                // joined to ptype for fullname, and returns marktemporary2 under the name markseq.
                str = string.Format(@"Select f1.ptypeid,f2.fullname,f1.markCstName,f1.markName,f1.marktemporary2 as markseq from FKoop f1
  join ptype f2 on f2.ptypeid=f1.ptypeid where f1.FKoopType = '4' and f1.FKoopClass = '50' and
  f1.SMasterType='56' {0} ", searchValue);

                return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringFactory(DBName), str).Tables[0];
            }

            else {
                string s1 = ptypeid;
                char[] chars = new char[] { ',' };
                // ptypeid is a comma-separated list of key=value entries. Only the key before the
                // first '=' is used and the value after it is discarded.
                string[] s2 = s1.Split(chars);
                string res;
                for (int i = 0; i < s2.Length; i++) {
                    // Every entry must contain '='. Without one, IndexOf returns -1 and Substring
                    // throws ArgumentOutOfRangeException. The match is case-sensitive, so only the
                    // exact key "type54" takes the first branch.
                    string keyvalue = s2[i].Substring(0, s2[i].IndexOf('='));
                    if (keyvalue == "type54") {
                        // Writes Type54 as a literal column with the value 54 instead of a
                        // bracketed name. It ends in a comma with no space.
                        value += string.Format("Type54={0},", 54);
                    }

                    else if (i == 0) {
                        // Every key adds "[key], ", so keys are separated by single commas.
                        value += string.Format("{0}, ", SqlName(keyvalue));
                    }

                    else {
                        value += string.Format("{0}, ", SqlName(keyvalue));
                    }
                }

                // Example: ptypeid "qty=5" and btypeid "B1" give value "[qty], " and res "Select
                // [qty], Type54 where BTypeID='B1'".
                res = string.Format("Select {0}Type54 where BTypeID='{1}'", value, SqlText(btypeid));
                DataTable dtAlarm = DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringFactory(DBName), res).Tables[0];
                // Every returned row must have a BTypeID column. That value picks the FKoop row
                // (FKoopClass '1', FKoopType '4', MarkName 'type54') whose marktemporary2 is
                // replaced with alarmData.
                if (dtAlarm.Rows.Count > 0) {
                    string str_sql = string.Empty;
                    for (int j = 0; j < dtAlarm.Rows.Count; j++) {
                        string[] arrw = new string[9];
                        // Each pass puts the text built so far in front and adds one more update
                        // that starts with ';'. Three rows give a single batch of three updates,
                        // sent in one ExecuteSql call.
                        arrw[0] = str_sql;
                        arrw[1] = ";update FKoop set marktemporary2 = '";
                        arrw[2] = SqlText(alarmData);
                        arrw[3] = "' where FKoopClass = '1' and FKoopType = '4' and MarkName = 'type54' and SMasterID = '";
                        arrw[4] = SqlText(Convert.ToString(dtAlarm.Rows[j]["BTypeID"]));
                        arrw[5] = "'";
                        str_sql = string.Concat(arrw);
                    }
                    int ret = DbHelperSQLP.ExecuteSql(DbHelperSQLP.ConnectionStringFactory(DBName), str_sql);
                }
                // Same listing as the empty-ptypeid branch, run after any type54 updates.
                str = string.Format(@"Select f1.ptypeid,f2.fullname,f1.markCstName,f1.markName,f1.marktemporary2 as markseq from FKoop f1
  join ptype f2 on f2.ptypeid=f1.ptypeid where f1.FKoopType = '4' and f1.FKoopClass = '50' and
  f1.SMasterType='56' {0} ", searchValue);

                return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringFactory(DBName), str).Tables[0];
            }
        }

        /// <summary>
        /// Excel导出商品库存报表
        /// </summary>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="cusid">往来单位标识字符串</param>
        /// <param name="empid">人员小类标识字符串</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override System.Data.DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName) {
            StringBuilder sqlStr = new StringBuilder();
            string Validation = "";//时间区间验证条件

            //时间区间拼接条件
            if (!string.IsNullOrEmpty(StartTime)) {
                // Both bounds are strict, so a bill dated exactly StartTime or EndTime is not
                // included.
                Validation += string.Format(" and P.BillDate> N'{0}'", SqlText(StartTime));
            }

            if (!string.IsNullOrEmpty(EndTime)) {
                Validation += string.Format(" and P.BillDate< N'{0}'", SqlText(EndTime));
            }

            //往来单位小类过滤
            if (!string.IsNullOrEmpty(cusid)) {
                // All conditions use alias P and join with AND, so giving cusid and empid together
                // requires both to match.
                Validation += string.Format(" and P.CTypeid= N'{0}'", SqlText(cusid));
            }

            //人员小类过滤
            if (!string.IsNullOrEmpty(empid)) {
                Validation += string.Format(" and P.ETypeid= N'{0}'", SqlText(empid));
            }


            // @tb1 holds one row per product, and all its numbers start at 0. Each outer WHILE
            // pass picks one product not yet in @tb1 and inserts it. Of the TOP 2 rows, the
            // variable keeps the value of the last row assigned. The loop runs once per missing
            // product and stops when every ptypeid is present. decimal declared without precision
            // is decimal(18,0), so qty and cost values are kept as whole numbers.
            sqlStr.Append(@"Declare @ptypeid varchar(50)
                                 ,@stypeid int
                                 ,@btypeid varchar(50)
                             ,@billdate datetime 

                              
                               Declare @tb1  TABLE (
                                  ptypeid varchar(50),
                                  skuid int,
                                  qty decimal,
                                  totalCost decimal,
                                  HighestQty decimal,
		                          maxtmpprice decimal,
		                          lastprice decimal,
		                          maxPpricetmp decimal,
		                          maxBpriceTmp decimal
                                )


                       


                 WHILE EXISTS (SELECT * from ptype where ptypeid not in (SELECT ptypeid from @tb1))
                 BEGIN

                 SELECT top 2 @ptypeid =ptypeid from ptype where ptypeid not in (SELECT ptypeid from @tb1)
     
                 
                    INSERT INTO @tb1
                      SELECT  @ptypeid,0 a1,0,0,0,0 ,0,0,0 ");

            // Inside each outer pass, cursor C1 is declared, run, closed and deallocated again,
            // one row per bill line, each with a STypeID code. Buy_ChkInvoice gives 10 or 11 for
            // 7407 by the sign of BalPayIndex, otherwise 2. Oth_Deliver gives 13.
            // Oth_LeftOutInvoice gives 14 or 15. Oth_CheckInvoice gives 0, 120/121, 150/151 or
            // 60/61. Validation follows the WHERE of the last UNION ALL branch, so the date, unit
            // and person filters restrict only the Oth_CheckInvoice rows.
            sqlStr.Append(@" DECLARE C1 CURSOR FOR
                  select BTypeID,case when P.BillType=7407 and BalPayIndex>0  then 10 
                                      when P.BillType=7407 and BalPayIndex<0 then 11 else 2 end as STypeID
		                                     , billdate 
		                                      from Buy_ChkInvoice as P
                                             inner join Buy_ChkInvoiceSub as S on P.billno=S.billno                                        
                                                          AND BillType in(7408,7407) 
		                                                  WHERE BillType IN(7407, 7408)  
                                          Union all
	                                      SELECT BTypeID, 13 as STypeID ,BillDateStart
	                                      from Oth_Deliver as I  
	                                      inner join Oth_DeliverSub as S on I.BillNo = S.BillNo
                                      WHERE BillType = 8103 
                                           Union all
	                                       SELECT BTypeID, CASE WHEN BalPayIndex > 0 then 14 else 15 END as STypeID ,                                         billdate 
	                                       from Oth_LeftOutInvoice as I  
	                                       inner join Oth_LeftOutInvoiceSub as S on I.BillNO = S.BillNO
                                           WHERE BillType = 8105 


	                                      Union all
	                                         SELECT BTypeID, CASE BillType  
	                                                         WHEN 8101 then 0 
	                                                         WHEN 8260 then  CASE Direction WHEN 1 THEN 120 ELSE 121 END
	                                                         WHEN 8641 then  CASE Direction WHEN 1 THEN 130 ELSE 131 END
	                                                         WHEN 8642 then  CASE Direction WHEN 1 THEN 140 ELSE 141 END
	                                                         WHEN 8107 then  CASE BillAttribute WHEN 0 THEN 150 ELSE 151 END
	                                                         ELSE  CASE BillAttribute WHEN 0 THEN 60 ELSE 61 END END STypeID  ,
		                                     BillDateStart
		                                      from Oth_CheckInvoice as P
                                          WHERE ((BillType = 8101and ExceedIndex > 0 and direction=0 )                                           
                                           OR ((BillType = 8260)and direction=2) OR ((BillType = 8260 or BillType = 8107) and direction=1 and BillAttribute=0))  " + Validation);

            // One STypeID can fall in more than one IF list below; the IFs are chained with ELSE,
            // so a single cursor row runs only the first matching update block. For example, 13
            // runs only the Oth_Deliver block.
            sqlStr.Append(@"
                  OPEN C1

              FETCH NEXT FROM C1 INTO @btypeid,@stypeid,@billdate

               WHILE(@@fetch_status=0)
              BEGIN

                          if @stypeid in(2,7,10,11,14,15,50,51,53,55,64,51,60,15,16,30,32,40,64)            
                            BEGIN 
                            UPDATE tb1 SET tb1.HighestQty=S.qty
                            FROM @tb1 AS tb1
                            inner join Buy_ChkInvoiceSub as S on  tb1.ptypeid=S.pTypeID and S.skuid=0
                            inner join Buy_ChkInvoice as P on S.billno=P.billno and P.BillType in(7407,7408)    							
							WHERE  tb1.maxtmpprice<S.qty AND P.BillDate=@billdate	AND tb1.ptypeid=@ptypeid	
                                  
                            UPDATE  tb1
                               SET  tb1.qty=tb1.qty+S.qty
						      ,tb1.totalCost=tb1.totalCost+S.totalCost
                              ,tb1.maxtmpprice=S.Qty
							  FROM @tb1 AS tb1
                              inner join Buy_ChkInvoiceSub as S on  tb1.ptypeid=S.pTypeID and S.skuid=0
                              inner join Buy_ChkInvoice as P on S.billno=P.billno and P.BillType in(7407,7408)  
					          AND P.BillDate=@billdate AND tb1.ptypeid=@ptypeid
	                        END 
	
                           ELSE if @stypeid in(13,18,19,20,21,22,23,24,25,27,28,29,30,31,32,33,34,35,36,37,38,39,40,41,42,43,44,46,47,48,49,52,54,56,57,58,59,60,65,66,67,68)   
                            BEGIN 
								UPDATE tb1 SET tb1.HighestQty=S.qty
                                FROM @tb1 AS tb1
                                inner join Oth_DeliverSub as S on  tb1.ptypeid=S.pTypeID and S.skuid=0  
                                inner join Oth_Deliver as P on S.billno=P.billno and P.BillType=8103		
                                WHERE  tb1.maxtmpprice<S.qty	AND p.BillDateStart=@billdate AND tb1.ptypeid=@ptypeid

                                UPDATE  tb1
                                  SET  tb1.qty=tb1.qty-S.qty
						               ,tb1.totalCost=tb1.totalCost-S.totalCost
                                       ,tb1.maxtmpprice=S.Qty
                                  FROM @tb1 AS tb1
                                    inner join Oth_DeliverSub as S on  tb1.ptypeid=S.pTypeID and S.skuid=0 
                                    inner join Oth_Deliver as P on S.billno=P.billno and P.BillType=8103   
    					        WHERE  p.BillDateStart=@billdate	   AND tb1.ptypeid=@ptypeid 
                             end

                          ELSE if @stypeid in(8,13,20,21,23,30,31,60,58,64)            
                            BEGIN 
                               UPDATE tb1 SET tb1.HighestQty=S.qty
                            FROM @tb1 AS tb1
                            inner join Oth_LeftOutInvoiceSub as S on  tb1.ptypeid=S.pTypeID and S.skuid=0
                            inner join Oth_LeftOutInvoice as P on S.billno=P.billno and P.BillType=8105 
							WHERE  tb1.maxtmpprice<S.qty	AND P.BillDateStart=@billdate AND tb1.ptypeid=@ptypeid
                                  
                                UPDATE  tb1
                                   SET   tb1.qty=tb1.qty-S.qty
					                    ,tb1.totalCost=tb1.totalCost-S.totalCost
                                        ,tb1.maxtmpprice=S.Qty
                                  FROM @tb1 AS tb1
                                    inner join Oth_LeftOutInvoiceSub as S on  tb1.ptypeid=S.pTypeID and S.skuid=0
                                    inner join Oth_LeftOutInvoice as P on S.billno=P.billno and P.BillType=8105
						          WHERE    P.BillDateStart=@billdate	AND tb1.ptypeid=@ptypeid 
	                            END 
	
                            ELSE if @stypeid in(0,7,10,11,13,31,38,46,54,56,44,50,51) 
                            BEGIN 
							  UPDATE tb1 SET tb1.HighestQty=S.qty
                              FROM @tb1 AS tb1
                              inner join Oth_CheckInvoiceSub as S on  tb1.ptypeid=S.pTypeID and S.skuid=0                            
                              inner join Oth_CheckInvoice as P on S.billno=P.billno and P.BillType in(8101,8107,8260,8640,8641,8642) 
							  WHERE  tb1.maxtmpprice<S.qty	AND P.BillDateStart=@billdate AND tb1.ptypeid=@ptypeid
							  UPDATE  tb1
                                  SET  tb1.qty=tb1.qty+S.qty
						            ,tb1.totalCost=tb1.totalCost+S.totalCost
                                    ,tb1.maxtmpprice=S.qty 
                                  FROM @tb1 AS tb1
                                 inner join Oth_CheckInvoiceSub as S on  tb1.ptypeid=S.pTypeID and S.skuid=0                            
                                inner join Oth_CheckInvoice as P on S.billno=P.billno and P.BillType in(8101,8107,8260,8640,8641,8642) 
                            WHERE  p.BillDateStart=@billdate AND tb1.ptypeid=@ptypeid
                            END
                     FETCH FROM C1 INTO @btypeid,@stypeid,@billdate
                -- FETCH NEXT FROM C1 INTO @btypeid,@stypeid,@billdate

              END
              CLOSE C1
              DEALLOCATE C1 END 
              SELECT * FROM @tb1 ");

            // Each cursor row updates @tb1 only for the current @ptypeid and for sub-rows with
            // skuid 0 on that bill date. In the chained IFs, codes 2, 10, 11, 14, 15 and 60 reach
            // the first block, which reads Buy_ChkInvoice and adds. Code 13 reaches Oth_Deliver,
            // which subtracts, and 0 reaches Oth_CheckInvoice, which adds. Codes 61, 120, 121, 150
            // and 151 match no list. HighestQty takes a line's qty only when that qty exceeds
            // maxtmpprice, and each applied line then sets maxtmpprice to its own qty. From 0, a
            // line of 5 sets both to 5; a later line of 3 keeps HighestQty at 5 and sets
            // maxtmpprice to 3. FETCH without NEXT moves forward as FETCH NEXT does.
            return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringFactory(DBName), sqlStr.ToString()).Tables[0];
        }

        /// <summary>
        /// Updates the FKoop rows with FKoopType '4' for unit btypeid and FKoopClass billnumberid.
        /// The type key decides which columns change, and the method returns what ExecuteSql
        /// returns.
        /// </summary>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName) {
            string sql = "";

            if (type == "type60") {

                string[] arr = new string[9];
                // "type60" writes fieldValue into marktemporary and fieldValue2 into
                // marktemporary2.
                arr[0] = "update FKoop set marktemporary = '";
                arr[1] = SqlText(fieldValue);
                arr[2] = "',marktemporary2 = '";
                arr[3] = SqlText(fieldValue2);
                arr[4] = "' where FKoopType = '4' and SMasterID = '";
                arr[5] = SqlText(btypeid);
                arr[6] = "' and FKoopClass = '";
                arr[7] = SqlText(billnumberid);
                arr[8] = "'";
                sql = string.Concat(arr);
            }

            else if (type == "type59") {

                string[] arr = new string[9];
                // "type59" writes only marktemporary. fieldValue2 is not used.
                arr[0] = "update FKoop set marktemporary = '";
                arr[1] = SqlText(fieldValue);
                arr[2] = "' where FKoopType = '4' and SMasterID = '";
                arr[3] = SqlText(btypeid);
                arr[4] = "' and FKoopClass = '";
                arr[5] = SqlText(billnumberid);
                arr[6] = "'";
                sql = string.Concat(arr);
            }

            else if (type == "type54") {

                string[] arr = new string[9];
                // "type54" builds the same statement as "type59".
                arr[0] = "update FKoop set marktemporary = '";
                arr[1] = SqlText(fieldValue);
                arr[2] = "' where FKoopType = '4' and SMasterID = '";
                arr[3] = SqlText(btypeid);
                arr[4] = "' and FKoopClass = '";
                arr[5] = SqlText(billnumberid);
                arr[6] = "'";
                sql = string.Concat(arr);
            }

            // For any other type, sql is still the empty string when it is passed to ExecuteSql.
            return DbHelperSQLP.ExecuteSql(DbHelperSQLP.ConnectionStringFactory(DBName), sql);
        }

        /// <summary>
        /// Trims the name, doubles every ']' and wraps the result in brackets, so "a]b " becomes
        /// "[a]]b]". A null name throws NullReferenceException.
        /// </summary>
        private static string SqlName(string name) {
            return "[" + name.Trim().Replace("]", "]]") + "]";
        }
    }
}
