using System;
using Support;

namespace Model
{
    /// <summary>Values of the Model constants whose text is not in this source: reading one stops with that message.</summary>
    internal static class MissingValue
    {
        /// <summary>
        /// Every getter in this file throws the exception built here instead of returning, so code
        /// that reads one of these members fails at the read itself. The message carries the
        /// qualified member name, which identifies which constant was read.
        /// </summary>
        internal static HiddenLiteralException Error(string name) { return new HiddenLiteralException("The value of Model." + name + " is not part of this source."); }
    }

    public static class BaseConst
    {
        /// <summary>Indexes into PList.list.</summary>
        public enum ConstPList
        {
            /// <summary>
            /// The members take ordinals 0 to 29 in declaration order, and those ordinals are the
            /// indexes passed to PList.list. Inserting, removing or reordering a member shifts
            /// every index after it.
            /// </summary>
            All_BTreeOfBuyer, All_BTreeOfSaler, All_GoodsTree, All_StorageTree, DateTimeStart, FID, F_OAlertStatus, Key_Goods, Num0,
            Sql_Close, Sql_ColumnEnd, Sql_ETypeColumn, Sql_EmployeeSuffix, Sql_KTypeColumn, Sql_Separator, Sql_WhereEnd, State,
            Tree_BTreeOfBuyer, Tree_BTreeOfSaler, Tree_Employees, Tree_EmployeesPopedom, Tree_GoodsTree, Tree_StorageTree,
            Where_BTreeNumber, Where_BillDateFrom, Where_BillDateTo, Where_EmployeeNumber, Where_GoodsNumber, Where_SalerUser, Where_StorageNumber
        }

        /// <summary>The SQL pieces and names indexed by ConstPList; their table is not part of this source.</summary>
        public static class PList
        {
            /// <summary>
            /// This is one shared instance, and its field cannot be reassigned. Every caller of
            /// PList.list goes through the same indexer.
            /// </summary>
            public static readonly Table list = new Table();
            /// <summary>
            /// The indexer never returns; it always throws. The index is cast to ConstPList only to
            /// name it in the message. Index 3 shows as All_StorageTree, while 30, one past the
            /// last member, shows as the bare number 30.
            /// </summary>
            public class Table { public string this[int index] { get { throw MissingValue.Error("BaseConst.PList.list[" + (ConstPList)index + "]"); } } }
        }

        /// <summary>Ids of the built-in users; their values are not part of this source.</summary>
        public static class SystemUserID
        {
            public static int _BACKDOORID { get { throw MissingValue.Error("BaseConst.SystemUserID._BACKDOORID"); } }
        }
    }

