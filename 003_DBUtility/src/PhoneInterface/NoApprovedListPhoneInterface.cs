/*
 * Collects unapproved bills for an operator by running two stored procedures with the same filter
 * values. The rows of the second result are then appended to the first result, which is returned.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Support;
namespace DBUtility.PhoneInterface
{
  public class NoApprovedListPhoneInterface : LanriRix
  {
    public NoApprovedListPhoneInterface()
    {

    }


    /// <summary>
    /// 查询未审核单据列表
    /// </summary>
    /// <param name="DbName">数据库名称</param>
    /// <param name="OperatorId">操作员</param>
    /// <param name="StartDate">开始日期</param>
    /// <param name="EndDate">结束日期</param>
    /// <param name="BillCode">单据编号</param>
    /// <param name="BillTypeID">单据类型</param>
    /// <param name="Comment">备注</param>
    public override DataTable GetNoApproved(String DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
    {
      // When BillTypeID concatenated with entry 1596 trims to empty and BillTypeID is null, it is
      // set to an empty string.
      if (String.Equals((BillTypeID + StringTable.GetString(1596)).Trim(), ""))
      {
        if (BillTypeID == null)
        {
          BillTypeID = "";

        }
      }


      DataTable dt = new DataTable();
      DataTable temtable = new DataTable();
      // An AudState equal to entry 12982 is sent to both procedures as an empty string.
      if (String.Equals(AudState, StringTable.GetString(12982)))
      {

        AudState = "";
      }

      // Three values are fixed from StringTable. OperatorId, AudState and BillCode come from the
      // caller and are bound as parameters rather than spliced into text.
      IDataParameter[] parm1_1 = {
                                     new SqlParameter(StringTable.GetString(1630400),StringTable.GetString(2463411)),
                                     new SqlParameter(StringTable.GetString(2463426),StringTable.GetString(39499)),
                                     new SqlParameter(StringTable.GetString(1567702),OperatorId),
                                     new SqlParameter(StringTable.GetString(2463443), StringTable.GetString(12982)),
                                     new SqlParameter(StringTable.GetString(1243485),AudState),
                                     new SqlParameter(StringTable.GetString(2463458),BillCode)
                                     };
      dt = MySql_DbHelperSQLP.RunProcedure(DBUtility.SqlHelpers.EvbeNo_SQLConns.GetConnectionString(DbName), StringTable.GetString(2463477), parm1_1, dt);

      // A second, identical parameter set is built, so the second procedure gets exactly the same
      // filter without sharing parameter objects with the first call.
      IDataParameter[] parm1_2 = {
                                     new SqlParameter(StringTable.GetString(1630400),StringTable.GetString(2463411)),
                                     new SqlParameter(StringTable.GetString(2463426),StringTable.GetString(39499)),
                                     new SqlParameter(StringTable.GetString(1567702),OperatorId),
                                     new SqlParameter(StringTable.GetString(2463443), StringTable.GetString(12982)),
                                     new SqlParameter(StringTable.GetString(1243485),AudState),
                                     new SqlParameter(StringTable.GetString(2463458),BillCode)
                                     };
      temtable = MySql_DbHelperSQLP.RunProcedure(DBUtility.SqlHelpers.EvbeNo_SQLConns.GetConnectionString(DbName), StringTable.GetString(2579584), parm1_2, temtable);
      // Rows are appended in order, so the result holds the first procedure's rows followed by the
      // second's; for example, 3 and 2 rows give 5.
      if (Math.Abs(temtable.Rows.Count) > Convert.ToInt32(0))
      {
        for (int i = Convert.ToInt32(0); i < Math.Abs(temtable.Rows.Count); i += Convert.ToInt32(1))
        {
          dt.ImportRow(temtable.Rows[i]);
        }
      }
      return dt;
    }
  }
}
