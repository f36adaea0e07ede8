/*
 * Builds a sales detail report by assembling one SQL string and running it against the database
 * named by DbName, and builds a sale info table by merging two lookups. GetSaleDetailReport lets
 * getUserPower adjust the permission numbers first, picks tree fragments from those numbers,
 * appends every fragment to one StringBuilder and passes the text to SQLHelper.RunToDataTable.
 * GetSaleInfo calls GetSaleinfo twice with different key columns and tags each result with a State
 * column. It drops rows that repeat the first row's key, then appends the first row of the second
 * result to the first. SqlIdentifier bracket-quotes the column names that the report SQL splices
 * in.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            #region  获取参数默认条件
            // getUserPower can overwrite PNum, BNum and ENum by ref, as well as the class-level
            // KNum, ANum and SNum. It must run before the branches below, because they test the
            // values it leaves behind.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            #endregion

            DataTable _result = new DataTable();
            StringBuilder sb = new StringBuilder();

            string wheretemp = string.Empty;
            string ETypeName = string.Empty;
            // Df is never assigned, so it adds nothing where it is appended in the last fragment.
            string Df = string.Empty;
            string SNumName = string.Empty;
            string KNumName = string.Empty;
            string BNumName = string.Empty;
            string PNumName = string.Empty;
            string ENumName = string.Empty;

            // The backdoor user gets the All_ fragments for all four trees and no saler filter.
            // ENumName and ETypeName stay empty.
            if (UserId == ((int)Model.BaseConst.SystemUserID._BACKDOORID).ToString())
            {
                PNumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.All_GoodsTree];
                BNumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.All_BTreeOfBuyer];
                KNumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.All_StorageTree];
                SNumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.All_BTreeOfSaler];
                wheretemp = "";
            }
            else
            {

                // When PNum is "123", the goods, buyer and storage trees use their All_ entries.
                // Any other value uses the Tree_ entries, and the goods template is formatted with
                // SqlText(UserId).
                if (PNum == "123")
                {
                    PNumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.All_GoodsTree];
                    BNumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.All_BTreeOfBuyer];
                    KNumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.All_StorageTree];
                }
                else
                {
                    PNumName = string.Format(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Tree_GoodsTree], SqlText(UserId), Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Key_Goods]);
                    BNumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Tree_BTreeOfBuyer];
                    KNumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Tree_StorageTree];
                }

                if (BNum == "123")
                {
                    SNumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.All_BTreeOfSaler];
                    wheretemp = "";
                }
                else
                {
                    SNumName = string.Format(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Tree_BTreeOfSaler], SqlText(UserId), Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_Close]);
                    wheretemp = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Where_SalerUser];
                }



                if (ENum == "123")
                {
                    ENumName = "";
                }
                else
                {
                    ENumName = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Tree_Employees];
                    ETypeName = string.Format(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Tree_EmployeesPopedom], SqlText(UserId), "T_Employees");
                }

            }

            // Append returns the same builder, so every named local here refers to sb. The query
            // text is the fragments in exactly this order, and moving a line moves its SQL.
            StringBuilder selecte13r = sb.Append(",round(CAST((sum(cnumbers.qtyh)-sum(cnumbers.RecQty)-sum(cnumbers.RejQty)) as decimal(38,12)),15) as qtyh");
            StringBuilder selecter1 = sb.Append(",round(CAST(sum(CNumbers.TaxMoney-CNumbers.DiscountMoney) as decimal(38,12)),2)as TaxMoney");
            StringBuilder where3 = sb.Append(string.Format(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Where_GoodsNumber], PNumName, Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_Separator]));
            StringBuilder selecte2r1 = sb.Append(",round(CAST(sum(CNumbers.RecQty) as decimal(38,12)),15) as RecQty");
            StringBuilder selecte3r1 = sb.Append(",round(CAST(sum(CNumbers.RejQty) as decimal(38,12)),15) as RejQty");
            StringBuilder selecte4r1 = sb.Append(",round(CAST(sum(CNumbers.RecMoney)  as decimal(38,12)),2) as RecMoney,round(CAST(sum(CNumbers.RejMoney)  as decimal(38,12)),2) as RejMoney");
            // TQty is cast to decimal(38,12) before RestQty, RecQty and RejQty are subtracted, and
            // the sum is rounded to four places.
            StringBuilder selecte5r1 = sb.Append(",round(CAST(sum(CAST(CNumbers.TQty as Decimal(38,12))-CNumbers.RestQty-CNumbers.RecQty-CNumbers.RejQty) as decimal(38,12)),4) as RestQty");
            // Summing C47 and dividing by count(*) gives the group average, rounded to two places.
            StringBuilder selecte7r = sb.Append(",round(CAST(sum(CNumbers.C47)/count(*) as decimal(38,12)),2) as C47");
            StringBuilder where4 = sb.Append(string.Format(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Where_EmployeeNumber], ENumName, Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_EmployeeSuffix]));
            StringBuilder selecte8r = sb.Append(",cast(cast(0 as bit) as bit) as delImage,cast(cast(0 as bit) as bit) as delReceive");
            StringBuilder selecte10r = sb.Append(",E.Number ENumber,E.Name EName" + ETypeName);
            // FOR XML PATH joins each EcomplementID's T_EcomplementExpand descriptions with
            // commas, and STUFF drops the leading comma. Replace strips the '&#x0D;' entity that
            // XML encoding writes for carriage returns, and the note is cut to varchar(2000).
            StringBuilder selecte9r = sb.Append(",CAST(Replace(CAST((SELECT ISNULL(N.Note,'') Note FROM(SELECT ep.EcomplementID,STUFF((SELECT ','+ RTRIM(a1.Description) from  T_EcomplementExpand A1    WHERE(a1.EcomplementID = ep.EcomplementID) ORDER BY a1.EcomplementID FOR xml path('')) ,1,1,'') AS Note  FROM T_EcomplementExpand ep  GROUP BY ep.EcomplementID )N WHERE N.EcomplementID=CNumbers.ecomplementid) as varchar(2000)),'&#x0D;','')  AS varchar(2000)) as Note");

            // The date bounds go through SqlText and sit between the fixed BillDateFrom,
            // BillDateTo and Close fragments.
            StringBuilder where1 = sb.Append(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Where_BillDateFrom] + SqlText(BeginDate) + Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Where_BillDateTo] + SqlText(EndDate) + Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_Close]);
            // PTypeID_ and BTypeID_ are spliced in as column names, so they go through
            // SqlIdentifier rather than SqlText.
            StringBuilder select = sb.Append(" CNumbers." + SqlIdentifier(PTypeID_) + ",CNumbers." + SqlIdentifier(BTypeID_) + Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_ColumnEnd]);
            StringBuilder selecter = sb.Append(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_KTypeColumn] + SqlText(KTypeID_) + Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_ETypeColumn] + SqlText(ETypeID) + Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_ColumnEnd]);
            StringBuilder where2 = sb.Append(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Where_BTreeNumber] + BNumName + Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_Separator] + SNumName + Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_Separator]);
            StringBuilder select1 = sb.Append(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Where_StorageNumber] + KNumName + Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_Separator] + wheretemp + Model.BaseConst.PList.list[(int)BaseConst.ConstPList.All_BTreeOfSaler] + Df + Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Sql_WhereEnd]);

            // The connection string comes from DbName, and the rows land in _result.
            return SQLHelper.RunToDataTable(DbHelperSQL.GetConnectionString(DbName), sb.ToString(), _result);

        }

        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder sb = new StringBuilder();
            DataTable _result = new DataTable();
            Dictionary<string, Object> _dict = new Dictionary<string, object>();
            DataTable List;
            DateTime timestart = DateTime.Now;
            String sertime = Tools.DateTimeToString(ref timestart, Model.BaseConst.PList.list[(int)BaseConst.ConstPList.DateTimeStart]);
            // The first lookup is keyed by F_OAlertStatus, and its rows get State "123" below.
            _result = Table.AddColumns(GetSaleinfo(DbName, StypeId, Cmode, Operatorid, Model.BaseConst.PList.list[(int)BaseConst.ConstPList.F_OAlertStatus]));
            DataColumn opjl = _result.Columns.Add(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.State], typeof(string));
            foreach (System.Data.DataRow drt in _result.Rows)
            {
                drt[Model.BaseConst.PList.list[(int)BaseConst.ConstPList.State]] = "123";
            }
            if (_result.Rows.Count > 0)
            {
                // The loop runs backward from the last row down to index 1, so RemoveAt never
                // shifts rows that are still unchecked. Row 0 is the reference. For example,
                // statuses A, B, A lose row 2 and leave A, B.
                for (Int32 ii = _result.Rows.Count - 1; ii >= 1; ii--)
                {
                    if (_result.Rows[ii][Model.BaseConst.PList.list[(int)BaseConst.ConstPList.F_OAlertStatus]].ToString() == _result.Rows[0][Model.BaseConst.PList.list[(int)BaseConst.ConstPList.F_OAlertStatus]].ToString())
                    {
                        _result.Rows.RemoveAt(ii);
                    }
                }
            }
            // The second lookup is keyed by FID. Its rows get State from the Num0 entry instead of
            // "123", which tells the two sources apart once they are merged.
            List = Table.AddColumns(GetSaleinfo(DbName, StypeId, Cmode, Operatorid, Model.BaseConst.PList.list[(int)BaseConst.ConstPList.FID]));
            opjl = List.Columns.Add(Model.BaseConst.PList.list[(int)BaseConst.ConstPList.State], typeof(string));
            foreach (System.Data.DataRow drt in List.Rows)
            {
                drt[Model.BaseConst.PList.list[(int)BaseConst.ConstPList.State]] = Model.BaseConst.PList.list[(int)BaseConst.ConstPList.Num0];
            }

            if (List.Rows.Count > 0)
            {
                for (Int32 x = 1; x < List.Rows.Count; x++)
                {
                    if (List.Rows[x][Model.BaseConst.PList.list[(int)BaseConst.ConstPList.FID]].ToString() == List.Rows[0][Model.BaseConst.PList.list[(int)BaseConst.ConstPList.FID]].ToString())
                    {
                        // In ADO.NET, Delete detaches a row whose state is Added at once but only
                        // marks other rows as Deleted. Rows.Count therefore shrinks here only in
                        // the first case.
                        List.Rows[x].Delete();
                    }
                }
            }

            if (List.Rows.Count > 0)
            {
                // Only the first row of List joins _result. ImportRow copies its values, State
                // included, into the columns with matching names.
                _result.ImportRow(List.Rows[0]);
            }
            return _result;
        }

        private static string SqlIdentifier(string value)
        {
            // For example, "a]b" becomes "[a]]b]", so a closing bracket cannot end the identifier
            // early. A null value stays null.
            return value == null ? null : "[" + value.Replace("]", "]]") + "]";
        }
    }
}
