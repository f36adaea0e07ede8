/*
 * Builds SQL batches by string concatenation and runs them through DbHelperSQL against the
 * database named by DBName. The batches cover product group sets, a quick product list, collection
 * and rights deletion, and login-state checks and updates. Each method assembles one batch, sends
 * it with GetSingle or GetDataTable, and turns the reply into a bool, int or DataTable.
 * Caller-supplied identifiers go straight into the SQL, some inside quotes and some bare, so their
 * format decides whether the batch parses. No state is kept between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
namespace DBUtility.WEBEditionName
{
public partial class ERPV3IISolrarel : BaseWEBEditionName
{
     /// <summary>
    /// 1、添加商品组集合
    /// </summary>
    /// <param name="ptypeid">商品编号</param>
    /// <param name="commodityBtypeid">商品组编集合</param>
    /// <param name="DBName">数据名</param>
    /// <returns></returns>
    public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
    {
        //将commodityBtypeid根据';'进行划分，划分为一个数组
        string[] stringArr = commodityBtypeid.Split(new char[] { ';' });

        //插入商品组表Sql集合
        string insertSql = "";
        //判断是否重名命令
        string verifySql = string.Format("select count(*) from IP_PtypeGroup where groupID='{0}';", ptypeid);

        // Each segment adds one statement, chosen by its id and position. For example "5:A;7:B"
        // gives an update of typeID '5' for the first segment and an insert of typeID '7' for the
        // second.
        for (int p = 0; p < stringArr.Length; p++)
        {
            // Every segment, including an empty one after a trailing ';', must contain ':'.
            // Otherwise IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
            string item = stringArr[p];
            //截取':'之前的编号
            string typeId = item.Substring(0, item.IndexOf(':'));

            // An id of "1" is matched at any position and updates the row whose groupID is '1',
            // not a typeID row.
            if (typeId == "1")
            {
                insertSql = insertSql + string.Format("update IP_PtypeGroup set name=@groupName,dispatchCenter=@dispatchCenter where groupID='{0}';", 1);
                verifySql = verifySql + string.Format("update IP_PtypeGroup set name=@groupName,dispatchCenter=@dispatchCenter where groupID='{0}';", 1);
            }
            else if (p == 0)
            {
                // Only the first segment, when its id is not "1", updates an existing typeID row
                // instead of inserting one.
                insertSql = insertSql + string.Format("update IP_PtypeGroup set name=@groupName,dispatchCenter=@dispatchCenter where typeID='{0}';", typeId);
                verifySql = verifySql + string.Format("update IP_PtypeGroup set name=@groupName,dispatchCenter=@dispatchCenter where typeID='{0}';", typeId);
            }
            else
            {
                // Every later segment adds a new typeID row carrying the same @groupName and
                // @dispatchCenter values.
                insertSql = insertSql + string.Format("insert into IP_PtypeGroup(typeID,name,dispatchCenter)values('{0}',@groupName,@dispatchCenter);", typeId);
                verifySql = verifySql + string.Format("insert into IP_PtypeGroup(typeID,name,dispatchCenter)values('{0}',@groupName,@dispatchCenter);", typeId);
            }
        }
        verifySql = verifySql + string.Format("select top 1 1 from IP_PtypeGroup where typeID='{0}';", ptypeid);
        // The group row for ptypeid is deleted and re-inserted ahead of the per-segment
        // statements, so repeated calls do not leave duplicate group rows for that id.
        insertSql = string.Format("delete from IP_PtypeGroup where groupID='{1}';insert into IP_PtypeGroup(groupID,name,dispatchCenter)values('{1}',@groupName,@dispatchCenter);{0}", insertSql, ptypeid);
        verifySql = string.Format("{0}", verifySql);

        // The batch runs as one GetSingle call, so the delete, the re-insert and the segment
        // statements are sent together in that order.
        int verifyReuslt = Convert.ToInt32(DbHelperSQL.GetSingle(DBName, insertSql));

        // The verify batch starts with the count query and ends with a select on typeID = ptypeid.
        // The method returns true when GetSingle's result, converted to int, is above zero.
        return Convert.ToInt32(DbHelperSQL.GetSingle(DBName, verifySql)) > 0;
    }

    /// <summary>
    /// 1、获取快捷商品简介
    /// </summary>
    /// <returns>商品编号，名称，零售价，规格，主单位，辅单位，折算率</returns>
    public override DataTable GetFastCommodities(string DBName)
    {
        StringBuilder strSql = new StringBuilder();
        // The nolock hint reads without shared locks, so rows still being written by other
        // transactions can appear. isnull treats a null isStop as not stopped.
        strSql.Append("select ptypeID,fullName,retailPrice,stype,MainUnit,SubUnit,Conversion,isCMCode from ptype with(nolock) where isnull(isStop,0)=0");

        return DbHelperSQL.GetDataTable(DBName, strSql.ToString());
    }

    /// <summary>
    /// 1、删除商品组设置
    /// </summary>
    /// <param name="ptypeId">商品编号</param>
    /// <param name="typeid">商品组编号</param>
    /// <returns></returns>
    public override bool DelPtypeGroupSet(string ptypeId,string typeid,string DBName)
    {
        // The two deletes remove rows whose typeID equals either ptypeId or typeid. Both values
        // are placed inside quotes.
        string[] stringArr = 
            { 
                "delete from IP_PtypeGroup where typeID='",
                ptypeId,
                "';delete from IP_PtypeGroup where typeID='",
                typeid,
                "'; "
            };

        // Format with no arguments returns the text unchanged, unless the ids contain '{' or '}',
        // in which case it throws FormatException.
        string del = string.Format(string.Concat(stringArr), new object[0]);
        return (Convert.ToInt32(DbHelperSQL.GetSingle(DBName, del)) > 0);
    }

    /// <summary>
    /// 1、删除集合表单
    /// </summary>
    /// <param name="nub">集合编号</param>
    /// <returns></returns>
    public override int DelCollection(string nub,string DBName)
    {
        StringBuilder strSqlTop = new StringBuilder();
        // nub is appended without quotes, so it is read as a bare SQL value. The returned int is
        // GetSingle's result converted with Convert.ToInt32.
        StringBuilder strSqlEndTop = strSqlTop.Append("delete from POST_GatherType where gatherid=").Append(nub).Append(" ");
        return Convert.ToInt32(DbHelperSQL.GetSingle(DBName, strSqlTop.ToString()));
    }

    /// <summary>
    /// 1、根据登录编码进行网络用户权限删除
    /// </summary>
    /// <param name="LoginID">登录编码</param>
    /// <param name="Num">null</param>
    /// <returns></returns>
    public override int DeleteUserRights(string LoginID, int Num, string DBName)
    {
        StringBuilder strSqlTop = new StringBuilder();
        // Append returns the same builder, so strSqlTop0002 through strSqlTop0019 all refer to
        // strSqlTop. The 17 deletes accumulate in order in that one batch.
        StringBuilder strSqlTop0002 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_GoodsXString';");
        StringBuilder strSqlTop0003 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='销售';");
        StringBuilder strSqlTop0004 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_ButtonXString';");
        StringBuilder strSqlTop0005 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_ColorSizeXString';");
        StringBuilder strSqlTop0006 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_PaymentListXString';");
        StringBuilder strSqlTop0007 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_LanuageXString';");
        StringBuilder strSqlTop0008 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_IntonationXString';");
        StringBuilder strSqlTop0009 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_PrintXString';");
        StringBuilder strSqlTop0010 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_AppearanceXString';");
        StringBuilder strSqlTop0011 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_RelationXString';");
        StringBuilder strSqlTop0012 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_StoreXString';");
        StringBuilder strSqlTop0013 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_DzpType';");
        StringBuilder strSqlTop0014 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_SXString';");
        StringBuilder strSqlTop0015 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_SuppliersString';");
        StringBuilder strSqlTop0016 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_InvoiceString';");
        StringBuilder strSqlTop0017 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_TemplatesXString';");
        StringBuilder strSqlTop0018 = strSqlTop.Append("Delete POST_RightsIP where LoginID=").Append(LoginID).Append(" and Captions='POST_PrintConditionXString';");
        StringBuilder strSqlTop0019 = strSqlTop;

        // After the caption-specific deletes, all rows for the login are cleared from
        // POST_AddRightsIP and POST_DataMark.
        string[] stringArr =
            {
                "Delete POST_AddRightsIP where loginId=",LoginID,
                ";Delete POST_DataMark where loginId=",LoginID,";"
             };

        StringBuilder strSql = strSqlTop0019.Append(string.Concat(stringArr));

        // The whole batch of 19 deletes goes out in one GetSingle call.
        return Convert.ToInt32(DbHelperSQL.GetSingle(DBName, strSqlTop.ToString()));
    }

    /// <summary>
    /// 1、重复登录-根据登录编码是否在线
    /// </summary>
    /// <param name="LoginID">登录编码</param>
    /// <returns>0；不在线；1；在线</returns>
    public override int RepeatLoginID(string LoginID, string DBName)
    {
        StringBuilder strSqlTop = new StringBuilder();
        // Only sessions whose LoginOffline is null or 0 are counted. The result is the row count,
        // so several open sessions give a value above 1.
        StringBuilder strSqlTopTop0002 = strSqlTop.Append("select * from dbo.POST_LoginList where LoginID=").Append(LoginID).Append("and isnull(LoginOffline,0)=0;");
        return DbHelperSQL.GetDataTable(DBName, strSqlTop.ToString()).Rows.Count;
    }

    /// <summary>
    /// 1、在线验证
    /// </summary>
    /// <param name="loginsetOrIsStop">0:在线验证；1：重复功能验证</param>
    /// <param name="LoginID">登录编码</param>
    /// <param name="OperationType">操作类型</param>
    /// <returns></returns>
    public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType,string DBName)
    {
        StringBuilder strSqlTop = new StringBuilder();

        // "RevouchXString" sets Isstop to 0. For any OperationType other than the two handled
        // here, the builder stays empty and an empty command is sent.
        if (!string.IsNullOrEmpty(OperationType) && OperationType == "RevouchXString")
        {
            if (loginsetOrIsStop == "0")
            {
                strSqlTop.Append("update POST_LoginList set Isstop=0 where LoginID=").Append(LoginID).Append(";");
            }
            else
            {
                // Any loginsetOrIsStop other than "0" matches the LoginComputer column, still
                // using the LoginID argument as the value.
                strSqlTop.Append("update POST_LoginList set Isstop=0 where LoginComputer=").Append(LoginID).Append(";");
            }
        }

        // "Revouch=StopXString" sets Isstop to 1. Both if blocks check OperationType by exact
        // string equality, so at most one of them builds a statement.
        if (!string.IsNullOrEmpty(OperationType) && OperationType == "Revouch=StopXString")
        {
            if (loginsetOrIsStop == "0")
            {
                strSqlTop.Append("update POST_LoginList set Isstop=1 where LoginID=").Append(LoginID).Append(";");
            }
            else
            {
                strSqlTop.Append("update POST_LoginList set Isstop=1 where LoginComputer=").Append(LoginID).Append(";");
            }
        }

        // The int returned is GetSingle's result passed through Convert.ToInt32.
        return Convert.ToInt32(DbHelperSQL.GetSingle(DBName, strSqlTop.ToString()));
    }
}
}
