/*
 * Runs a bill write-off stored procedure for one bill, then records a client-initiated log entry
 * for the same bill, operator and a timestamp; the returned flag is the log save's result, and the
 * procedure's returned table is not inspected.
 */
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 账单在线核销
    /// </summary>
    partial class ReportPhoneInterface : BasePhoneInterface
    {
       
        /// <summary>
        /// cc names the stored procedure that GetDataTableBySp runs against database DbName.
        /// </summary>
        public bool CMAuditing(string DbName,string BillNumberId,string BillType,string OperatorId, string cc)
        {
            //调用存储
            IDataParameter[] MyNewParameter = CreatParm(5);
            MyNewParameter[0] = CreatMyParmInput($"{db.PhoneInterfaceParm.p_Did.ToString()}", BillNumberId);
            MyNewParameter[1] = CreatMyParmInput($"{db.PhoneInterfaceParm.p_blxz.ToString()}", BillType);
            // The direction is always Send, passed as the enum's char value.
            MyNewParameter[2] = CreatMyParmInput($"{db.PhoneInterfaceParm.p_ls_SendOrRecive.ToString()}", (char)PhoneIterfaceType.Send);
            MyNewParameter[3] = CreatMyParmInput($"{db.PhoneInterfaceParm.p_userid.ToString()}", OperatorId);
            // OperatorId fills both the user and creator parameters.
            MyNewParameter[4] = CreatMyParmInput($"{db.PhoneInterfaceParm.p_ls_CreateID.ToString()}", OperatorId);
            DataTable RtnData= new DataTable();
             RtnData = BaseFunctions.GetDataTableBySp(DbName, cc, MyNewParameter, RtnData);
            //保存日志
            IDataParameter[] MyLogParameter = CreatParm(6);
            // The timestamp is taken after the procedure call, so it marks the log time.
            string str = BaseTimeStamp();
            MyLogParameter[0] = CreatMyParmInput($"{db.PhoneInterfaceMsgLog.InitiatorType.ToString()}", PhoneIterfaceInitiator.Client);
            MyLogParameter[1] = CreatMyParmInput($"{db.PhoneInterfaceMsgLog.BizBillId.ToString()}", BillNumberId);
            MyLogParameter[2] = CreatMyParmInput($"{db.PhoneInterfaceMsgLog.BillType.ToString()}", BillType);
            MyLogParameter[3] = CreatMyParmInput($"{db.PhoneInterfaceMsgLog.OperatorId.ToString()}", OperatorId);
            MyLogParameter[4] = CreatMyParmInput($"{db.PhoneInterfaceMsgLog.TimeStamp.ToString()}", str);
            // No message body is logged; the literal '%' is stored instead.
            MyLogParameter[5] = CreatMyParmInput($"{db.PhoneInterfaceMsgLog.SendMsg.ToString()}",'%');
            return SaveLog(DbName, MyLogParameter) ? true : false;
        }

       

    }
}
