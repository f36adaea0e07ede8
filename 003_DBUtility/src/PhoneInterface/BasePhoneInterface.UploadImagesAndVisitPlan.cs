/*
 * Writes uploaded images and visit plans into the database named by DbName, through the
 * DBHelperSQL helper. Rows in wool_uploadimage are inserted with SQL built from whichever fields
 * are set, and are checked or deleted by BillNumberID, either as a quoted literal escaped by
 * SqlText or as a VarChar(30) parameter. VisitPlan writes one plan header through
 * AddBelrator_EmBaiCusPlan, then one detail row per customer through
 * AddBelrator_EmBaiCusPlan_list, and reports the outcome as a Chinese status string.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {


        /// <summary>
        /// 图片ADD方法
        /// </summary>
        /// <param name="model">图片ADD实体类</param>
        public int UploadImageAdd(string DbName, UploadImage model)
        {
            StringBuilder strSql = new StringBuilder();
            // fieldlist and valuelist grow in step. Each field that is set adds a bracketed column
            // name and a quoted value, both ending in a comma, so their positions match.
            StringBuilder fieldlist = new StringBuilder();
            StringBuilder valuelist = new StringBuilder();

            // A null image is left out of the column list; an empty string is still written as ''.
            if (model.Image01 != null)
            {
                fieldlist.Append("[Image01],");
                valuelist.Append("'" + SqlText(model.Image01) + "',");
            }
            if (model.Image02 != null)
            {
                fieldlist.Append("[Image02],");
                valuelist.Append("'" + SqlText(model.Image02) + "',");
            }
            if (model.Image03 != null)
            {
                fieldlist.Append("[Image03],");
                valuelist.Append("'" + SqlText(model.Image03) + "',");
            }
            if (model.Image04 != null)
            {
                fieldlist.Append("[Image04],");
                valuelist.Append("'" + SqlText(model.Image04) + "',");
            }
            if (model.Image05 != null)
            {
                fieldlist.Append("[Image05],");
                valuelist.Append("'" + SqlText(model.Image05) + "',");
            }
            if (model.Image06 != null)
            {
                fieldlist.Append("[Image06],");
                valuelist.Append("'" + SqlText(model.Image06) + "',");
            }
            if (model.Image07 != null)
            {
                fieldlist.Append("[Image07],");
                valuelist.Append("'" + SqlText(model.Image07) + "',");
            }
            if (model.Image08 != null)
            {
                fieldlist.Append("[Image08],");
                valuelist.Append("'" + SqlText(model.Image08) + "',");
            }
            // Unlike the images, BillNumberID is skipped only when it equals the empty string. A
            // null value passes the check, and SqlText turns it into an empty literal.
            if (model.BillNumberID != "")
            {
                fieldlist.Append("[BillNumberID],");
                valuelist.Append("'" + SqlText(model.BillNumberID) + "',");
            }
            strSql.Append("insert into wool_uploadimage(");
            strSql.Append("BillDate,DataFlag,UserName,");
            // Substring drops the trailing comma. If nothing was appended, Length - 1 is -1 and
            // Substring throws ArgumentOutOfRangeException.
            strSql.Append(fieldlist.ToString().Substring(0, fieldlist.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            // These three values match the fixed columns BillDate, DataFlag and UserName. Style
            // 120 cut to 10 characters gives the current date as yyyy-mm-dd.
            strSql.Append("convert(varchar(10),getdate(),120),2,N'图片',");
            strSql.Append(valuelist.ToString().Substring(0, valuelist.Length - 1));
            strSql.Append(")");
            // @@IDENTITY returns the last identity value created in the session, so the batch
            // yields the new row's key.
            strSql.Append(";select @@IDENTITY");
            object obj = DBHelperSQL.GetCachedSingle(DbName, strSql.ToString());
            // A null result maps to 0. Otherwise the identity, which comes back as a numeric, is
            // converted to int.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }


        /// <summary>
        /// 删除图片
        /// </summary>
        public bool UploadImageDelete(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wool_uploadimage");
            strSql.Append(" where BillNumberID=@BillNumberID");
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@BillNumberID", SqlDbType.VarChar,30)			};
            parameters[0].Value = BillNumberID;

            // Returns true only when the helper reports a count above zero, so a BillNumberID with
            // no rows gives false.
            if (DBHelperSQL.ExecuteSql(DbName, strSql.ToString(), parameters) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 查询现有小票
        /// </summary>
        public bool UpLoadImagelistExists(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(BillNumberID) from wool_uploadimage");
            // The ID goes in as a quoted literal escaped by SqlText. DBHelperSQL.Exists turns the
            // count query into the returned bool.
            strSql.Append(" where BillNumberID=" + "'" + SqlText(BillNumberID) + "'" + "");
            return DBHelperSQL.Exists(DbName, strSql.ToString());
        }

        /// <summary>
        /// 删除小票
        /// </summary>
        public bool UpLoadImagelistDelete(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wool_uploadimage");
            strSql.Append(" where BillNumberID=@BillNumberID");
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@BillNumberID", SqlDbType.VarChar,30)			};
            parameters[0].Value = BillNumberID;

            // Runs the same parameterised delete as UploadImageDelete and returns true when the
            // reported count is above zero.
            if (DBHelperSQL.ExecuteSql(DbName, strSql.ToString(), parameters) > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 保存拜访计划
        /// </summary>
        public string VisitPlan(string DbName, string LoginID, string LoginName, string BillDate, string BillNumberID, string Name, string Comment, List<Model.JsonClass.VisitPlan> VisitPlan)
        {
            string ResultValue = "";
            int retsult = 0;
            int listresult = 0;
            Model.Belrator_EmBaiCusPlan plan = new Belrator_EmBaiCusPlan();
            plan.BillNumberID = BillNumberID;
            plan.Name = Name;
            plan.LoginID = LoginID;
            plan.LoginName = LoginName;
            plan.BillDate = BillDate;
            plan.DataNote = Comment;
            // DataFlag and DataFlagBak are both "2", the same flag value that UploadImageAdd
            // writes.
            plan.DataFlag = "2";
            plan.DataFlagBak = "2";
            retsult = AddBelrator_EmBaiCusPlan(DbName, plan);
            Model.Belrator_EmBaiCusPlan_list plan_list = new Belrator_EmBaiCusPlan_list();
            // A single plan_list object is refilled before each call. listresult keeps only the
            // result of the last insert, and an empty list leaves it at 0.
            foreach (var Item in VisitPlan)
            {
                plan_list.BillNumberID = BillNumberID;
                // Calling ToString on CusID, CusName and Address needs each of them to be non-null
                // for every item.
                plan_list.HostID = Item.CusID.ToString();
                plan_list.TrueName = Item.CusName.ToString();
                plan_list.Address = Item.Address.ToString();
                listresult = AddBelrator_EmBaiCusPlan_list(DbName, plan_list);
            }
            // Success needs a nonzero header result and a nonzero last detail result. For example,
            // header 5 with detail results 1, 0, 1 reports 上传成功, while header 5 with no details
            // reports 上传失败.
            if (retsult != 0 && listresult != 0)
                ResultValue = "上传成功";
            else
                ResultValue = "上传失败";
            return ResultValue;
        }

        private static string SqlText(object value)
        {
            // Doubling each apostrophe keeps a value inside its quoted T-SQL literal, so it's
            // becomes it''s. Convert.ToString turns null into an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

    }
}
