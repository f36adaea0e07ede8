/*
 * Builds SQL text against dbo.jsspjtemp and runs it, and updates the RightsSet table, for the
 * partial WebEditionDataAccess class. The list method picks one of four column layouts. It first
 * checks whether the user id is "guest"; otherwise it uses a per-user value fetched with
 * DbHelperSQL.GetSingle. It then runs the assembled text and returns the first result table. The
 * group method filters jsspjtemp rows by type code, and the update method writes a user's code,
 * PZhouT and edition name through bound parameters. Each call opens its own DbHelperSQL on the
 * given database name, so the methods share no state and need no call order.
 */
using System;
using System.Data;
namespace DBUtility.WEBEditionName
{
  public partial class WebEditionDataAccess : DBUtility.WEBEditionName.BaseWEBEditionName
  {
    /// <summary>
    /// Assembles one SELECT from string arrays and runs it. Values placed inside quoted literals
    /// (ParId, UserId) go through EscapeSql first, while the column fragments are fixed text. The
    /// branch is chosen this way: "guest" gets the guest layout, and any other user gets a layout
    /// keyed on the scalar lookup: "1", "S", or anything else.
    /// </summary>
    public override DataTable GetWLTCommoditiesRightsList(string sqlWhere,string order,string ParId,string UserId,string DBName)
    {
      
      string SortStr = "";
      string HaveRights = "";
      string spc_case = "";
      string J_desc="";
      string J_cname="";
      string J_ename="";
      // A null ParId also passes this test. Tracing the CASE: both of its arms compare ParId with
      // '1', so ParId "1" gives added = 1 and ParId "7" gives 0, whatever partid holds.
      if (ParId != "")
      {
        HaveRights = string.Format("cast((case when  '{0}'=case partid when 'V03' then '{1}' else '1' end then 1 else 0 end) as bit)AS added", EscapeSql(ParId), "1");
      }
      // With an empty ParId, the literal "0" becomes the text that follows the WHERE keyword.
      if (ParId == "")
      {
        HaveRights = "0"; 
      }
      // Each fragment turns NULL into an empty string and already carries its own alias, so it can
      // be dropped into a select list as one column.
      spc_case="isnull(j_spcase,'') as j_spcase";
      J_desc="isnull(j_desc,'') as j_desc";
      J_cname="isnull(j_cname,'') as j_cname";
      J_ename="isnull(j_ename,'') as j_ename";
   
      // The C# == comparison is ordinal, so only the exact lowercase "guest" skips the per-user
      // database lookup below.
      if (UserId=="guest")
      {
        // The J_type expression is shared by all four layouts: j_type 'N' gives 1 and 'K' gives 3.
        // Any other j_type gives 2 when j_ptypecode contains 'H' and 1 otherwise, so 'X' with code
        // "HX" gives 2. j_sort is the lowercased j_sname, collated by whether the code contains
        // "HX" or "NKM". InterfaceType is looked up only when spc_case is '042'. It matches rows
        // for this user that are dated today, have i_sptype SPTRADE and have i_jsflag 0, and falls
        // back to ''.
        string[] guestParts = new string[] {
          "select * from (select  ",
          J_desc,
          " as added,",
          J_ename,
          ",case j_type when 'N' then 1 when 'K' then 3 else case when charindex('H',j_ptypecode) >0 then 2 else 1 end end as J_type,best_ptype,j_ptypecode,lower(case  when charindex('HX',j_ptypecode) >0 then dbo.Collate(j_sname,'Chinese_PRC_CI_AS') else case  when charindex('NKM',j_ptypecode) >0 then dbo.Collate(j_sname,'Latin1_General_CI_AS') else j_sname end end)  j_sort, ",
          spc_case,
          ",",
          spc_case,
          ",",
          J_cname,
          ",j_pztype,Isnull(J_POINTJSZQ,0)AS J_POINTJSZQ,Isnull(j_Deposit_Pric,0)AS j_Deposit_Pric,isnull(bp_code,'')as bp_code,convert(numeric(7,2),sJ_hrmoney) as sJ_hrmoney,convert(numeric(7,2),sJ_syhrmoney) as sJ_syhrmoney,isnull(bp_zqtype,'') as BP_ZqType,convert(numeric(20,0)) as J_posquantity,isnull(J_code,'')as J_code,convert(numeric(20,0)) as J_inistocks,convert(numeric(20,3),J_sx) as J_sx,spccase,spc_name,J_inout,J_valuedhl,J_type as type,J_byhltimes,dbo.getlog(J_spcasevalue,0) as buyunits,dbo.getlog(J_spcasevalue,1) as limit,dbo.getlog(J_spcasevalue,2) as spunits,dbo.getlog(J_spcasevalue,3) as sungain,dbo.getlog(J_spcasevalue,4) as sumlimit,J_bond,convert(float,0) as ComTradeVol,convert(float,0) as ComTradeamt,convert(numeric(20,9),0) as CommodCurPr ,ISNULL(J_pointjsjg,0) AS BP_Price,IsNULL(J_available,'N') AS J_AvailableType,sJ_hrmoney,case when isnull(convert(numeric(20,9),s_bp_price),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),s_bp_price) end as s_bp_price,convert(decimal(18,3),0) as  ym_sx,CONVERT(DECIMAL(18,2),0) as ComCanusedVol,",
          spc_case,
          ",j_scbs_rate,case spc_case when '042' then isnull((select i_type from dbo.JSInterface where i_CommdCode=J_code and i_Maker='",
          EscapeSql(UserId),
          "' and datediff(day,i_jsdate,getdate())=0 and i_sptype='SPTRADE' and i_jsflag=0),'') else '' end as  InterfaceType,J_min_oprice,j_weekday from dbo.jsspjtemp  where  ",
          HaveRights
        };
        // The array pieces are joined in order, and the joined text is used as the format string
        // with no arguments.
        SortStr = string.Format(string.Concat(guestParts));
      }
      else
      {
        // Produces "userid='<escaped id>'". The second placeholder is filled with an empty string
        // and adds nothing.
        string whereSql = string.Format("userid='{0}'{1}", EscapeSql(UserId), "");
        // Convert.ToString turns a null scalar into "", so a user with no stored value falls
        // through to the final else layout.
        string num = Convert.ToString(new DbHelperSQL(DBName).GetSingle(whereSql, 0));
        if (num == "1")
        {
          // The "1" layout has no InterfaceType column. Its s_bp_price uses s_bp_price when that
          // value is non-null and non-zero; otherwise it uses bq_value + bp_price. For example,
          // s_bp_price 0, bq_value 2 and bp_price 10 give 12.
          string[] typeOneParts = new string[] {
            "select * from (select  ",
            spc_case,
            ",",
            J_desc,
            " as added,",
            J_ename,
            ",case j_type when 'N' then 1 when 'K' then 3 else case when charindex('H',j_ptypecode) >0 then 2 else 1 end end as J_type,best_ptype,j_ptypecode,lower(case  when charindex('HX',j_ptypecode) >0 then dbo.Collate(j_sname,'Chinese_PRC_CI_AS') else case  when charindex('NKM',j_ptypecode) >0 then dbo.Collate(j_sname,'Latin1_General_CI_AS') else j_sname end end)  j_sort, ",
            spc_case,
            ",",
            J_cname,
            ",j_pztype,Isnull(J_POINTJSZQ,0)AS J_POINTJSZQ,Isnull(j_Deposit_Pric,0)AS j_Deposit_Pric,isnull(bp_code,'')as bp_code,convert(numeric(7,2),sJ_hrmoney) as sJ_hrmoney,convert(numeric(7,2),sJ_syhrmoney) as sJ_syhrmoney,isnull(bp_zqtype,'') as BP_ZqType,convert(numeric(20,0)) as J_posquantity,isnull(J_code,'')as J_code,convert(numeric(20,0)) as J_inistocks,convert(numeric(20,3),J_sx) as J_sx,spccase,spc_name,J_inout,J_valuedhl,J_type as type,J_byhltimes,dbo.getlog(J_spcasevalue,0) as buyunits,dbo.getlog(J_spcasevalue,1) as limit,dbo.getlog(J_spcasevalue,2) as spunits,dbo.getlog(J_spcasevalue,3) as sungain,dbo.getlog(J_spcasevalue,4) as sumlimit,J_bond,convert(numeric(20,0)) as ComTradeVol,convert(numeric(20,0)) as ComTradeamt,convert(numeric(20,9),0) as CommodCurPr ,ISNULL(J_pointjsjg,0) AS BP_Price,IsNULL(J_available,'N') AS J_AvailableType,sJ_hrmoney,case when isnull(convert(numeric(20,9),s_bp_price),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),s_bp_price) end as s_bp_price,convert(decimal(18,3),0) as  ym_sx,CONVERT(DECIMAL(18,2),0) as ComCanusedVol,j_scbs_rate,J_min_oprice,j_weekday from dbo.jsspjtemp  where  ",
            HaveRights
          };
          // The result becomes the statement that is executed at the end of the method.
          SortStr = string.Format(string.Concat(typeOneParts));
        }
        else if (num == "S")
        {
          // The "S" layout returns six price columns, one each from GD_, S_, H_, Bc_, ZY_ and
          // pc_SpRightsPr. Each column falls back to bq_value + bp_price when its source is null
          // or zero.
          string[] typeSParts = new string[] {
            "select * from (select  ",
            spc_case,
            ",",
            J_desc,
            " as added,",
            J_ename,
            ",case j_type when 'N' then 1 when 'K' then 3 else case when charindex('H',j_ptypecode) >0 then 2 else 1 end end as J_type,best_ptype,j_ptypecode,lower(case  when charindex('HX',j_ptypecode) >0 then dbo.Collate(j_sname,'Chinese_PRC_CI_AS') else case  when charindex('NKM',j_ptypecode) >0 then dbo.Collate(j_sname,'Latin1_General_CI_AS') else j_sname end end)  j_sort, ",
            spc_case,
            ",",
            J_cname,
            ",j_pztype,Isnull(J_POINTJSZQ,0)AS J_POINTJSZQ,Isnull(j_Deposit_Pric,0)AS j_Deposit_Pric,isnull(bp_code,'')as bp_code,convert(numeric(7,2),sJ_hrmoney) as sJ_hrmoney,convert(numeric(7,2),sJ_syhrmoney) as sJ_syhrmoney,isnull(bp_zqtype,'') as BP_ZqType,convert(numeric(20,0)) as J_posquantity,isnull(J_code,'')as J_code,convert(numeric(20,0)) as J_inistocks,convert(numeric(20,3),J_sx) as J_sx,spccase,spc_name,J_inout,J_valuedhl,J_type as type,J_byhltimes,dbo.getlog(J_spcasevalue,0) as buyunits,dbo.getlog(J_spcasevalue,1) as limit,dbo.getlog(J_spcasevalue,2) as spunits,dbo.getlog(J_spcasevalue,3) as sungain,dbo.getlog(J_spcasevalue,4) as sumlimit,J_bond,convert(numeric(20,0)) as ComTradeVol,convert(numeric(20,0)) as ComTradeamt,convert(numeric(20,9),0) as CommodCurPr ,ISNULL(J_pointjsjg,0) AS BP_Price,IsNULL(J_available,'N') AS J_AvailableType,sJ_hrmoney,case when isnull(convert(numeric(20,9),GD_SpRightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),GD_SpRightsPr) end as spRightsPr,case when isnull(convert(numeric(20,9),S_SpRightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),S_SpRightsPr) end as xspRightsPr,case when isnull(convert(numeric(20,9),H_SpRightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),H_SpRightsPr) end as qqBpPrice,case when isnull(convert(numeric(20,9),Bc_SpRightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),Bc_SpRightsPr) end as BcRightsPOIntFTSum,case when isnull(convert(numeric(20,9),ZY_SpRightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),ZY_SpRightsPr) end as ZynSpPrice,case when isnull(convert(numeric(20,9),pc_SpRightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),pc_SpRightsPr) end as pcBpPrice,convert(decimal(18,3),0) as  ym_sx,CONVERT(DECIMAL(18,2),0) as ComCanusedVol,j_scbs_rate,J_min_oprice,j_weekday from dbo.jsspjtemp  where  ",
            HaveRights
          };
          SortStr = string.Format(string.Concat(typeSParts));
        }
        else
        {
          // The final layout uses the same six aliases as the "S" layout, but reads the *_RightsPr
          // columns. It also adds the InterfaceType lookup that is tied to the current user, as
          // the guest layout does.
          string[] otherParts = new string[] {
            "select * from (select  ",
            spc_case,
            ",",
            J_desc,
            " as added,",
            J_ename,
            ",case j_type when 'N' then 1 when 'K' then 3 else case when charindex('H',j_ptypecode) >0 then 2 else 1 end end as J_type,best_ptype,j_ptypecode,lower(case  when charindex('HX',j_ptypecode) >0 then dbo.Collate(j_sname,'Chinese_PRC_CI_AS') else case  when charindex('NKM',j_ptypecode) >0 then dbo.Collate(j_sname,'Latin1_General_CI_AS') else j_sname end end)  j_sort, ",
            spc_case,
            ",",
            J_cname,
            ",j_pztype,Isnull(J_POINTJSZQ,0)AS J_POINTJSZQ,Isnull(j_Deposit_Pric,0)AS j_Deposit_Pric,isnull(bp_code,'')as bp_code,convert(numeric(7,2),sJ_hrmoney) as sJ_hrmoney,convert(numeric(7,2),sJ_syhrmoney) as sJ_syhrmoney,isnull(bp_zqtype,'') as BP_ZqType,convert(numeric(20,0)) as J_posquantity,isnull(J_code,'')as J_code,convert(numeric(20,0)) as J_inistocks,convert(numeric(20,3),J_sx) as J_sx,spccase,spc_name,J_inout,J_valuedhl,J_type as type,J_byhltimes,dbo.getlog(J_spcasevalue,0) as buyunits,dbo.getlog(J_spcasevalue,1) as limit,dbo.getlog(J_spcasevalue,2) as spunits,dbo.getlog(J_spcasevalue,3) as sungain,dbo.getlog(J_spcasevalue,4) as sumlimit,J_bond,convert(numeric(20,0)) as ComTradeVol,convert(numeric(20,0)) as ComTradeamt,convert(numeric(20,9),0) as CommodCurPr ,ISNULL(J_pointjsjg,0) AS BP_Price,IsNULL(J_available,'N') AS J_AvailableType,sJ_hrmoney,case when isnull(convert(numeric(20,9),GD_RightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),GD_RightsPr) end as spRightsPr,case when isnull(convert(numeric(20,9),S_RightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),S_RightsPr) end  as xspRightsPr,case when isnull(convert(numeric(20,9),H_RightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),H_RightsPr) end as qqBpPrice ,case when isnull(convert(numeric(20,9),Bc_RightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),Bc_RightsPr) end as  BcRightsPOIntFTSum,case when isnull(convert(numeric(20,9),ZY_RightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),ZY_RightsPr) end as ZynSpPrice,case when isnull(convert(numeric(20,9),pc_RightsPr),0)=0 then convert(numeric(20,9),bq_value+bp_price) else convert(numeric(20,9),pc_RightsPr) end as pcBpPrice,convert(decimal(18,3),0) as  ym_sx,CONVERT(DECIMAL(18,2),0) as ComCanusedVol,",
            spc_case,
            ",j_scbs_rate,case spc_case when '042' then isnull((select i_type from dbo.JSInterface where i_CommdCode=J_code and i_Maker='",
            EscapeSql(UserId),
            "' and datediff(day,i_jsdate,getdate())=0 and i_sptype='SPTRADE' and i_jsflag=0),'') else '' end as  InterfaceType,J_min_oprice,j_weekday from dbo.jsspjtemp  where  ",
            HaveRights
          };
          SortStr = string.Format(string.Concat(otherParts));
        }
      }
      // Only the first table of the returned DataSet is handed back. Any further result sets are
      // dropped.
      return new DbHelperSQL(DBName).Query(SortStr).Tables[0];
    }
 
