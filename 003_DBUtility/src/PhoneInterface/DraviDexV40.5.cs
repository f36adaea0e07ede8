using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data.Common;
using System.Security.Cryptography;
using System.Web;


namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        public override System.Data.DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            System.Data.DataTable returnResult = Support.SharedSlot139.CreateTable();
            System.Text.StringBuilder strSql = Support.Jonquil.Create();

            string isAgentcode = "";
            string strBill = "";
            string strBTypeOptions = "";
            string strBTypeOptions2 = "";
            string tablename = "";

            #region 获取表名
            if (SortID != null)
            {
                string sortKey = Support.StaticHolder010.Normalize(Support.SingletonHolder116.ToText(SortID));
                if (Support.Holder1332.AreEqual(sortKey, Support.StringTable.GetString(12982)))
                {
                    tablename = Support.StringTable.GetString(1256633);
                }
                else if (Support.Holder1332.AreEqual(sortKey, Support.StringTable.GetString(14008)))
                {
                    tablename = Support.StringTable.GetString(1256718);
                }
                else if (Support.Holder1332.AreEqual(sortKey, Support.StringTable.GetString(14197)))
                {
                    tablename = Support.StringTable.GetString(1256803);
                }
                else if (Support.Holder1332.AreEqual(sortKey, Support.StringTable.GetString(889)))
                {
                    tablename = Support.StringTable.GetString(1256894);
                }
                else if (Support.Holder1332.AreEqual(sortKey, Support.StringTable.GetString(1217111)))
                {
                    tablename = Support.StringTable.GetString(1256983);
                }
                else if (Support.Holder1332.AreEqual(sortKey, Support.StringTable.GetString(677)))
                {
                    tablename = Support.StringTable.GetString(1257074);
                }
            }
            #endregion

            string strBillType = "";
            if (Support.Holder1332.AreEqual(BTypeID_, Support.StringTable.GetString(28256)))
            {
                j = Support.IntConstants.GetIndex(262540);
            }

            string userIdSql = EscapeSqlText(UserId);
            string bTypeIdSql = EscapeSqlText(BTypeID_);

            if (Support.Holder1332.AreEqual(UserId, Support.StringTable.GetString(38804)))
            {
                isAgentcode = Support.StringTable.GetString(1334975);
                strBill = Support.StringTable.GetString(2002511);
            }
            else
            {
                if (Support.Holder1332.AreEqual(BNum, Support.StringTable.GetString(12982)))
                {
                    isAgentcode = Support.StringTable.GetString(1334975);
                }
                else
                {
                    isAgentcode = Support.SentinelHolder013.Format(Support.StringTable.GetString(2002540), userIdSql, Support.StringTable.GetString(3626));
                    strBillType = Support.SentinelHolder013.Format(Support.StringTable.GetString(2002696), userIdSql, Support.StringTable.GetString(3626));
                }

                if (Support.Holder1332.AreEqual(PNum, Support.StringTable.GetString(12982)))
                {
                    strBill = Support.StringTable.GetString(1507146);
                }
                else if (Support.Holder1332.AreEqual(BNum, Support.StringTable.GetString(12982)))
                {
                    strBill = Support.SentinelHolder013.Format(Support.StringTable.GetString(2002733), userIdSql, Support.StringTable.GetString(1325601));
                }
                else
                {
                    string[] billParts = Support.StringArrayFactory.Create(Support.IntConstants.GetIndex(262544));
                    billParts[Support.IntConstants.GetIndex(262548)] = Support.StringTable.GetString(2002875);
                    billParts[Support.IntConstants.GetIndex(262552)] = userIdSql;
                    billParts[Support.IntConstants.GetIndex(262556)] = Support.StringTable.GetString(1335565);
                    billParts[Support.IntConstants.GetIndex(262560)] = userIdSql;
                    billParts[Support.IntConstants.GetIndex(262564)] = Support.StringTable.GetString(150322);
                    strBill = Support.StringJoiner.Join(billParts);
                }

                if (Support.Holder1332.AreEqual(ENum, Support.StringTable.GetString(12982)))
                {
                    strBTypeOptions = Support.StringTable.GetString(195092);
                }
                else
                {
                    strBTypeOptions = Support.StringTable.GetString(1335602);
                    strBTypeOptions2 = Support.SentinelHolder013.Format(Support.StringTable.GetString(1335717), userIdSql, Support.StringTable.GetString(3626));
                }
            }

            Support.StringBuilderAppender.Append(strSql, Support.StringTable.GetString(1335752));
            Support.StringBuilderAppender.Append(strSql, Support.StringTable.GetString(2003101));
            Support.StringBuilderAppender.Append(strSql, Support.StringTable.GetString(2003283));
            Support.StringBuilderAppender.Append(strSql, Support.StringTable.GetString(1509312));
            Support.StringBuilderAppender.Append(strSql, Support.StringTable.GetString(1420825));

            object[] agentParts = Support.ObjectArrayFactory.Create(Support.IntConstants.GetIndex(262568));
            agentParts[Support.IntConstants.GetIndex(262572)] = Support.StringTable.GetString(1327464);
            agentParts[Support.IntConstants.GetIndex(262576)] = isAgentcode;
            agentParts[Support.IntConstants.GetIndex(262580)] = Support.StringTable.GetString(1338164);
            agentParts[Support.IntConstants.GetIndex(262584)] = bTypeIdSql;
            agentParts[Support.IntConstants.GetIndex(262588)] = Support.StringTable.GetString(1287715);
            agentParts[Support.IntConstants.GetIndex(262592)] = j;
            agentParts[Support.IntConstants.GetIndex(262596)] = Support.StringTable.GetString(2891869);
            Support.StringBuilderAppender.Append(strSql, Support.ScopedHolder093.Join(agentParts));

            Support.StringBuilderAppender.Append(strSql, Support.StringTable.GetString(2892009));

            string[] optionParts = Support.StringArrayFactory.Create(Support.IntConstants.GetIndex(262600));
            optionParts[Support.IntConstants.GetIndex(262604)] = Support.StringTable.GetString(1338650);
            optionParts[Support.IntConstants.GetIndex(262608)] = strBTypeOptions;
            optionParts[Support.IntConstants.GetIndex(262612)] = Support.StringTable.GetString(2003934);
            optionParts[Support.IntConstants.GetIndex(262616)] = strBill;
            optionParts[Support.IntConstants.GetIndex(262620)] = Support.StringTable.GetString(195092);
            Support.StringBuilderAppender.Append(strSql, Support.StringJoiner.Join(optionParts));

            Support.StringBuilderAppender.Append(strSql, Support.StringConcatenator3.Concat(Support.StringTable.GetString(2892401), strBTypeOptions2));
            Support.StringBuilderAppender.Append(strSql, Support.StringTable.GetString(2004199));

            #region 报表日期
            string[] dateParts = Support.StringArrayFactory.Create(Support.IntConstants.GetIndex(262624));
            dateParts[Support.IntConstants.GetIndex(262628)] = Support.StringTable.GetString(1339045);
            dateParts[Support.IntConstants.GetIndex(262632)] = EscapeSqlText(BeginDate);
            dateParts[Support.IntConstants.GetIndex(262636)] = Support.StringTable.GetString(1324267);
            dateParts[Support.IntConstants.GetIndex(262640)] = EscapeSqlText(EndDate);
            dateParts[Support.IntConstants.GetIndex(262644)] = Support.StringTable.GetString(2004355);
            dateParts[Support.IntConstants.GetIndex(262648)] = EscapeSqlText(PTypeID_);
            dateParts[Support.IntConstants.GetIndex(262652)] = Support.StringTable.GetString(1324400);
            Support.StringBuilderAppender.Append(strSql, Support.StringJoiner.Join(dateParts));
            #endregion

            object[] filterParts = Support.ObjectArrayFactory.Create(Support.IntConstants.GetIndex(262656));
            filterParts[Support.IntConstants.GetIndex(262660)] = Support.StringTable.GetString(2004402);
            filterParts[Support.IntConstants.GetIndex(262664)] = EscapeSqlText(KTypeID_);
            filterParts[Support.IntConstants.GetIndex(262668)] = Support.StringTable.GetString(1421898);
            filterParts[Support.IntConstants.GetIndex(262672)] = EscapeSqlText(DTypeID_);
            filterParts[Support.IntConstants.GetIndex(262676)] = Support.StringTable.GetString(2004449);
            filterParts[Support.IntConstants.GetIndex(262680)] = EscapeSqlText(ETypeID);
            filterParts[Support.IntConstants.GetIndex(262684)] = Support.StringTable.GetString(2004500);
            filterParts[Support.IntConstants.GetIndex(262688)] = bTypeIdSql;
            filterParts[Support.IntConstants.GetIndex(262692)] = Support.StringTable.GetString(1287715);
            filterParts[Support.IntConstants.GetIndex(262696)] = j;
            filterParts[Support.IntConstants.GetIndex(262700)] = Support.StringTable.GetString(1339291);
            Support.StringBuilderAppender.Append(strSql, Support.ScopedHolder093.Join(filterParts));

            object[] tailParts = Support.ObjectArrayFactory.Create(Support.IntConstants.GetIndex(262704));
            tailParts[Support.IntConstants.GetIndex(262708)] = Support.StringTable.GetString(1339300);
            tailParts[Support.IntConstants.GetIndex(262712)] = bTypeIdSql;
            tailParts[Support.IntConstants.GetIndex(262716)] = Support.StringTable.GetString(1287715);
            tailParts[Support.IntConstants.GetIndex(262720)] = j;
            tailParts[Support.IntConstants.GetIndex(262724)] = Support.StringTable.GetString(2004609);
            tailParts[Support.IntConstants.GetIndex(262728)] = bTypeIdSql;
            tailParts[Support.IntConstants.GetIndex(262732)] = Support.StringTable.GetString(1340998);
            tailParts[Support.IntConstants.GetIndex(262736)] = bTypeIdSql;
            tailParts[Support.IntConstants.GetIndex(262740)] = Support.StringTable.GetString(2892625);
            tailParts[Support.IntConstants.GetIndex(262744)] = strBillType;
            tailParts[Support.IntConstants.GetIndex(262748)] = tablename;
            Support.StringBuilderAppender.Append(strSql, Support.ScopedHolder093.Join(tailParts));

            return Support.InstanceHolder099.Build(Support.Holder135.Resolve(DbName), Support.SingletonHolder116.ToText(strSql), returnResult);
        }


        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = Support.Jonquil.Create();
            Support.StringBuilderAppender.Append(strSql, Support.StringConcatenator3.Concat(Support.StringTable.GetString(1255262), strWhere));
            DataTable returnResult = Support.SharedSlot139.CreateTable();
            return Support.InstanceHolder099.Build(Support.Holder135.Resolve(DbName), Support.SingletonHolder116.ToText(strSql), returnResult);
        }


        public override System.Data.DataTable GetBTypeCYList(string DbName, string strWhere)//可查询的客户自定义列查询
        {
            System.Data.DataTable returnResult = Support.SharedSlot139.CreateTable();
            System.Text.StringBuilder strSql = Support.Jonquil.Create();

            Support.StringBuilderAppender.Append(strSql, Support.StringTable.GetString(2736289));
            Support.StringBuilderAppender.Append(strSql, Support.StringTable.GetString(2892718));
            Support.StringBuilderAppender.Append(strSql, Support.StringTable.GetString(2892882));
            Support.StringBuilderAppender.Append(strSql, Support.StringConcatenator3.Concat(Support.StringTable.GetString(2737147), strWhere));

            return Support.InstanceHolder099.Build(Support.Holder135.Resolve(DbName), Support.SingletonHolder116.ToText(strSql), returnResult);
        }

        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
