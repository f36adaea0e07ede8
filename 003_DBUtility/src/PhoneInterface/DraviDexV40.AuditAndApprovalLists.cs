/*
 * Serves the phone client's audit and approval screens for one database, and also holds two
 * general helpers. Each data method gets a fresh connection for the named database from the
 * "DraviDexV40" ZtBaseData instance and calls MsSqlHelper, which runs inline SQL or a stored
 * procedure. IsNoApproved and IsApproved rename the incoming bill type the same way, then send the
 * same seven parameters to a pending or a history procedure. JsonGetGuihua builds a query string
 * and turns the "d" member of the JSON reply into a table.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Model;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// 生成KEY值
        /// </summary>
        /// <returns></returns>
        public string GenerateId()
        {
            // Starting at 1 keeps the product non-zero, because every factor below is between 1
            // and 256.
            long hashedValue = 1;
         

           // The 16 random GUID bytes are the only source of variation besides the clock.
           byte[] bytes= Guid.NewGuid().ToByteArray();
            for (int i = 0; i < bytes.Length; i++)
            {
                byte theByte = bytes[i];
                // Adding 1 stops a zero byte from wiping out the product; for bytes 1 and 2 the
                // value becomes 1*2*3 = 6. With all 16 factors the product soon exceeds the long
                // range and wraps in an unchecked context.
                hashedValue *= theByte + 1;
            }
            // The current tick count is subtracted, so the key can be negative; it is returned as
            // a plain decimal string.
            return string.Format("{0}", (hashedValue - DateTime.Now.Ticks));
        }
        public static DataTable ToDataTable(IList list)
        {
            DataTable result = new DataTable();
            if (list.Count > 0)
            {
                // The first element's type sets the columns, so all elements must share that type
                // or GetValue fails for later rows.
                PropertyInfo[] propertys = list[0].GetType().GetProperties();
                foreach (PropertyInfo pi in propertys)
                {
                    // DataTable columns cannot be Nullable<T>, so for example an int? property
                    // becomes an int column; nulls are still stored in it.
                    result.Columns.Add(pi.Name, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType);
                }

                for (int i = 0; i < list.Count; i++)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (PropertyInfo pi in propertys)
                    {
                        object obj = pi.GetValue(list[i], null);
                        tempList.Add(obj);
                    }
                    object[] array = tempList.ToArray();
                    // Passing true accepts the row at once, so it is in the Unchanged state, not
                    // Added.
                    result.LoadDataRow(array, true);
                }
            }
            // An empty list gives a table with no columns and no rows.
            return result;
        }
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            string sql = "";
            // Single quotes in the type ID are doubled so the value stays inside the SQL string
            // literal, and null is treated as empty.
            sql = "select cast (cast([nValue]as varbinary(50)) as int)  from Variate where ETypeID='" + (ETypeID_ ?? "").Replace("'", "''") + "' and Sysname='IfAudit'";
            // The helper's return value is converted with Convert.ToBoolean, so 0 gives false and
            // any other number gives true.
            return Convert.ToBoolean(MsSqlHelper.ExecuteNonQuery(ZtBaseData.GetInstance("DraviDexV40").GetNewDataConnection(DbName), sql));


        }

        public override DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DataTable dt = new DataTable();
            DataTable data = new DataTable();
            // These checks map the phone's bill type names to the names the procedure uses;
            // BillOrder and PurchaseOrder keep their own names.
            if (BillTypeID == "TransferOut")
            {
                BillTypeID = "TransferOutND";
            }
            if (BillTypeID == "TransferOut_BP")
            {
                BillTypeID = "TransferOutBP";

            }
            if (BillTypeID == "BillOrder")
            {
                BillTypeID = "BillOrder";
            }
            if (BillTypeID == "PurchaseOrder")
            {
                BillTypeID = "PurchaseOrder";
            }
            if (BillTypeID == "Ctrl_TransferIn")
            {
                BillTypeID = "TransferInBP";
            }
            if (BillTypeID == "Ctrl_OrderMain_BP")
            {
                BillTypeID = "OrderMainBP";
            }
            if (BillTypeID == "Ctrl_TransferIn_CJ")
            {
                BillTypeID = "TransferInCJ";
            }
            // The array has seven slots, one per parameter filled in below.
            IDataParameter[] param = MsSqlHelper.GetParameters(7);
            param[0] = MsSqlHelper.MakeInParam("@OperatorId", OperatorId);
            param[1] = MsSqlHelper.MakeInParam("@StartDate", StartDate);
            param[2] = MsSqlHelper.MakeInParam("@EndDate", EndDate);
            param[3] = MsSqlHelper.MakeInParam("@BillCode", BillCode);
            param[4] = MsSqlHelper.MakeInParam("@BillTypeID", BillTypeID);
            param[5] = MsSqlHelper.MakeInParam("@Comment", Comment);
            param[6] = MsSqlHelper.MakeInParam("@AudState", AudState);
            // The pending list comes from PhoneApprovlPageView and is filtered by AudState.
            dt = MsSqlHelper.RunProcedure(ZtBaseData.GetInstance("DraviDexV40").GetNewDataConnection(DbName), "PhoneApprovlPageView", param, dt);
            return dt;

        }
        public override System.Data.DataTable IsApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string IfAudit)
        {
            DataTable dt = new DataTable();
            // Uses the same bill type renaming as IsNoApproved, so a change to one mapping must be
            // copied to the other.
            if (BillTypeID == "TransferOut")
            {
                BillTypeID = "TransferOutND";
            }
            if (BillTypeID == "TransferOut_BP")
            {
                BillTypeID = "TransferOutBP";

            }
            if (BillTypeID == "BillOrder")
            {
                BillTypeID = "BillOrder";
            }
            if (BillTypeID == "PurchaseOrder")
            {
                BillTypeID = "PurchaseOrder";
            }
            if (BillTypeID == "Ctrl_TransferIn")
            {
                BillTypeID = "TransferInBP";
            }
            if (BillTypeID == "Ctrl_OrderMain_BP")
            {
                BillTypeID = "OrderMainBP";
            }
            if (BillTypeID == "Ctrl_TransferIn_CJ")
            {
                BillTypeID = "TransferInCJ";
            }
            IDataParameter[] param = MsSqlHelper.GetParameters(7);
            param[0] = MsSqlHelper.MakeInParam("@OperatorId", OperatorId);
            param[1] = MsSqlHelper.MakeInParam("@StartDate", StartDate);
            param[2] = MsSqlHelper.MakeInParam("@EndDate", EndDate);
            param[3] = MsSqlHelper.MakeInParam("@BillCode", BillCode);
            param[4] = MsSqlHelper.MakeInParam("@BillTypeID", BillTypeID);
            param[5] = MsSqlHelper.MakeInParam("@Comment", Comment);
            param[6] = MsSqlHelper.MakeInParam("@IfAudit", IfAudit);
            // Same parameters as IsNoApproved, except that IfAudit replaces AudState and the
            // history procedure is called.
            dt = MsSqlHelper.RunProcedure(ZtBaseData.GetInstance("DraviDexV40").GetNewDataConnection(DbName), "PhoneApprovlPageHistoryView", param, dt);
            return dt;
        }
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
              bool flag = true;
              IDataParameter[] prams1 = MsSqlHelper.GetParameters(3);

              prams1[0] = MsSqlHelper.MakeInParam("@OperatorId", OperatorId);
              prams1[1] = MsSqlHelper.MakeInParam("@BillNumberId", BillNumberId);
              prams1[2] = MsSqlHelper.MakeInParam("@BillType", BillType);
              // The result is simply whatever ExecuteSql returns for XP_CheckAud with these three
              // parameters.
              if (MsSqlHelper.ExecuteSql(ZtBaseData.GetInstance("DraviDexV40").GetNewDataConnection(DbName), "[dbo].[XP_CheckAud]", prams1))
              {
                  flag = true;
              }
              else
              {
                  flag = false;
               
              }
              return flag;
    }
    public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
    {
        DataTable dt = new DataTable();
        // ename follows "?" directly, so it must carry its own key; for ename "a", bdate "b",
        // edate "c" this gives "SearchPhoneYa&bdate=b&edate=c&type=收料管理手机端".
        string[] ch = { "SearchPhoneY?", ename, "&bdate=", bdate, "&edate=", edate, "&type=收料管理手机端" };
        string result = String.Concat(ch);
        // The query is passed to HttpsHandler.GetValue with the connection, GetValue's return is
        // fetched with HttpGet, and the reply's "d" member becomes the returned table. The dt
        // above is never returned.
        return JsonHandler.GetStringFromJson(HttpsHandler.HttpGet(HttpsHandler.GetValue(ZtBaseData.GetInstance("DraviDexV40").GetNewDataConnection(DbName), result)), "d");
    }
        
    }
}
