/*
 * Builds and runs Oracle-style SQL for the phone interface's type-image inserts and two bus
 * reports: a per-type cost summary and an inspection on-time rate. Each method composes its SQL as
 * text and hands it, with the database name mapped through SqlReplace.GetDbName, to a data-access
 * helper. GetCostReport first loads the user's permission numbers through getUserPower, which
 * fills shared fields by reference, and then picks its filters from them. GetListFZ is retired and
 * only throws.
 */
using System;
using System.Data;
using Model;
using System.Text;
using System.Data.Common;
using DBUtility;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Globalization;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// 插入类型图片信息
        /// </summary>
        public void InsertHHPtypeImg(string DbName, string typeid, byte[] image, int i)
        {
            // The IMAGE column receives the integer i, while the byte array is passed separately
            // to InsertImgInfo. ADDTIME stores today's date with no time part.
            string sql = String.Format("insert into HH_PURALM_TYPE_IMAGE (TYPEID,IMAGE,ADDTIME) values ('{0}',{1},'{2}')", SqlText(typeid), i, DateTime.Now.ToString("yyyy-MM-dd"));
            int r = Data_Access.InsertImgInfo(SqlReplace.GetDbName(DbName), sql, image);
        }

        #region 车型成本数据统计
        /// <summary>
        /// 获取车型成本数据统计
        /// </summary>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
        {
            // This must run before the branch below, because that branch reads ANum, which is
            // filled here by reference.
            getUserPower(DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            var sb = new StringBuilder();
            string whereant = "";
            string whereant1 = "";
            // The super login gets czcvtypeid 3 and the accessory plant gets 5. Every other user
            // gets 1, plus an area restriction through whereant1.
            if (loginid == GlobalConstants.SuperLoginId)
            {
                whereant = " AND czcvtypeid in (3) ";
                whereant1 = "";
            }
            else if (ANum == GlobalConstants.AccessoryPlantId)
            {
                whereant = " AND czcvtypeid in (5) ";
                whereant1 = "";
            }
            else 
            {
                whereant = " AND czcvtypeid in (1) ";
                whereant1 = " AND o.daquid in (select org.areaid from r_f_org_list org where org.havemanage=0 and org.flagengine=0 and org.carassembly=0 and org.gearassembly=0) ";
            }
            if (ATypeID_ == "")
            {
                // An empty value becomes 0 so that the parse succeeds and nothing is added to
                // manage or sumcost.
                ATypeID_ = "0";
            }
            // Round-tripping through decimal with the invariant culture means only a plain number
            // reaches the SQL text, for example "1.5e1" becomes "15". Non-numeric input throws a
            // FormatException before any query runs.
            ATypeID_ = decimal.Parse(ATypeID_, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);

            // NVL turns the null sum of a group with no matching records into 0.
            sb.Append(" select t.typeid,t.typecode as modelid,t.typename as modelname,NVL(sum(o.farmprice),0) carprice, ");//车价
            sb.Append(" NVL(sum(o.busfuel),0) oilcost, ");//燃料消耗
            sb.Append(" NVL(sum(o.busAdblue),0) Addcost, ");//添加剂消耗
            sb.Append(" NVL(sum(o.busfuel)+sum(o.busAdblue),0) fuelcost, ");//消耗合计
            // Each sum is wrapped on its own, so one null category does not null the whole
            // maintenance total.
            sb.Append(" NVL(sum(o.buslube),0) +NVL(sum(o.busele),0)+NVL(sum(o.bustire),0)+NVL(sum(o.busrepair),0)+NVL(sum(o.bustyre),0)+NVL(sum(o.busbat),0)+NVL(sum(o.buselec),0)+NVL(sum(o.busprone),0) maintainercost,  ");//维护成本
            sb.Append(" NVL(sum(o.buslube),0) lube,");
            sb.Append(" NVL(sum(o.busele),0) ele,");//电
            sb.Append(" NVL(sum(o.bustire),0) tire,");//轮胎
            sb.Append(" NVL(sum(o.busrepair),0) repair,");//维修
            sb.Append(" NVL(sum(o.bustyre),0) tyre,");//路损
            sb.Append(" NVL(sum(o.busbat),0) bat,");//电池
            sb.Append(" NVL(sum(o.buselec),0) elec,");//电器
            sb.Append(" NVL(sum(o.busprone),0) prone,");//故障
            // ATypeID_ is added once per type group. For example, a bussvr sum of 10 with ATypeID_
            // "2.5" gives manage 12.5. sumcost adds ATypeID_ to fuel and maintenance but not to
            // bussvr.
            sb.Append(" NVL(sum(o.bussvr),0)+" + ATypeID_ + " manage, NVL(sum(o.busfuel),0)+NVL(sum(o.busAdblue),0)+NVL(sum(o.buslube),0)+NVL(sum(o.busele),0)+NVL(sum(o.bustire),0)+NVL(sum(o.busrepair),0)+NVL(sum(o.bustyre),0)+NVL(sum(o.busbat),0)+NVL(sum(o.buselec),0)+NVL(sum(o.busprone),0)+" + ATypeID_ + " sumcost ");//服务费、合计
                sb.Append(" from r_b_bus_operaterecord_list o");
                sb.Append(" inner join r_b_bus_list b on b.busid=o.busid");
                sb.Append(" inner join r_f_org_list org on org.areaid=o.daquid");
                sb.Append(" right join r_h_custvehmodel_list cv on cv.modelno=b.modelid");
                sb.Append(" right join r_g_cmsdatatype_list t on t.typecode = cv.modelno");

           
            // The leading "1=1" lets every later condition, including whereant, start with AND.
            sb.Append(" where 1=1 and org.havemanage=0 and org.flagengine=0 and org.carassembly=0 and org.gearassembly=0 and t.delflag=0 and o.delflag=0 and b.delflag=0 " + whereant);
            sb.Append(whereant1);
            // Produces one row per type.
            sb.Append(" group by t.typeid,t.typename,t.typecode ");
     
            return Support.ConnectionFactory.Build(SqlReplace.GetDbName(DbName), sb.ToString()).Tables[0];
        }
        #endregion

        #region  发动机齿轮箱费用统计
        /// <summary>
        /// 发动机齿轮箱费用统计
        /// </summary>
        public override DataTable GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string type, string LoginID, ref DataTable atypeDt, ref DataTable dts)
        {
            // Always throws, so any caller receives an Exception.
            throw new Exception("方法已经废除"); 
        }
        #endregion

        /// <summary>
        /// 车辆过检及时率
        /// </summary>
        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            var sb = new StringBuilder();

            // rate is ontimecar*100/car rounded to a whole number. For example, car 40 and
            // ontimecar 30 give 75.
            sb.Append(" select sum(car) as car,sum(ontimecar) as ontimecar,round(sum(ontimecar)*100/sum(car)) as rate from ( ");
            sb.Append(" select sum(a.xinggongpiao) as xinggongpiao,sum(a.daiqiandan) as daiqiandan,count(distinct b.busid) as car,count(distinct a.busid) as ontimecar from r_b_bus_manage_list a");
            sb.Append(" inner join r_b_bus_list b on a.busid=b.busid ");
            sb.Append(" inner join r_f_org_list org on org.areaid=b.daquid");
            // The date range includes StartTime and excludes EndTime. A null whetherout counts as
            // 0, and only records with a positive xinggongpiao are kept.
            sb.Append(" where a.createdate >= date'"+SqlText(StartTime)+"' and a.createdate < date'"+SqlText(EndTime)+"'   and nvl(a.whetherout,0)=0 and nvl(a.xinggongpiao,0)>0 ");
            sb.Append(" and org.havemanage=0 and org.flagengine=0 and org.carassembly=0 and org.gearassembly=0 ");
            sb.Append(" and b.delflag=0 and b.whethertrade=1  ");
            // The inner query yields one row per bus per creation date, and the outer query sums
            // these rows.
            sb.Append(" group by a.createdate,a.busid ) ");

            return Support.ConnectionFactory.Build(SqlReplace.GetDbName(DbName), sb.ToString()).Tables[0];
        }
    }
}