    /// <summary>Workflow view and step codes.</summary>
    public static class PageConstant
    {
        /// <summary>
        /// These are properties rather than const fields, so each read runs the getter at run time
        /// and nothing is inlined into calling assemblies. Turning them into const would change
        /// that.
        /// </summary>
        public static string CREATECODE { get { throw MissingValue.Error("PageConstant.CREATECODE"); } }
        public static string MB_CHANGE_INFO { get { throw MissingValue.Error("PageConstant.MB_CHANGE_INFO"); } }
        public static string MB_COMMIT_AUDIT_REVIEW_VIEW { get { throw MissingValue.Error("PageConstant.MB_COMMIT_AUDIT_REVIEW_VIEW"); } }
        public static string MB_COMMIT_BUSINESS_REVIEW_CODE { get { throw MissingValue.Error("PageConstant.MB_COMMIT_BUSINESS_REVIEW_CODE"); } }
        public static string MB_COMMIT_BUSINESS_REVIEW_VIEW { get { throw MissingValue.Error("PageConstant.MB_COMMIT_BUSINESS_REVIEW_VIEW"); } }
        public static string MB_COMMIT_CHANGE_REVIEW_VIEW { get { throw MissingValue.Error("PageConstant.MB_COMMIT_CHANGE_REVIEW_VIEW"); } }
        public static string MB_COMMIT_COMMENT_REVIEW_VIEW { get { throw MissingValue.Error("PageConstant.MB_COMMIT_COMMENT_REVIEW_VIEW"); } }
        public static string MB_COMMIT_COMMIT_VIEW { get { throw MissingValue.Error("PageConstant.MB_COMMIT_COMMIT_VIEW"); } }
        public static string MB_COMMIT_FINANCE_REVIEW_VIEW { get { throw MissingValue.Error("PageConstant.MB_COMMIT_FINANCE_REVIEW_VIEW"); } }
        public static string MB_COMMIT_NORMAL_REVIEW_VIEW { get { throw MissingValue.Error("PageConstant.MB_COMMIT_NORMAL_REVIEW_VIEW"); } }
        public static string MB_COMMIT_PRECHECK_REVIEW_VIEW { get { throw MissingValue.Error("PageConstant.MB_COMMIT_PRECHECK_REVIEW_VIEW"); } }
        public static string MB_COMMIT_SEALING_REVIEW_VIEW { get { throw MissingValue.Error("PageConstant.MB_COMMIT_SEALING_REVIEW_VIEW"); } }
        public static string MB_DONE { get { throw MissingValue.Error("PageConstant.MB_DONE"); } }
        public static string MB_PROCESSING { get { throw MissingValue.Error("PageConstant.MB_PROCESSING"); } }
        public static string MB_RECEIVE { get { throw MissingValue.Error("PageConstant.MB_RECEIVE"); } }
        public static string MB_SCHOOL_COMMENT_VIEW { get { throw MissingValue.Error("PageConstant.MB_SCHOOL_COMMENT_VIEW"); } }
        public static string MB_TRANSACT { get { throw MissingValue.Error("PageConstant.MB_TRANSACT"); } }
        public static string MB_YJ_BUSINESS_COMMENT { get { throw MissingValue.Error("PageConstant.MB_YJ_BUSINESS_COMMENT"); } }
        public static string MB_YJ_BUSINESS_EXAMINE { get { throw MissingValue.Error("PageConstant.MB_YJ_BUSINESS_EXAMINE"); } }
        public static string MB_YJ_COMMIT_AUDIT { get { throw MissingValue.Error("PageConstant.MB_YJ_COMMIT_AUDIT"); } }
        public static string MB_YJ_COMMIT_CHANGEC { get { throw MissingValue.Error("PageConstant.MB_YJ_COMMIT_CHANGEC"); } }
        public static string MB_YJ_COMMIT_FINANCE_COMMENTS { get { throw MissingValue.Error("PageConstant.MB_YJ_COMMIT_FINANCE_COMMENTS"); } }
        public static string MB_YJ_COMMIT_PRECHECK { get { throw MissingValue.Error("PageConstant.MB_YJ_COMMIT_PRECHECK"); } }
        public static string MB_YJ_COMMIT_SEALING { get { throw MissingValue.Error("PageConstant.MB_YJ_COMMIT_SEALING"); } }
    }

    /// <summary>
    /// Audit and rejection state texts. As with the other groups, reading any of them throws.
    /// </summary>
    public static class OrganConfig
    {
        public static string Audit_State_Reject { get { throw MissingValue.Error("OrganConfig.Audit_State_Reject"); } }
        public static string Audit_State_Review_NoReject { get { throw MissingValue.Error("OrganConfig.Audit_State_Review_NoReject"); } }
        public static string Audit_State_Submit { get { throw MissingValue.Error("OrganConfig.Audit_State_Submit"); } }
        public static string PREFERENTIAL_REJECT { get { throw MissingValue.Error("OrganConfig.PREFERENTIAL_REJECT"); } }
    }

    /// <summary>Table and column names of the company's base-information table.</summary>
    public static class HF_BaseInfo
    {
        /// <summary>
        /// Callers that build SQL from TableName or Logo fail at the read, before any command is
        /// formed.
        /// </summary>
        public static string TableName { get { throw MissingValue.Error("HF_BaseInfo.TableName"); } }
        public static string Logo { get { throw MissingValue.Error("HF_BaseInfo.Logo"); } }
    }

    /// <summary>The web service's answer codes (AndroidWebSevice.DailyPlansAndTodayData). The code never shows their numbers: declaration order.</summary>
    public enum Result { Success, OverDue, Error }

    /// <summary>Receivable or payable statistics, for the linear report of AndroidWebSevice.DealerLoginAndBTypeNotes. The code never shows their numbers: declaration order.</summary>
    public enum Belrator_WxPushSetType { IsReceivableStatistics, IsPayableStatistics }
}
