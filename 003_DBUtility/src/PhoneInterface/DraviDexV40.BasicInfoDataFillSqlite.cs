/*
 * Copies supplier, price level, warehouse, storage location, department, employee, product
 * category, product and warehouse-entry rows from staging tables in a SQLite database into the
 * application's own tables. It issues one SQL batch per step through
 * SQLHelperFactory.CreateHelper().ExecuteNonQuery and stops at the first batch whose result is
 * negative. Most target tables are emptied first, and each copied id is shifted by a fixed offset.
 * The purchase bills built at the end use the same offsets, so they point at the suppliers,
 * warehouses, locations and products copied earlier. When typeid matches a StringTable entry, a
 * final series of DbTable.ISunTable calls runs against the same database.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Support;
namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// Runs every step in a fixed order on the database named by DbName; connectstr and
        /// EditionName are used only by the ISunTable calls, and typeid only selects whether those
        /// calls run.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            bool flag = false;
            StringBuilder strSql = new StringBuilder();
            // Opens a transaction with a plain "Begin;" before any changes; a negative result from
            // the helper counts as failure here and at every later call.
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, "Begin;") < 0)
            {
                return flag;
            }
            strSql.Clear();
            // TotalValue is rebuilt on each pass of the loop and written into the Date column of
            // that pass's provider rows.
            string TotalValue = null;
            int Count;
            // Copies suppliers in pages of 500 rows, with Count as the row offset: 0, 500, …,
            // 40000, which is 81 pages, so at most 40,500 supplier rows are read.
            for (Count = 0; Count < 40001; Count = Count + 500)
            {
                strSql.Clear();
                // The prefix depends only on Count: Count 0 gives "2022-02500-01", and Count 37500
                // takes the else branch and gives "2022-40000-01".
                if (Count < 37500)
                {
                    TotalValue = "2022-0" + (Count + 2500) + "-01";
                }
                else
                {
                    TotalValue = "2022-" + (Count + 2500) + "-01";
                }
                StringBuilder strSql1 = new StringBuilder();
                // LIMIT {1},{2} reads 500 rows starting at offset Count; each ProviderID is
                // SupplierID plus 2000, and every other column is a constant or an empty string.
                strSql1.AppendFormat(@"insert into Provider ( ProviderID, CompanyName, Bank, AccountNumber, Name, Tel, Address, HandPhone, ContactPhone, Fax, Email, Zip, Taxid,
                               PYM,  Creator, Date,Remark,Tax,INIT,Leader,Level,ContactLevel,ContactOne,ContactTwo,TaxcNo,MinJE,MaxJE,LeadTime,InitJE,TypeID)
                               select (SupplierID+2000) as ProviderID,CategoryName,'' as Bank,'' as AccountNumber,'' as Name,PhoneNumber as Tel,'' as Address,'' as HandPhone,'' as ContactPhone,
                        '' as Fax,'' as Email,'' as Zip,'' as Taxid,SupplierName as PYM,1 as Creator,datetime('now', 'localtime') as Date,'' as Remark,0 as Tax,0 as INIT,
                        EmployeeID as Leader,0 as Level,0 as ContactLevel,0 as ContactOne,0 as ContactTwo,'' as TaxcNo,0 as MinJE,0 as MaxJE ,0 as LeadTime,0 as InitJE,0 as TypeID from {0}
                        Limit {1},{2} ;", "tempSuppliers", Count, 500);
                // Overwrites Date for ProviderIDs 2000+Count through 2499+Count, e.g. 2500..2999
                // when Count is 500; this range is based on the id, not on which rows the page
                // inserted.
                strSql1.AppendFormat(@"update Provider set Date='{0}' where ProviderID>={1} and ProviderID<={2}", TotalValue, (2000 + Count), (1999 + Count + 500));
                // Each page is wrapped in a savepoint named ProviderPage that is released right
                // after the insert and update, nested inside the transaction opened at the start.
                strSql.AppendFormat(@"SAVEPOINT ProviderPage;");
                strSql.AppendFormat(strSql1.ToString());
                strSql.Append(@";RELEASE ProviderPage;");
                // Any failed page ends the whole method with false, leaving the pages already run
                // inside the open transaction.
                if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
                {
                    return flag;
                }
            }
            strSql.Clear();
            // Removes providers with an empty CompanyName and those the charindex test matches.
            strSql.Append("delete from Provider where CompanyName='' or charindex(QPTop仓库名称,CompanyName)>0;");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            strSql.Clear();
            // Replaces all price types; each PriceTypeID is CustomerPriceLevelID plus 2000, and
            // only level 1 is marked as a system type.
            strSql.Append(@"delete from PriceType;");
            strSql.Append(@"insert into PriceType ( PriceTypeID, TypeName, TypeCode, Remark, OrderID, ProportionID, PriceTypeName,isSys )
                         select ( CustomerPriceLevelID+2000) as PriceTypeID,PriceLevelName as TypeName,PriceLevelID as TypeCode,Note as Remark,CustomerPriceLevelID as OrderID,0 as ProportionID,PriceLevelName as PriceTypeName,case CustomerPriceLevelID when 1 then 1 else 0 END as isSys from CustomerPriceLevel;");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            strSql.Clear();
            // Passed through Append, not AppendFormat, so the text '{0}' is sent to SQLite as it
            // stands.
            strSql.Append("update PriceType set isSys=1 where TypeName='{0}'");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            strSql.Clear();
            strSql.Clear();
            // Empties Warehouse on its own before the copy below; a failure here still returns
            // false.
            strSql.Append("delete from Warehouse;");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            strSql.Clear();

            // New warehouse ids are WarehouseID plus 10000. The second statement shifts the same
            // rows in tempWarehouse, so staging rows carry the ids now stored in Warehouse. Both
            // statements use the same charindex filter.
            strSql.AppendFormat(@"Insert into Warehouse(WarehouseID,Name,ParentID,Remark,ShortName,RegionName,statIndex,Employee,Level,stat) 
                         select (WarehouseID+10000) as WarehouseID,WarehouseName  as Name ,0 as ParentID,'' as Remark,'' as ShortName,WarehouseName as  RegionName,0 as statIndex,'' as Employee,0 as Level,1 as stat  from {0} where charindex(QPTop仓库名称,WarehouseName )=0;
                          update {0} set  WarehouseID=(WarehouseID+10000)  where  charindex(QPTop仓库名称,WarehouseName )=0;",
                          "tempWarehouse");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            strSql.Clear();
            // Only locations in the shifted id range (WarehouseID of 10000 or more) are deleted,
            // so rows below that range stay.
            strSql.Append("delete from StockPosition where WarehouseID>=10000;");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            strSql.Clear();
            // StockID and WarehouseID are both offset by 10000 to match the copied warehouses; the
            // update then shifts tempWarehouseAllocation the same way, so later steps see the new
            // ids in the staging table.
            strSql.AppendFormat(@"insert into   StockPosition
                         (StockID, Code, Name, PYM, WarehouseID, Memo, Stat)
                         select (WarehouseAllocationID+10000) as StockID,WarehouseAllocationID  as Code,WarehouseAllocationName as Name,UsePYM as PYM ,
                         (WarehouseID+10000) as WarehouseID,Note as Memo,UsedFlag as Stat from {0} where charindex(QPTop仓库名称,WarehouseAllocationName)=0;
                         update {0} set WarehouseAllocationID=(WarehouseAllocationID+10000)  where charindex(QPTop仓库名称,WarehouseAllocationName)=0;", "tempWarehouseAllocation");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            strSql = new StringBuilder();
            // flag is set to true here, so every "return flag" after this point returns true; only
            // the ISunTable checks at the end can still return false.
            flag = true;
            strSql = new StringBuilder();
            // Departments become level 1 personnel entries with type 4, ids DepartmentID plus
            // 10000, replacing any existing level 1 rows.
            strSql.Append(@"delete from PersonnelFiles where LEVEL=1;");
            strSql.Append(@"insert into PersonnelFiles(PersonnelFilesID,Name,SetName,Type,Level,stat,Podsop)
                     select (DepartmentID+10000) as PersonnelFilesID,DepartmentName as Name,'' as SetName,4 as Type,1 as Level,1 as stat ,'' as Podsop from Department;");
            strSql.Append(@"select Count(*) from PersonnelFiles");
            // The whole batch, including the Count(*) select, runs through ExecuteNonQuery, and
            // its result is not checked for failure.
            int PersonnelCount = SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString());
            strSql = new StringBuilder();
            #region 员工
            strSql.Clear();
            // Deletes existing employee entries (type 1 below level 1), then removes rows above id
            // 10000 from the two child tables when no matching PersonnelFiles row is left. The
            // delete must run first so the cleanup sees the reduced parent table.
            strSql.Append(@"delete from PersonnelFiles where type=1 and Level>1;
                         delete from PersonnelFilesSon where PersonnelFilesID>10000 and PersonnelFilesID not in (select PersonnelFilesID from PersonnelFiles);
                         delete from PersonnelFilesGrandson where PersonnelFilesID>10000 and PersonnelFilesID not in (select PersonnelFilesID from PersonnelFiles);");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            strSql.Clear();
            // Each employee gets id EmployeeID plus 40000 in PersonnelFiles, PersonnelFilesSon and
            // PersonnelFilesGrandson, so all three rows for one employee share the same key.
            strSql.Append(@"insert into  PersonnelFiles
                         (PersonnelFilesID, Name, SetName, Type, Level, stat, Podsop)
                         select  (EmployeeID+40000) as PersonnelFilesID,EmployeeName as Name,'0' as  SetName,1 as  Type,2 as  Level,1 as stat,'0' as  Podsop from Employee;
                         insert into  PersonnelFilesSon
                         (PersonnelFilesID,		Salesman)
                         select  (EmployeeID+40000) as PersonnelFilesID,EmployeeName as Employee from Employee;
                         insert into PersonnelFilesGrandson
                         (PersonnelFilesID,		Contacts,		PhoneNumber,		Position)
                         select (EmployeeID+40000) as PersonnelFilesID,EmployeeName  as  Contacts,PhoneNumber as PhoneNumber,'' as Position from Employee;");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            #endregion
            #region 商品分类
            strSql.Clear();
            // The first statement empties ProductType, so the filtered delete after it has no rows
            // left to remove.
            strSql.Append(@"delete from ProductType;
                         delete from ProductType where TypeID>100;");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            strSql.Clear();
            // Every category becomes a top-level product type (Parent 0, Layer 1) with TypeID
            // equal to ProductCategoryID plus 100 and Code equal to the unshifted id.
            strSql.Append(@"Insert into ProductType
                         (TypeID,Code,Name,Parent,Layer,Leaf,Remark,Creator,Date,Stat,PYM,SortGID,SortGName,Top,Sys,TypeRate)
                         select (ProductCategoryID+100) as TypeID,ProductCategoryID as Code,ProductCategoryName as Name,0 as Parent,1 as Layer,0 as Leaf,'' as Remark,0 as Creator,
                         datetime('now', 'localtime')  as Date,1 as Stat,UsePYM as PYM,UsePYM as SortGID,ProductTypeName as SortGName, 0 as Top,0 as Sys,0 as TypeRate from ProductCategory;");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            #endregion
            #region 商品资料
            strSql.Clear();
            strSql.Append(@"delete from ProductInfoEx;");
            // ProductInfoEx ids are ProductID plus 500000. tempProduct is then shifted by the same
            // amount in place. ProductTypeBindProperty is reset to the single all-zero row that
            // the final select builds.
            strSql.AppendFormat(@"Insert into ProductInfoEx (ProductID, AuxUnit3, ConversionAux3, PriceAux3)
                         Select (ProductID +500000) as ProductID,QuantityUnitID+10 as AuxUnit3,1 as ConversionAux3,StandardPrice as PriceAux3 From {0};
                         update {0} SET ProductID = ProductID +500000;
                         Delete From ProductTypeBindProperty;
                         insert into ProductTypeBindProperty(PValue,PID,TypeID,SID,BindState,IsLeft)
                         Select 0 as PValue,0 as PID,0 as TypeID,0 as SID,1 as BindState,1 as IsLeft;", "tempProduct");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            #endregion
            #region 采购单主表
            strSql.Clear();
            // SaleDate comes from the string table and becomes part of every purchase bill number;
            // it must be the same text here and in the detail insert so detail rows match their
            // headers.
            string SaleDate = StringTable.GetString(12982);
            strSql.AppendFormat(@"delete from PIMain;");
            // Only placeholder {1} is used, so BillNo is 'PI1000', then SaleDate, then
            // WarehouseEntryID. '2000'+SupplierID adds 2000 as a number, matching the ProviderID
            // offset. Only entries with Status=1 are copied.
            strSql.AppendFormat(@"insert into PIMain (	BillNo,		Array,		SupplierID,		SaleStyle,		HandlerID,	DepotID,	Reserved,	Discount,		YingFu,		PrePayment,
                         POrderBillMain,	KindCount,	TotalQty,	TotalAmount,	TaxRate,	TaxAmount,	AllAmount,	RealAmount,	OweCash,	UsePrePayment,	InInvoice,
						 WipeZero,Derate,PayDate,ArrDate,UnitCost,DocumentNumber,HasPayment,HasIn,OweInAmount,DerateAll,TransArrivalDate,ApplyOrderBillNo,DeliveryBillNo,PriceDate,
	                     DiscountReason,DiscountComputMode,PayRemark,StockDate,SendBillNo,TransNo,ConsignorMobilePhone,ConsignorContacts,ExpectedTime,LinkMobile,Linkman,
	                     SureStock,Flag,DeliveryAmount,Tolleperiod,Carrier,Consignee,CarNumber,Driver,Freight,Remark,MoneyWipeZero,PrintTimes,InvoiceType,Discounts,LeaveAmount,
	                     Creator,Date,Auditor,AuditDate,BrightCP,AccountUnComputCost,CounterComputCost,UseFastCost,PurOrder,InMobile,InContacts,GoBillNo,OrderHeadID,BillProperty,
	                     StockOrder,TempSave,AccountingStyle,InvoiceNumber,TempSaveDate,ConsignorPhone,PayDue,PriceTypeID)
                         select 'PI1000'||'{1}'||WarehouseEntryID  as BillNo,1 as  Array,'2000'+SupplierID as SupplierID,0 as  SaleStyle,21 as  HandlerID,(WarehouseID+10000) as  DepotID,0 as Reserved,0 as Discount,0 as  YingFu,0 as PrePayment,
                         '' as  POrderBillMain,0 as KindCount,0 as  TotalQty,Amount as  TotalAmount,0 as  TaxRate,0 as  TaxAmount,Amount as  AllAmount,0 as  RealAmount,0 as  OweCash,0 as  UsePrePayment,0 as  InInvoice,
						-1 as WipeZero,0 as Derate,datetime('now', 'localtime') as PayDate,datetime('now', 'localtime') as ArrDate,0 as UnitCost,0 as DocumentNumber,0 as HasPayment,0 as HasIn,0 as OweInAmount,0 as DerateAll,
                         datetime('now', 'localtime') as TransArrivalDate,'' as ApplyOrderBillNo,'' as DeliveryBillNo,datetime('now', 'localtime') as PriceDate,'' as DiscountReason,'' as DiscountComputMode,'' as PayRemark,
                         datetime('now', 'localtime') as StockDate,'WarehouseEntryID_'||WarehouseEntryID as SendBillNo,'' as TransNo,'' as ConsignorMobilePhone,'' as ConsignorContacts,datetime('now', 'localtime') as ExpectedTime,
                         '' as LinkMobile,'' as Linkman,0 as SureStock,1 as Flag,0 as DeliveryAmount,0 as Tolleperiod,0 as Carrier,0 as Consignee,'' as CarNumber,'' as Driver,0 as Freight,Summary as Remark,0 as MoneyWipeZero,0 as PrintTimes,
                         0 as InvoiceType,0 as Discounts,0 as LeaveAmount,0 as Creator,datetime('now', 'localtime') as Date,0 as Auditor,datetime('now', 'localtime') as AuditDate,0 as BrightCP,0 as AccountUnComputCost,0 as CounterComputCost,0 as UseFastCost,
                         0 as PurOrder,'' as InMobile,'' as InContacts,0 as GoBillNo,0 as OrderHeadID,0 as BillProperty,0 as StockOrder,0 as TempSave,0 as AccountingStyle,0 as InvoiceNumber,datetime('now', 'localtime') as TempSaveDate,
                         '' as ConsignorPhone,'' as PayDue,0 as PriceTypeID from tempWarehouseEntry where Status=1;", "{", SaleDate);
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            #endregion
            #region 采购单副表
            strSql.Clear();
            // Clears all four purchase detail tables in one batch before any detail rows are
            // inserted.
            strSql.Append("delete from PIDetail;");
            strSql.Append("delete from PIListing;");
            strSql.Append("delete from PIPurchase;");
            strSql.Append("delete from PIRefmsg;");
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            strSql.Clear();
            // Builds PIID with the same expression and Status=1 filter as BillNo above, which is
            // what ties each detail row to its header. Product and location ids get the 500000 and
            // 10000 offsets used when those were copied. Because of the LEFT join, an entry with
            // no detail rows still produces one row with null detail columns.
            strSql.AppendFormat(@"insert into PIDetail(PIID,IndexID,ProductID,TaxPrice,TaxAmount,PriceTax,StockID,OrderNo,Qty,PriceDate,SienceAmount,Remark)
                         select 'PI1000'||'{1}'||tempWarehouseEntry.WarehouseEntryID as PIID,
                         tempWarehouseEntryDetail.WarehouseEntryDetailID as IndexID,
		                 tempWarehouseEntryDetail.ProductID+500000 as ProductID,
		                 UnitPrice as TaxPrice,Amount as TaxAmount,0 as PriceTax,
                         (WarehouseAllocationID+10000) as StockID,
                         '' as OrderNo,
                         Quantity as Qty,
                         datetime('now', 'localtime') as PriceDate, (Quantity*UnitPrice) as SienceAmount,
                         Summary as Remark
		                 from tempWarehouseEntry LEFT join tempWarehouseEntryDetail on tempWarehouseEntry.WarehouseEntryID=tempWarehouseEntryDetail.WarehouseEntryID where Status=1;", "{", SaleDate);
            if (SQLHelperFactory.CreateHelper().ExecuteNonQuery(DbName, strSql.ToString()) < 0)
            {
                return flag;
            }
            #endregion
            // Returns before the ISunTable step, and with flag already true, when the object named
            // by this string-table entry is not found with type "U".
            if (!DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U"))
            {
                return flag;
            }
            // The ISunTable calls below run only when typeid equals this string-table entry; for
            // any other value the method goes straight to returning true.
            if (typeid == StringTable.GetString(14008))
            {
                string Sql = StringTable.GetString(2975196);
                // Each call passes the database, an SQL text and a second string from the string
                // table, plus connectstr and EditionName. The twelve calls run in order, and the
                // first one that returns false makes the whole method return false.
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1264526), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(2976310);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1263465), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(2977098);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1270053), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(1268416);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1268852), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(1271331);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1271557), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(2978406);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1274282), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(2979152);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1279363), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(2980542);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1280682), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(2981332);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1281475), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(2981900);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1282286), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(2982570);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1283966), connectstr, EditionName))
                {
                    return false;
                }
                Sql = StringTable.GetString(2983416);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), Sql, StringTable.GetString(1284395), connectstr, EditionName))
                {
                    return false;
                }
            }
            // Reached after all steps have run, or after the ISunTable calls were skipped because
            // typeid did not match.
            return true;
        }
    }
}