    /// <summary>
    /// Returns every jsspjtemp column for rows whose j_ptypecode equals PtypeCode exactly.
    /// </summary>
    public override DataTable GetCommoditiesByGroup(String PtypeCode,String DBName)
	{
		 System.Text.StringBuilder strSql = new System.Text.StringBuilder();
		 // "1=1" lets each later condition be added with a leading AND, whether or not it is the
		 // first.
		 strSql.Append("select * from dbo.jsspjtemp where 1=1");
		 // The code is escaped before it is placed between the quotes.
		 strSql.Append(string.Format(" AND j_ptypecode = '{0}'", EscapeSql(PtypeCode)));
		 return new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
    }



    /// <summary>
    /// Sets BP_code, PZhouT and editionName on the RightsSet rows whose markerID equals UserId. All
    /// four values travel as parameters rather than being spliced into the text.
    /// </summary>
    public override int UpdateWLTCommoditiesRights(string EditionName,string PCode, string PZT ,string UserId,string DBName)
    {
        // The extra parameter's name and its value both come from numbered resource strings rather
        // than literals.
        string state = DataAccessHelpers.ResourceStrings.GetString(39968);
		  string strSql = "UPDATE RightsSet SET BP_code=@BP_code,PZhouT=@PZhouT,editionName=@editionName WHERE markerID=@markerID";
        IDataParameter[] parameters = {
                    Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971),state),
                    Support.ParameterFactory.Create("@markerID",UserId),
                    Support.ParameterFactory.Create("@BP_code",PCode),
					Support.ParameterFactory.Create("@PZhouT",PZT),
                    Support.ParameterFactory.Create("@editionName",EditionName)
        };
        // Any non-zero result from NonQuery, negative values included, is reported as 1, and zero
        // is reported as 0.
        if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, strSql, parameters) != 0)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
  }
}
