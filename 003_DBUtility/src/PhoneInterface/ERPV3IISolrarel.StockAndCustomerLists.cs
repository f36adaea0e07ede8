/*
 * Builds and runs the queries that list stock vehicles from RVehicle and customers from RCustomer
 * for the database named by DBName, as overrides on the partial ERPV3IISolrarel class. Both
 * methods first derive three string flags: one from a SysParam row, one from whether an
 * hr_HREmployee row has id loginid, and one from the nvarchar3 of a T_Department row with id
 * loginid. They then build a WHERE clause from parid (and, for customers, the search terms) and
 * append it to a fixed SELECT. A t_departmentpower restriction is added only when all three flags
 * line up. User values pass through SqlValue before concatenation, and the first table of the
 * result is returned.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Security.Cryptography;
using DBUtility;
using Model;
using System.Web.SessionState;
namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel:BasePhoneInterface
    {
        /// <summary>
        /// 获取库存车辆信息列表
        /// </summary>
        public override DataTable GetStockList(string DBName, string loginid, string parid)
        {
            // The three flags stay "" unless a lookup sets them, and the final check compares them
            // against "yes", so "" behaves like "no" except in the istemplate1 != "yes" test.
            string isDefaultMPowerv5 = "";
            string istemplate = "";
            string istemplate1 = "";
            string strSql = "select Sysvalue from dbo.SysParam where Sysmodule = '基础数据' and SysName = '是否启用5S扩展字段'";
            // Tables[0] is taken directly, so the null check below guards only a null table, not a
            // missing one.
            DataTable Km_dt = DbHelperSQL.Query(DBName, strSql).Tables[0];
            if (Km_dt != null)
            {
                if (Km_dt.Rows.Count > 0)
                {
                    // Only the exact value '是' turns the 5S flag on; any other value, including an
                    // empty one, gives "no".
                    if (Km_dt.Rows[0]["SysValue"].ToString() == "是")
                    {
                        isDefaultMPowerv5 = "yes";
                    }
                    else
                    {
                        isDefaultMPowerv5 = "no";
                    }
                    // In this method the employee and department lookups run only when the
                    // SysParam row exists. With no SysParam row, all three flags stay "" and the
                    // t_departmentpower restriction is never applied.
                    strSql = "select Top 1 Account,nvarchar7 from dbo.hr_HREmployee where id ='" + SqlValue(loginid) + "'";
                    Km_dt = DbHelperSQL.Query(DBName, strSql).Tables[0];
                    if (Km_dt != null && Km_dt.Rows.Count > 0)
                    {
                        // istemplate1 records only whether a row exists; the Account and nvarchar7
                        // values are not read.
                        istemplate1 = "yes";
                    }
                    else
                    {
                        istemplate1 = "no";
                    }
                    // The department row is looked up by loginid, not by parid. If no row matches,
                    // istemplate keeps its previous value.
                    strSql = "select Top 1 nvarchar3 from dbo.T_Department  where id ='" + SqlValue(loginid) + "'";
                    Km_dt = DbHelperSQL.Query(DBName, strSql).Tables[0];
                    if (Km_dt != null)
                    {
                        if (Km_dt.Rows.Count > 0)
                        {
                            // The comparison is case-sensitive against "yes", so "Yes" yields
                            // "no".
                            if (Km_dt.Rows[0]["nvarchar3"].ToString() == "yes")
                            {
                                istemplate = "yes";
                            }
                            else
                            {
                                istemplate = "no";
                            }
                        }
                    }
                }
            }
            string strWhere = " 1=1 ";
            string strSqlWhere = "";
            // For example, parid "12" gives " 1=1  and (Department='12' or Branch='12')", which
            // matches vehicles owned by that department or that branch.
            strWhere += " and (Department='" + SqlValue(parid) + "' or Branch='" + SqlValue(parid) + "')";
            // parid "0" discards the department clause, so every non-deleted vehicle is listed. A
            // null parid is not special-cased: SqlValue returns null, which concatenates as empty,
            // giving Department='' or Branch=''.
            if (parid == "0")
            {
                strWhere = " 1=1 ";
            }
            // The statement ends with "and " so that strWhere can be appended directly. picurl and
            // ServerUrl come from the same function. For jxfs '经销', oncost is replaced by the
            // summed OtherCostBook amounts for that vehicle's purchase bill.
            string str_sql = @"SELECT id,billstarus,vin columnname,zdr,[year],yearmodel,crm,csdd,wzlx,csyf,xsbz,vehibrand,fdjcmts,lszqlx,bzzk,zdr,jxfs,csys,Remark,Z_index as zindex,
                                     IsNull((select top 1 Name From LogDataDict where id= Location and type='整车车辆物流状态'),vehiclestate) as splzt,
                                     case when billstarus='有销售订单' then '已成交' else billstarus end as billstarusZW,
                                     Location,province,customer,VehicleId,engine,vehicletype,basecode,color,
                                     dbo.Function_GetPhoneUrlPicNameByVehicle(id) as picurl
                                     ,kcfs,zddw,case when isnull(isPublic,0)=0 then '部门' else '所有分店' end as isPublic,SalesType,
                                     (select Name from LogDataDict where Type='RVehicle_Sell_ChannelLevel' and id=RVehicle.nvarchar18) as ChannelLevel,
                                     (select Name from LogDataDict where Type='RVehicle_Sell_ChannelLevel' and id=RVehicle.nvarchar1) as Companytype,
                                     case when jxfs='经销' then (select Sum(Amount) From OtherCostBook t where t.billid=RVehicle.id and t.Type='车辆采购单') else oncost end as oncost,zddj*zs as zzprice,fbdj as fbdj,
                                     OutStocksile,salePrice,outstockstorage,
                                     nvarchar18,nvarchar1,Department,charno,engineno,iseditcolor,dbo.GetColorName(iseditcolor)as ColorChangeName,dbo.GetColorName(color) as colorname,billstarus,cncolor,bak,zb,vehiclenumber,registerStatus,dbo.Function_GetPhoneUrlPicNameByVehicle(id) as ServerUrl
                                     FROM dbo.RVehicle WHERE deletionstatecode = 0 and ";
            // The restriction applies only when the 5S flag is on, the T_Department nvarchar3 is
            // "yes" and no hr_HREmployee row matched loginid. It then keeps only vehicles whose
            // Department appears in t_departmentpower for that loginid.
            if (isDefaultMPowerv5 == "yes" && istemplate.Equals("yes") && istemplate1 != "yes")
            {
                strSqlWhere = str_sql + strWhere + @" and Department in(select department from t_departmentpower where useid='" + SqlValue(loginid) + @"')";
            }
            else
            {
                strSqlWhere = str_sql + strWhere;
            }
            return DbHelperSQL.Query(DBName, strSqlWhere).Tables[0];
        }
        /// <summary>
        /// 获取所有客户列表
        /// </summary>
        public override DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
        {
            string isDefaultMPowerv5 = "";
            string istemplate = "";
            string istemplate1 = "";
            // Same flag logic as GetStockList. Here, however, the employee and department lookups
            // below run even when the SysParam row is missing.
            string strSql = "select Sysvalue from dbo.SysParam where Sysmodule = '基础数据' and SysName = '是否启用5S扩展字段'";
            DataTable km_dt = DbHelperSQL.Query(DBName, strSql).Tables[0];
            if (km_dt != null)
            {
                if (km_dt.Rows.Count > 0)
                {
                    if (km_dt.Rows[0]["SysValue"].ToString() == "是")
                    {
                        isDefaultMPowerv5 = "yes";
                    }
                    else
                    {
                        isDefaultMPowerv5 = "no";
                    }
                }
            }
            strSql = "select Top 1 Account,nvarchar7 from dbo.hr_HREmployee where id ='" + SqlValue(loginid) + "'";
            km_dt = DbHelperSQL.Query(DBName, strSql).Tables[0];
            if (km_dt != null && km_dt.Rows.Count > 0)
            {
                istemplate1 = "yes";
            }
            else
            {
                istemplate1 = "no";
            }
            strSql = "select Top 1 nvarchar3 from dbo.T_Department where id ='" + SqlValue(loginid) + "'";
            km_dt = DbHelperSQL.Query(DBName, strSql).Tables[0];
            if (km_dt != null)
            {
                if (km_dt.Rows.Count > 0)
                {
                    if (km_dt.Rows[0]["nvarchar3"].ToString() == "yes")
                    {
                        istemplate = "yes";
                    }
                    else
                    {
                        istemplate = "no";
                    }
                }
            }
            string strSqlWhere = "";
            string strListWhere = " 1=1 ";
            // A null or empty parid adds no department filter, and "0" removes the one just added.
            // Either way, all customers are in scope.
            if (!string.IsNullOrEmpty(parid))
            {
                strListWhere += " and (RCustomer.Department='" + SqlValue(parid) + "' or RCustomer.Branch='" + SqlValue(parid) + "')";
                if (parid == "0")
                {
                    strListWhere = " 1=1 ";
                }
            }
            // usercode is trimmed before the null check, so it must not be null. A non-blank
            // usercode resets strListWhere, which drops the parid filter, so the search covers all
            // departments.
            if (!string.IsNullOrEmpty(usercode.Trim()))
            {
                strListWhere = " 1=1 ";
                // The four terms are OR-ed. usercode is a prefix match, FullName a substring
                // match, and tel and py exact matches. A blank fullname becomes LIKE '%%', which
                // matches every non-null FullName, so typing only a code can still return many
                // rows.
                strListWhere += @" AND (RCustomer.usercode like '" + SqlValue(usercode.Trim()) + @"%' 
                 or RCustomer.FullName like '%" + SqlValue(fullname.Trim()) + @"%' 
                 or RCustomer.tel='" + SqlValue(tel.Trim()) + @"' 
                 or RCustomer.py= '" + SqlValue(py.Trim()) + "')";
            }

            // Rows are numbered by CountSum (the checkin column) descending, then lastxfdate
            // descending. The outer "where 1=1" in str_sqlEnd takes no row range, so every
            // numbered row is returned. The SQL also refers to @VIPDY, but Query is called here
            // with no parameters.
            string str_sql = @" select * from (select ROW_NUMBER() OVER ( ORDER BY CountSum desc,lastxfdate desc) AS 行号,* from (
                 SELECT ValidateData.*,billstatus,countWithCompany,dbo.Function_GetPhoneUrlPicNameByCustomer(ValidateData.id) as picurl FROM ( SELECT     RCustomer.id, RCustomer.tel,RCustomer.Company, RCustomer.birthday, RCustomer.usercode,
                       RCustomer.FullName, RCustomer.station, RCustomer.CardNo,RCustomer.ways,RCustomer.zdr,
                      RCustomer.CustomerDictionary, RCustomer.idcard, RCustomer.identitycard, RCustomer.zl,RCustomer.agegroup,RCustomer.custype,
                       RCustomer.ages,RCustomer.str9,RCustomer.py, RCustomer.drivinglicence, RCustomer.sex, RCustomer.Lbsh,
                       RCustomer.uswxid,RCustomer.wray,RCustomer.carloss,RCustomer.xsdoil,RCustomer.deltag,RCustomer.bak1,RCustomer.bak2,RCustomer.bak3,RCustomer.sflx,RCustomer.zl2,RCustomer.sfzz,RCustomer.zaji,RCustomer.sykys,RCustomer.sfaqhxt,RCustomer.kdzd,RCustomer.hydm,RCustomer.gyqk,RCustomer.gsys,RCustomer.gsjcdcp,RCustomer.gsrc,RCustomer.sfsxfh,RCustomer.fhjccd,RCustomer.sfta,RCustomer.sfzk,RCustomer.tayq,RCustomer.sfph,RCustomer.mlfs,RCustomer.yqjc,RCustomer.sfegx,RCustomer.sydk,RCustomer.sfqx,RCustomer.qxdl,RCustomer.qxms,RCustomer.xfbg,
                       RCustomer.InterestedIn, RCustomer.Fansof, RCustomer.ApplyCar, RCustomer.sfzsz, 
                       (select phonestate from dbo.Function_RCustomer_BillMappingVehicleType(RCustomer.id)) as BillStatus,
                       RCustomer.carno, RCustomer.GoWay, RCustomer.CurType, RCustomer.QQ, RCustomer.rkiuyu, RCustomer.address, 
                       RCustomer.birthcity,isnull(RCustomer.IsPublic,0) as IsPublic ,'是' as IsShareData,
                       RCustomer.ZCSF, RCustomer.qzdwsf, RCustomer.qzdwmc, RCustomer.job,RCustomer.isnotmobile,RCustomer.smstime,RCustomer.LinkManCarNo as isnewcar,
                       RCustomer.cities, RCustomer.dedicatedpersonnel, RCustomer.consultant, RCustomer.province, RCustomer.city, 
                       RCustomer.district,  RCustomer.gkhh, RCustomer.gkzh, RCustomer.channel, RCustomer.isentrust, RCustomer.nvarchar1 AS companyType, 
                       RCustomer.rq1, RCustomer.rq2, RCustomer.bila, RCustomer.car_degree, RCustomer.nvarchar8, RCustomer.purposeCarModel, RCustomer.purposeCarPrice, 
                       RCustomer.tradeinTime, RCustomer.purposeCarBak, RCustomer.startWords,  RCustomer.avgCost, RCustomer.careerLife, 
                       RCustomer.buyCarRecords, RCustomer.housingMt, RCustomer.rentMoney, RCustomer.leaseTerm, RCustomer.monthlyMoney, 
                       RCustomer.stageNumber, RCustomer.str11, RCustomer.str8, RCustomer.customertype, RCustomer.RegisterStatus,
                       RCustomer.lastdingdan AS lastdingdan_str, RCustomer.firstorderdate AS rq3, RCustomer.usecartype,'' AS Zdy4,
                       RCustomer.CompanyAddress, RCustomer.CompanyTel, RCustomer.nvarchar14, RCustomer.DrivingArea, RCustomer.UseCarRate, 
                       RCustomer.UseCarMile, RCustomer.Grade, RCustomer.bak6,(case when RCustomer.mzdh>0 then 
                      '是' else '否' end) AS issignin,'' AS iswhitecustomer,objectivegrade,vipgrade,LinkMan,phone,phone2,LinkState,'进站' as CcountName,checkin as CountSum,'' as firstbuy,''as usedbuy,'' as isVipCount,'' as VipCountListStr,(case when datediff(hour,checkin,getdate())<=@VIPDY and IsNull(IsVip,0)>0 then '是' else '否' end) as isTimeVip,0 as custypeid,' ' as mulitlinkman,ValidationError,status as yibaoxian,picurl as picurlall FROM         dbo.RCustomer
                            LEFT OUTER JOIN   dbo.ValidateData ON dbo.RCustomer.id = dbo.ValidateData.BillsID
                            Left Outer Join (select * from dbo.RCustomerTop1 where 1=1) as RCustomerTop1 on RCustomer.id=RCustomerTop1.custmonerid
                            where ";
            // Closes the inner derived table, then joins a per-customer count of
            // RCustomerCompanyLink rows as countWithCompany. Customers without links get NULL
            // rather than 0.
            string str_sqlEnd = @"
                        ) as ValidateData 
                        left join (select customerid,count(customerid) as countWithCompany from RCustomerCompanyLink group by customerid)as RCustomer_Company on ValidateData.id=RCustomer_Company.customerid
                        ) as aa) as bb where 1=1";
            if (isDefaultMPowerv5 == "yes" && istemplate.Equals("yes") && istemplate1 != "yes")
            {
                // Unlike the vehicle query, this restriction matches RCustomer.id against
                // t_departmentpower.billid, not against a department column.
                strSqlWhere = str_sql + strListWhere + @" and RCustomer.id in(select billid from dbo.T_departmentpower where useid='" + SqlValue(loginid) + @"')" + str_sqlEnd;
            }
            else
            {
                strSqlWhere = str_sql + strListWhere + str_sqlEnd;
            }

            DataTable dt = DbHelperSQL.Query(DBName, strSqlWhere).Tables[0];
            return dt;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '…' SQL literal; for example, O'Neil
        /// becomes O''Neil. Null is returned unchanged, and string concatenation turns it into an
        /// empty string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
