using System.Data;
using BLL.Interface;
using DBUtility;
using DBUtility.PhoneInterface;
using Newtonsoft.Json;

namespace BLL
{
    /// <summary>
    /// The dealers' (经销商) jobs of AndroidWebSevice.DealerLoginAndBTypeNotes: login and password through 001's DealersLoginIFBLL, memos and
    /// product images through the site's edition (appSettings "EditionName"), the receivable linear report through 001's
    /// GetBTypeAPTotalReport. The database is the connection string or db name the caller passes.
    /// </summary>
    public partial class LogicBLL
    {
        private static BasePhoneInterface Edition
        {
            get { return PhoneInterfaceManger.getPhoneInterfaceVersion(SQLHelper.EditionVersion(EditionPath.WebEdition)); }
        }

        private static DataTable Page(DataTable dt, string page, string limit)
        {
            int size;
            return int.TryParse(limit, out size) && size > 0 ? TableQuery.Page(dt, page, size) : dt;
        }

        /// <summary>The dealer's linear receivable/payable report of the customers matching searchCondition, as JSON: setOption is 003's report variant (j), page the page number 001 takes.</summary>
        public static string LoadBtypeApTotalLinearReport(string dbName, string searchCondition, int type, int setOption, string userId, string dealersCode, string page, string limit)
        {
            return JsonConvert.SerializeObject(new GetBTypeAPTotalReport().DealersGetLineList(dbName, SQLHelper.EditionVersion(EditionPath.WebEdition), "", searchCondition, setOption, page, userId));
        }

        public static string PhoneChecked(string dbName, string phoneNumber, string system, string isQueryMobileWxInformation, string isAllowWxLogin,
            string isReadWxStatementDatas, string isDelWxStatement, string isSupplementWxStatement, string isInsertWxStatement)
        {
            throw new Support.HiddenLiteralException("The query of LogicBLL.PhoneChecked is not part of this source.");
        }

        /// <summary>The dealer's login (001's DealersLoginIFBLL.GetLogin, system as the edition): the phone number when it passes, else ""; delarsIsFinished tells whether it passed.</summary>
        public static string Login(string dbName, string phoneNumber, string code, string system, out bool delarsIsFinished)
        {
            delarsIsFinished = new DealersLoginIFBLL().GetLogin(dbName, system, phoneNumber, code);
            return delarsIsFinished ? phoneNumber : "";
        }

        /// <summary>The dealer's new password (001's DealersLoginIFBLL.UpdatePassword, system as the edition, wxPwd the old password).</summary>
        public static string LogUpdatePwd(string dbName, string phoneNumber, string newPwd, string system, string wxPwd, string vertifyCode)
        {
            return new DealersLoginIFBLL().UpdatePassword(dbName, system, phoneNumber, wxPwd, newPwd);
        }

        /// <summary>Adds a memo for the shop (the edition's InsertData: content, with the title as its comment).</summary>
        public static bool InsertBTypeNote(string dbName, string noteShop, string noteTitle, string noteContent, string completeTime, string type, string userId, string contacts, string contactsTelephone)
        {
            return Edition.InsertData(dbName, userId, noteShop, noteContent, noteTitle);
        }

        /// <summary>Marks the memo done (the edition's FinishData), with the receiver as the comment added.</summary>
        public static bool FinishBTypeNote(string dbName, string id, string userId, string fnumber, string receiveObject)
        {
            return Edition.FinishData(dbName, userId, id, receiveObject);
        }

        /// <summary>A page of the user's memos of shop id between the two receiving dates, in state type (the edition's LookBTypeNote).</summary>
        public static DataTable LookBTypeNote(string dbName, string id, string sNumber, string eNumber, string noteContent, string receivingTimeStart, string receivingTimeEnd, string type, string userId, string page, string limit)
        {
            return Page(Edition.LookBTypeNote(dbName, userId, id, receivingTimeStart, receivingTimeEnd, type, userId), page, limit);
        }

        public DataTable GetBtypeSignData(string dbName, Model.JsonClass.BtypeSetTitle title, string searchCondition, string timeQuantum, string fourStateQuery, string userId, string page, string limit)
        {
            throw new Support.HiddenLiteralException("The query of LogicBLL.GetBtypeSignData is not part of this source.");
        }

        /// <summary>A page of the product's images (the edition's GetPtypeImages).</summary>
        public DataTable GetPtypeImages(string dbName, string ptypeId, string userId, string page, string limit)
        {
            return Page(Edition.GetPtypeImages(dbName, ptypeId), page, limit);
        }

        public static DataTable StockPdState(string dbName, string fnumber, string distributionType, string userId, string stockType)
        {
            throw new Support.HiddenLiteralException("The query of LogicBLL.StockPdState is not part of this source.");
        }
    }
}
