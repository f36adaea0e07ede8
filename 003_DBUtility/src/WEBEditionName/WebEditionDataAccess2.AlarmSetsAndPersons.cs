/*
 * Reads and writes two tables in the database that DBName selects: alarm settings in
 * CusAlarmSetting, keyed by BTypeID and billnumberID, and employees in zw_Employee, keyed by
 * LoginID. Each method builds a SQL string with every caller value passed through SqlValue and
 * gets the connection from Shove._Web.Utility.GetDataBase(DBName). Writes run through
 * DBHelperSQL.ExecuteSql and reads through UtilityHelper.dbSelect. Calls share no state; they meet
 * only through the tables, so the rows SavePersonData inserts with Effective set to 1 are the ones
 * GetPersonList returns.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取商品库存批次
        /// </summary>
        public override System.Data.DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            return new System.Data.DataTable();
        }
        /// <summary>
        /// 客商商品预警设置
        /// </summary>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            string SqlWhere = "";
            // The type text picks the BillType written to the row. Only this first branch also
            // stores fieldValue2, in WarehouseAlarm; the other two branches ignore it.
            if (type == "采购备货量")
            {
                SqlWhere = "UPDATE CusAlarmSetting SET BillType='采购订单',Quantity='" + SqlValue(fieldValue) + "',WarehouseAlarm='" + SqlValue(fieldValue2) + "' WHERE BTypeID='" + SqlValue(btypeid) + "' AND billnumberID='" + SqlValue(billnumberid) + "'";
            }
            else if (type == "销售备货量")
            {
                SqlWhere = "UPDATE CusAlarmSetting SET BillType='销售订单',Quantity='" + SqlValue(fieldValue) + "' WHERE BTypeID='" + SqlValue(btypeid) + "' AND billnumberID='" + SqlValue(billnumberid) + "'";

            }
            else if (type == "报警库存量")
            {
                SqlWhere = "UPDATE CusAlarmSetting SET BillType='预警设置',Quantity='" + SqlValue(fieldValue) + "' WHERE BTypeID='" + SqlValue(btypeid) + "' AND billnumberID='" + SqlValue(billnumberid) + "'";
            }
            return DBHelperSQL.ExecuteSql(Shove._Web.Utility.GetDataBase(DBName), SqlWhere);
        }
        /// <summary>
        /// 删除商品预警设置
        /// </summary>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            string SqlWhere = "DELETE FROM CusAlarmSetting WHERE billnumberID='" + SqlValue(billnumberid) + "' AND BTypeID='" + SqlValue(btypeid) + "'";
            // Returns true only when at least one row matched both billnumberID and BTypeID.
            if (DBHelperSQL.ExecuteSql(Shove._Web.Utility.GetDataBase(DBName), SqlWhere) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检查商品预警设置
        /// </summary>
        public override System.Data.DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Matches on BTypeID alone, so the table holds every billnumberID setting for that
            // customer.
            string SqlWhere = "SELECT * FROM CusAlarmSetting lv WHERE lv.BTypeID='" + SqlValue(btypeid) + "'";
            return UtilityHelper.dbSelect(Shove._Web.Utility.GetDataBase(DBName), SqlWhere);
        }
        /// <summary>
        /// 获取业务员列表
        /// </summary>
        public override DataTable GetPersonList(string DBName)
        {
            string SqlWhere = "SELECT * FROM zw_Employee Where Effective=1 ";
            return UtilityHelper.dbSelect(Shove._Web.Utility.GetDataBase(DBName), SqlWhere);
        }
        /// <summary>
        /// 检查业务员编号是否存在
        /// </summary>
        public override int IsHavePerson(string LoginID, string DBName)
        {
            string SqlWhere = "SELECT a.emid FROM zw_Employee a  WHERE a.LoginID='" + SqlValue(LoginID) + "'";
            // The result is a row count, so 0 means the LoginID is unused, and a value above 1
            // means it appears more than once.
            return UtilityHelper.dbSelect(Shove._Web.Utility.GetDataBase(DBName), SqlWhere).Rows.Count;
        }

        /// <summary>
        /// 新增业务员
        /// </summary>
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // LoginName is read with the same index, so it must have at least as many entries as
            // LoginID. Each pair becomes a DELETE followed by an INSERT, so saving an existing
            // LoginID replaces its row. For example, two IDs give four statements.
            for (int i = 0; i < LoginID.Count(); i++)
            {
                sb = sb.Append("DELETE FROM zw_Employee WHERE LoginID='" + SqlValue(LoginID[i]) + "'");
                sb = sb.Append(@"  INSERT INTO zw_Employee(Effective,LoginID,LoginName,CreateDate) 
                    VALUES('1','" + SqlValue(LoginID[i]) + @"','" + SqlValue(LoginName[i]) + @"','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"')
                                ");
            }
            // The whole batch goes to the database in a single ExecuteSql call.
            return DBHelperSQL.ExecuteSql(Shove._Web.Utility.GetDataBase(DBName), sb.ToString());
        }
        /// <summary>
        /// 删除业务员数据
        /// </summary>
        public override int DelPersonData(string LoginID, string DBName)
        {
            // Deletes the row outright rather than clearing Effective, so IsHavePerson returns 0
            // for this LoginID afterwards.
            string SqlWhere = "DELETE FROM zw_Employee WHERE LoginID='" + SqlValue(LoginID) + "' ";
            return DBHelperSQL.ExecuteSql(Shove._Web.Utility.GetDataBase(DBName), SqlWhere);
        }
    }
}
