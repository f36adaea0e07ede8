/*
 * Builds SQL text for two phone report queries by joining fragments fetched from StringTable with
 * caller values passed through SqlText, then runs it through DbHelperSQL and returns one table of
 * the result. JsonGetWeifang first runs a probe query and uses its answer to pick one of three
 * final query shapes. GetPtypeList runs three lookups to set flags, builds a filter from either
 * the parent id or the search fields, and uses the flags to pick one of two query shapes. Array
 * sizes, slot positions, row and column positions and table positions all come from Index, so the
 * layout of each query is set by IntConstants rather than visible here. Five report overrides are
 * not implemented and throw.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using Support;


namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {

        /// <summary>
        /// Runs a probe built from edate, bdate and ename, then chooses the final query. An
        /// extended query is used when the probe's first cell is non-empty, a shorter one when it
        /// is empty, and a third shape when the probe returns too few rows.
        /// </summary>
        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            string Sqlstring = "";

            // Fixed fragments and values alternate in this array. The values go in as edate,
            // bdate, then ename, each passed through SqlText before joining.
            string[] Config_key = new string[Index(261524)];
            Config_key[Index(261528)] = Text(1459468);
            Config_key[Index(261532)] = SqlText(edate);
            Config_key[Index(261536)] = Text(1459608);
            Config_key[Index(261540)] = SqlText(bdate);
            Config_key[Index(261544)] = Text(1459671);
            Config_key[Index(261548)] = SqlText(ename);
            Config_key[Index(261552)] = Text(1459712);
            string SqlconfigCodeString = string.Concat(Config_key);

            DataTable SqlDt = ExecuteTable(DbName, SqlconfigCodeString, Index(261556));
            // The row count is compared with a threshold taken from Index. At or below that
            // threshold the default branch runs, and the probe table's cells are never read.
            if (SqlDt.Rows.Count > Index(261560))
            {
                // ToString on a DBNull cell gives an empty string, so a null value takes the else
                // branch just as an empty one does.
                string firstValue = SqlDt.Rows[Index(261564)][Index(261568)].ToString();
                if (firstValue != "")
                {
                    // The extended query uses ename twice and edate and bdate three times each,
                    // each between its own fixed fragments. Changing a date filter means keeping
                    // every copy consistent.
                    string[] Sqlstring_akcs = new string[Index(261572)];
                    Sqlstring_akcs[Index(261576)] = Text(1681473);
                    Sqlstring_akcs[Index(261580)] = SqlText(ename);
                    Sqlstring_akcs[Index(261584)] = Text(1481282);
                    Sqlstring_akcs[Index(261588)] = SqlText(edate);
                    Sqlstring_akcs[Index(261592)] = Text(1481321);
                    Sqlstring_akcs[Index(261596)] = SqlText(bdate);
                    Sqlstring_akcs[Index(261600)] = Text(1481362);
                    Sqlstring_akcs[Index(261604)] = SqlText(edate);
                    Sqlstring_akcs[Index(261608)] = Text(1459608);
                    Sqlstring_akcs[Index(261612)] = SqlText(bdate);
                    Sqlstring_akcs[Index(261616)] = Text(1481558);
                    Sqlstring_akcs[Index(261620)] = SqlText(ename);
                    Sqlstring_akcs[Index(261624)] = Text(2841175);
                    Sqlstring_akcs[Index(261628)] = SqlText(edate);
                    Sqlstring_akcs[Index(261632)] = Text(1462393);
                    Sqlstring_akcs[Index(261636)] = SqlText(bdate);
                    Sqlstring_akcs[Index(261640)] = Text(1683311);
                    Sqlstring = string.Concat(Sqlstring_akcs);
                }
                else
                {
                    // Shares its opening fragments with the default branch below and differs from
                    // it only in the closing fragment.
                    string[] Sqlstring_com = new string[Index(261644)];
                    Sqlstring_com[Index(261648)] = Text(1683591);
                    Sqlstring_com[Index(261652)] = SqlText(ename);
                    Sqlstring_com[Index(261656)] = Text(1481282);
                    Sqlstring_com[Index(261660)] = SqlText(edate);
                    Sqlstring_com[Index(261664)] = Text(1481321);
                    Sqlstring_com[Index(261668)] = SqlText(bdate);
                    Sqlstring_com[Index(261672)] = Text(2842253);
                    Sqlstring = string.Concat(Sqlstring_com);
                }
            }
            else
            {
                string[] Sqlstring_default = new string[Index(261676)];
                Sqlstring_default[Index(261680)] = Text(1683591);
                Sqlstring_default[Index(261684)] = SqlText(ename);
                Sqlstring_default[Index(261688)] = Text(1481282);
                Sqlstring_default[Index(261692)] = SqlText(edate);
                Sqlstring_default[Index(261696)] = Text(1481321);
                Sqlstring_default[Index(261700)] = SqlText(bdate);
                Sqlstring_default[Index(261704)] = Text(2843349);
                Sqlstring = string.Concat(Sqlstring_default);
            }

            // Sqlstring is assigned in every one of the three branches before this call.
            return ExecuteTable(DbName, Sqlstring, Index(261708));
        }
#region 重写基类方法
        /// <summary>
        /// Not implemented for this class: the body throws the object returned by Ash.Create, as do
        /// the other overrides in this region.
        /// </summary>
        public override DataTable GetSaleOrderPTypeSumReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            throw Ash.Create();
        }


        public override DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            throw Ash.Create();
        }

        public override DataTable GetFZStockAreaReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, int j, ref DataTable kdt, ref DataTable dts)
        {
            throw Ash.Create();
        }

        public override DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_,string ColorID,string SizeID, int j, ref DataTable kdt, ref DataTable dts)
        {
            throw Ash.Create();
        }

        public override DataTable GetFZVipCardConsumptionDetail(string DbName, string LoginID,string BillType,string BillID)
        {
            throw Ash.Create();
        }
#endregion
        /// <summary>
        /// Returns the product list for a login. The result is shaped by three lookup flags and by
        /// either a parent filter or a search filter.
        /// </summary>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            // Once set, each flag holds Text(12982) or Text(39499). gxupdateFlag and uploadFlag
            // stay empty when their lookup returns null or no rows, and the final test treats
            // empty as not equal to Text(12982).
            string gxupdateFlag="";
            string UpdateFlag="";
            string uploadFlag="";
            string tmpSql=Text(1486049);
            DataTable dt=ExecuteTable(DBName, tmpSql, Index(261712));
            if (dt!=null){
                if (dt.Rows.Count!=0){
                    // Only the row at the position from Index is read; any other rows are ignored.
                    if(dt.Rows[Index(261716)][Text(354677)].ToString() == Text(354698)){
                        gxupdateFlag=Text(12982);
                    }else{
                        gxupdateFlag=Text(39499);
                    }
                }
            }

            // Any row at all for this login sets UpdateFlag to Text(12982); the contents of the
            // row are not inspected.
            tmpSql=string.Concat(Text(1486164), SqlText(loginid), Text(1486255));
            dt=ExecuteTable(DBName, tmpSql, Index(261720));
            if (dt!=null && dt.Rows.Count!=0){
                UpdateFlag=Text(12982);
            }else{
                UpdateFlag=Text(39499);
            }

            tmpSql=string.Concat(Text(1486332), SqlText(loginid), Text(16124));
            dt=ExecuteTable(DBName, tmpSql, Index(261724));
            if (dt!=null){
                if (dt.Rows.Count!=0){
                    if(dt.Rows[Index(261728)][Text(1486419)].ToString() == Text(12982)){
                        uploadFlag=Text(12982);
                    }else{
                        uploadFlag=Text(39499);
                    }
                }
            }
             string sql="";
             // whereStr starts from a base fragment, and each filter below builds on it.
             string whereStr=Text(272482);
             if (!string.IsNullOrEmpty(Parid)){
                string[] parParts = new string[Index(261732)];
                parParts[Index(261736)] = whereStr;
                parParts[Index(261740)] = Text(1486434);
                parParts[Index(261744)] = SqlText(Parid);
                parParts[Index(261748)] = Text(1486467);
                parParts[Index(261752)] = SqlText(Parid);
                parParts[Index(261756)] = Text(1486500);
                whereStr = string.Concat(parParts);
                // A Parid equal to Text(1486543) drops the parent filter again and leaves only the
                // base fragment.
                if(Parid == Text(1486543)){ whereStr=Text(272482);}
             }
             
             // UserCode must not be null, since Trim is called on it. A non-empty search resets
             // whereStr first, so the search filter replaces any parent filter instead of
             // combining with it.
             if (!string.IsNullOrEmpty(UserCode.Trim()))
             {
                 whereStr = Text(272482);
                 string[] searchParts = new string[Index(261760)];
                 searchParts[Index(261764)] = whereStr;
                 searchParts[Index(261768)] = Text(1486550);
                 searchParts[Index(261772)] = SqlText(UserCode);
                 searchParts[Index(261776)] = Text(1486597);
                 searchParts[Index(261780)] = SqlText(FullName);
                 searchParts[Index(261784)] = Text(1486646);
                 searchParts[Index(261788)] = SqlText(Stand);
                 searchParts[Index(261792)] = Text(1486695);
                 searchParts[Index(261796)] = SqlText(Type);
                 searchParts[Index(261800)] = Text(1228787);
                 whereStr = string.Concat(searchParts);
             }

            // The first shape, which also uses loginid, is chosen only when gxupdateFlag equals
            // Text(12982) and neither uploadFlag nor UpdateFlag does. For example, a login with
            // any row in the second lookup always gets the second shape.
            if ((gxupdateFlag == Text(12982)) && (uploadFlag != Text(12982)) && !(UpdateFlag == Text(12982)))
            {
                string[] sqlParts = new string[Index(261804)];
                sqlParts[Index(261808)] = Text(1486984);
                sqlParts[Index(261812)] = whereStr;
                sqlParts[Index(261816)] = Text(1487320);
                sqlParts[Index(261820)] = SqlText(loginid);
                sqlParts[Index(261824)] = Text(1487353);
                sql = string.Concat(sqlParts);
            }
            else
            {
                sql = string.Concat(Text(1486736), whereStr, Text(5350));
            }
         return ExecuteTable(DBName, sql, Index(261828));
        }

        /// <summary>
        /// Runs the SQL on the database named by dbName and returns the table at position option. A
        /// position at or beyond the result's table count makes the Tables indexer throw.
        /// </summary>
        private static DataTable ExecuteTable(string dbName, string sql, int option)
        {
            return DbHelperSQL.getDataBase(dbName).Query(sql).Tables[option];
        }

        /// <summary>
        /// Every SQL fragment and comparison value in this class is fetched here by numeric id.
        /// </summary>
        private static string Text(int id)
        {
            return StringTable.GetString(id);
        }

        /// <summary>
        /// Supplies every array size, slot, row, column and table position used above.
        /// </summary>
        private static int Index(int key)
        {
            return IntConstants.GetIndex(key);
        }
    }
}
