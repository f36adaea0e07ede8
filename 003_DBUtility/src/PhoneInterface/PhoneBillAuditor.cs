/*
 * Audits and unaudits bills by running paired stored procedures against the database named by the
 * caller. CMAuditing runs CMProcAfterAuditRecord and then CMProcAfterMarkInvoice through
 * RunProCdHaveOutPut. CMUnAuditing runs CMProcAfterUAudit and then CMProcAfterUnMarkInvoice
 * through RunProCd. In both methods the second procedure runs only if the first reports success.
 * The two methods share no state: each builds its own parameter arrays and stamps them with the
 * current date.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using System.Web.Configuration;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 功  能：库存管理-其他出入接口
    /// 类名：  PhoneBillAuditor
    /// </summary>
    /// 
    partial class PhoneBillAuditor : BTypeSaleReportProvider2
    {
        public PhoneBillAuditor()
        {
        }
        #region 仓库移动接口函数（CMDataManageJson调用的接口函数函数）
        //其他出入库审核
        public bool CMAuditing(string DbName, string BillNumberId, string BillType, string OperatorId,string cc)
        {
            // Runs the audit procedure and then the invoice-marking procedure for the same bill.
            // The mark runs only after the audit succeeds.
            bool isOK;
            //操作日期：当前系统日期
            string AuditingDate = System.DateTime.Now.ToString("d");
            // Every parameter is VarChar with no size set, so values, including the date, reach
            // the procedure as text.
            IDataParameter[] paras = new IDataParameter[] 
             { 
                 new SqlParameter("@BillNumberId", SqlDbType.VarChar),               
                 new SqlParameter("@BillType", SqlDbType.VarChar),
                 new SqlParameter("@OperatorId", SqlDbType.VarChar),
                 new SqlParameter("@AuditingDate", SqlDbType.VarChar),
                 new SqlParameter("@result", SqlDbType.VarChar) 
             };
            paras[0].Value = BillNumberId;
            paras[1].Value = BillType;
            paras[2].Value = OperatorId;
            paras[3].Value = AuditingDate;
            // @result is sent as an empty string, and this call goes through RunProCdHaveOutPut
            // rather than RunProCd.
            paras[4].Value = "";
            if (this.RunProCdHaveOutPut(DbName, "CMProcAfterAuditRecord", paras))
            {
                // This value is always replaced by the mark step's outcome before the method
                // returns.
                isOK = true;
            }
            else
            {
                return false;
            }
            // The invoice is marked only when the audit procedure succeeded.
            IDataParameter[] paras3 = new IDataParameter[] 
             { 
                 new SqlParameter("@CMFormID", SqlDbType.VarChar),               
                 new SqlParameter("@BillNumberId", SqlDbType.VarChar),
                 new SqlParameter("@BillType", SqlDbType.VarChar),
                 new SqlParameter("@OperatorId", SqlDbType.VarChar),
                 new SqlParameter("@AuditingDate", SqlDbType.VarChar),
                 new SqlParameter("@result", SqlDbType.VarChar) 
             };
            // The fixed @CMFormID value is the same one that CMUnAuditing passes to the unmark
            // procedure.
            paras3[0].Value = "LA3907002";
            // The mark step reuses the bill number, type, operator and date from the audit step,
            // so both procedures see the same date string.
            paras3[1].Value = BillNumberId;
            paras3[2].Value = BillType;
            paras3[3].Value = OperatorId;
            paras3[4].Value = AuditingDate;
            paras3[5].Value = "";
            if (this.RunProCdHaveOutPut(DbName, "CMProcAfterMarkInvoice", paras3))
            {
                isOK = true;
            }
            else
            {
                isOK = false;
            }
            // The result is true only when both the audit and the mark procedures succeeded. A
            // failed mark does not undo the audit.
            return isOK;
        }        
        /// <summary>
        /// 反审核
        /// </summary>
        /// <param name="DbName">连接数据库字符串</param>
        /// <param name="nBillID">单据ID</param>
        /// <param name="BillIndexType">单据索引类型</param>
        /// <param name="OperatorId">操作员ID</param>
        /// <param name="AudExplain">反审理由</param>
        /// <param name="ccname">功能编号</param>
        /// <param name="AudStat">反审状态：销售订单/销售出库单/采购订单/采购入库 </param>
        public bool CMUnAuditing(string DbName, string nBillID, string BillIndexType, string OperatorId, 
                                    string AudExplain, string ccname,string AudStat)
        {
            bool isOK;
            // The "d" format is the current culture's short date pattern, so the text layout sent
            // to the procedures depends on the server's culture settings.
            string AuditingDate = System.DateTime.Now.ToString("d");
            // Unlike the audit parameters, this list has no @result entry, and it runs through
            // RunProCd.
            IDataParameter[] paras = new IDataParameter[] 
            { 
                new SqlParameter("@nBillID", SqlDbType.VarChar),               
                new SqlParameter("@BillIndexType", SqlDbType.VarChar),
                new SqlParameter("@OperatorId", SqlDbType.VarChar),
                new SqlParameter("@AuditingDate", SqlDbType.VarChar),
                new SqlParameter("@AudExplain", SqlDbType.VarChar)
            };
            paras[0].Value = nBillID;
            paras[1].Value = BillIndexType;
            paras[2].Value = OperatorId;
            paras[3].Value = AuditingDate;
            paras[4].Value = AudExplain;
            if (this.RunProCd(DbName, "CMProcAfterUAudit", paras))
            {
                isOK = true;
            }
            else
            {
                // An unaudit failure returns here, so no unmark is attempted for the bill.
                return false;
            }

            // The unmark runs only when the unaudit succeeded. Its result then decides the
            // return value.
            IDataParameter[] paras2 = new IDataParameter[] 
            { 
                new SqlParameter("@CMFormID", SqlDbType.VarChar),               
                new SqlParameter("@nBillID", SqlDbType.VarChar),
                new SqlParameter("@BillIndexType", SqlDbType.VarChar),
                new SqlParameter("@OperatorId", SqlDbType.VarChar),
                new SqlParameter("@AuditingDate", SqlDbType.VarChar),
                new SqlParameter("@AudStat", SqlDbType.VarChar),
                new SqlParameter("@AudExplain", SqlDbType.VarChar)
            };
            // This is the same fixed form ID that CMAuditing uses, which ties the unmark to the
            // earlier mark.
            paras2[0].Value = "LA3907002";
            paras2[1].Value = nBillID;
            paras2[2].Value = BillIndexType;
            paras2[3].Value = OperatorId;
            paras2[4].Value = AuditingDate;
            // AudStat goes only to the unmark procedure. The unaudit procedure above never
            // receives it.
            paras2[5].Value = AudStat;
            paras2[6].Value = AudExplain;
            if (this.RunProCd(DbName, "CMProcAfterUnMarkInvoice", paras2))
            {
                isOK = true;
            }
            else
            {
                isOK = false;
            }
            // The result is true only when both the unaudit and the unmark succeeded. A failed
            // unmark leaves the unaudit already applied.
            return isOK;
        }       
        #endregion
    }
}
