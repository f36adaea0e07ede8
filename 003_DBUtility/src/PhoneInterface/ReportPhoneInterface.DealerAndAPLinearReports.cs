/*
 * Builds and runs two SQL report queries. The first returns a list of business partners with
 * contact, bank and tax details and summed receivable and payable columns. The second returns a
 * per-partner linear report with title, balance, credit and code columns. Each query method first
 * calls getUserPower to fill the shared PNum, BNum, KNum, ANum, SNum and ENum values for the
 * login. It then picks SQL filter fragments from the login or those values, concatenates them with
 * fixed text in a StringBuilder, and passes the text to SqlHelper.GetDataTable with the connection
 * string looked up for DbName. The two remaining overrides throw on every call.
 */
using System;
using System.Data;
using System.Text;
using Model;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Stacks four row sources with union all and groups them by BTypeID, BTypeCode and
        /// FullName. MAX over isnull-wrapped text picks one non-null value per group. Every branch
        /// emits 0 for receivable and payable, so their rounded sums are also 0.
        /// </summary>
        public override DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            DataTable dt = new DataTable();
            // getUserPower writes the shared permission values by ref, so the KNum compared below
            // is whatever this call leaves for LoginID in DbName.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder strsql = new StringBuilder();

            string NoHavingSql = "";
            string POrderSql = "";
            string OrderSql = "";
            string ZPayableSql = "";
            // The login "11505" and a KNum of "2946" get identical fragments: each filters on
            // ods_flag=1, and the first excludes partners found in Base_Check with CheckFlag=1.
            // The checks are string comparisons, so "011505" would not match.
            if (LoginID.CompareTo("11505") == 0)
            {
                NoHavingSql = "  a.BTypeID not in (select BTypeID from Base_Check where CheckFlag=1 and ods_flag=1)  ";
                POrderSql = "  and  ods_flag=1";
                OrderSql = "  and  ods_flag=1";
                ZPayableSql = "  and  ods_flag=1";
            }
            else if (KNum.CompareTo("2946") == 0)
            {
                NoHavingSql = "  a.BTypeID not in (select BTypeID from Base_Check where CheckFlag=1 and ods_flag=1)  ";
                POrderSql = "  and  ods_flag=1";
                OrderSql = "  and  ods_flag=1";
                ZPayableSql = "  and  ods_flag=1";
            }
            else
            {
                // In every other case, each fragment uses the list ToQuotedIdList builds from
                // LoginID. The first fragment excludes partner IDs in that list, and the other
                // three keep only rows whose B_KTypeID is in it.
                NoHavingSql = string.Format("a.BTypeID not in ({0})", ToQuotedIdList(LoginID));
                POrderSql = string.Format("  and P.B_KTypeID in ({0}) ", ToQuotedIdList(LoginID));
                OrderSql = string.Format("  and z.B_KTypeID in ({0}) ", ToQuotedIdList(LoginID));
                ZPayableSql = string.Format(" and  P.B_KTypeID in ({0}) ", ToQuotedIdList(LoginID));
            }
            // The outer select names its columns from the first union branch, and SQL matches
            // union columns by position. Every branch must therefore keep the same eighteen
            // columns in the same order.
            strsql.Append(" select");
            strsql.Append("  a.BTypeID,");
            strsql.Append(" a.BTypeCode,");
            strsql.Append("  a.FullName AS BTypeName,");
            strsql.Append("   max(isnull(a.LinkMan,'')) as LinkMan,");
            strsql.Append("  max(isnull(a.Link_Call,'')) as Link_Call,");
            strsql.Append("  max(isnull(a.Link_Tel,'')) as Link_Tel,");
            strsql.Append("  max(isnull(a.Link_Fax,'')) as Link_Fax,");
            strsql.Append("  max(isnull(a.Link_Email,'')) as Link_Email,");
            strsql.Append("  max(isnull(a.Address1,'')) as Address1,");
            strsql.Append("  max(isnull(a.BankNum,'')) as BankNum,");
            strsql.Append("  max(isnull(a.Bank,'')) as Bank,");
            strsql.Append("  max(isnull(a.TaxRegNum,'')) as TaxRegNum,");
            strsql.Append("  max(isnull(a.Remark,'')) as Remark,");
            strsql.Append("  max(isnull(a.BpropertyBName,'')) as PropertyBName,");
            strsql.Append("  max(isnull(a.BpropertyBTypeID,'')) as PropertyBTypeID,");
            strsql.Append("  max(isnull(a.DefaultFlag,0)) as DefaultFlag,");
            strsql.Append("  round(sum(a.receivable),2) as receivable,");
            strsql.Append("  round(sum(a.payable),2) as payable");
            strsql.Append("  from");
            strsql.Append("  (");
            strsql.Append("  select");
            strsql.Append("  BTypeID,");
            strsql.Append("  BTypeCode,");
            strsql.Append("  FullName,");
            strsql.Append("    LinkMan,");
            strsql.Append("  Link_Call,");
            strsql.Append("  Link_Tel,");
            strsql.Append("  Link_Fax,");
            strsql.Append("  Link_Email,");
            strsql.Append("  Address1,");
            strsql.Append("  BankNum,");
            strsql.Append("  Bank,");
            strsql.Append("  TaxRegNum,");
            strsql.Append("  Remark,");
            strsql.Append("  BpropertyBName,");
            strsql.Append("  BpropertyBTypeID,");
            strsql.Append("  DefaultFlag,");
            strsql.Append("  0 as receivable,");
            strsql.Append("    0 as payable");
            strsql.Append("  from V13_Base_BType_MB a");
            strsql.Append("    where ");
            // NoHavingSql has no leading "and" because it follows "where" directly. The other
            // three fragments start with "and" because they follow "where 1=1".
            strsql.Append(NoHavingSql);
            strsql.Append(" and a.STypeID in (");
            strsql.Append(ToQuotedIdList(KTypeID_));
            // The comma joins the KTypeID_ list and the PTypeID_ list into one IN list. A row
            // matches if its STypeID appears in either.
            strsql.Append(",");
            strsql.Append(ToQuotedIdList(PTypeID_));
            strsql.Append(")");
            // union all keeps duplicate rows. The group by at the end collapses a partner that
            // appears in several branches into one row.
            strsql.Append("  union all");
            strsql.Append("  select");
            strsql.Append("  P.BTypeID as BTypeID,");
            strsql.Append("  P.BTypeCode as BTypeCode,");
            strsql.Append("  P.FullName as FullName,");
            strsql.Append("  P.LinkMan as LinkMan,");
            strsql.Append("  P.Link_Tel as Link_Tel,");
            strsql.Append("  P.Link_Phone as Link_Phone,");
            strsql.Append("  P.Link_Fax as Link_Fax,");
            strsql.Append("  P.Link as Link_Email,");
            strsql.Append("  P.Address as Address1,");
            strsql.Append("  P.BankAccount as BankNum,");
            strsql.Append("  P.Bank as Bank,");
            strsql.Append("  P.Taxpayer as TaxRegNum,");
            strsql.Append("  P.Remarks as Remark,");
            strsql.Append("  P.BpropertyBName as PropertyBName,");
            strsql.Append("  P.BpropertyBTypeID as PropertyBTypeID,");
            // Turning a null DefaultFlag into 0 lets the outer MAX compare numbers, so a group
            // shows 1 if any of its rows is flagged.
            strsql.Append("  case when DefaultFlag is null then 0 else P.DefaultFlag end as DefaultFlag,");
            strsql.Append("  0 as receivable,");
            strsql.Append("  0 as payable");
            strsql.Append("  from");
            // This derived table keeps Base_BType rows that pass POrderSql and whose B_KTypeID
            // equals the KTypeID_ value or the PTypeID_ value.
            strsql.Append("  (select * from Base_BType P where 1=1");
            strsql.Append(POrderSql);
            strsql.Append(" and (P.B_KTypeID=");
            strsql.Append(ToQuotedIdList(KTypeID_));
            strsql.Append(" or P.B_KTypeID=");
            strsql.Append(ToQuotedIdList(PTypeID_));
            strsql.Append(")) P ");
            strsql.Append("  union all");
            strsql.Append("  select");
            strsql.Append("  B.BTypeID as BTypeID,");
            strsql.Append("  B.BTypeCode as BTypeCode,");
            strsql.Append("  B.FullName as FullName,");
            strsql.Append("    B.LinkMan as LinkMan,");
            strsql.Append("  B.Link_Tel as Link_Tel,");
            strsql.Append("  B.Link_Phone as Link_Phone,");
            strsql.Append("  B.Link_Fax as Link_Fax,");
            strsql.Append("  B.Link as Link_Email,");
            strsql.Append("  B.Address as Address1,");
            strsql.Append("  B.BankAccount as BankNum,");
            strsql.Append("  B.Bank as Bank,");
            strsql.Append("  B.Taxpayer as TaxRegNum,");
            strsql.Append("  B.Remarks as Remark,");
            strsql.Append("  B.BpropertyBName as PropertyBName,");
            strsql.Append("  B.BpropertyBTypeID as PropertyBTypeID,");
            strsql.Append("  case when DefaultFlag is null then 0 else B.DefaultFlag end as DefaultFlag,");
            strsql.Append("  0 as receivable,");
            strsql.Append("  0 as payable");
            // This branch has the same shape as the next one but applies OrderSql with the alias
            // z. Both then keep rows whose B_KTypeID is in the combined KTypeID_ and PTypeID_
            // list.
            strsql.Append("  from (select * from Base_BType z where 1=1");
            strsql.Append(OrderSql);
            strsql.Append(" and z.B_KTypeID in (");
            strsql.Append(ToQuotedIdList(KTypeID_));
            strsql.Append(",");
            strsql.Append(ToQuotedIdList(PTypeID_));
            strsql.Append(")) B ");
            strsql.Append("    union all");
            strsql.Append("  select");
            strsql.Append("  B.BTypeID as BTypeID,");
            strsql.Append("  B.BTypeCode as BTypeCode,");
            strsql.Append("  B.FullName as FullName,");
            strsql.Append("    B.LinkMan as LinkMan,");
            strsql.Append("  B.Link_Tel as Link_Tel,");
            strsql.Append("  B.Link_Phone as Link_Phone,");
            strsql.Append("  B.Link_Fax as Link_Fax,");
            strsql.Append("  B.Link as Link_Email,");
            strsql.Append("  B.Address as Address1,");
            strsql.Append("  B.BankAccount as BankNum,");
            strsql.Append("  B.Bank as Bank,");
            strsql.Append("  B.Taxpayer as TaxRegNum,");
            strsql.Append("  B.Remarks as Remark,");
            strsql.Append("  B.BpropertyBName as PropertyBName,");
            strsql.Append("  B.BpropertyBTypeID as PropertyBTypeID,");
            strsql.Append("   case when DefaultFlag is null then 0 else B.DefaultFlag end as DefaultFlag,");
            strsql.Append("  0 as receivable,");
            strsql.Append("  0 as payable");
            // ZPayableSql filters on the alias P, so in the per-login case it refers to this inner
            // Base_BType.
            strsql.Append("  from (select * from Base_BType P where 1=1");
            strsql.Append(ZPayableSql);
            strsql.Append(" and P.B_KTypeID in (");
            strsql.Append(ToQuotedIdList(KTypeID_));
            strsql.Append(",");
            strsql.Append(ToQuotedIdList(PTypeID_));
            strsql.Append(")) B ");
            strsql.Append("  ) a");
            // Rows with the same ID but a different code or name stay separate groups. Rows that
            // match on all three keys merge into one.
            strsql.Append("  group by a.BTypeID,a.BTypeCode,a.FullName");
            // The query result is loaded into dt, which is returned to the caller.
            return SqlHelper.GetDataTable(DbHelperSQL.GetConnectionString(DbName), strsql.ToString(), dt);
        }

        /// <summary>
        /// Returns one row per partner, ordered by partner code. The balance, credit and code
        /// columns are filled only when the left join found a Base_PType row for the chosen KType.
        /// </summary>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // BNum is this method's own parameter passed by ref. The comparison with "2946" below
            // therefore sees the value getUserPower leaves, and the caller's variable does not
            // change.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strsql = new StringBuilder();
            string KType = "";
            string Ntype = "";
            string PTypeSql = "";
            string PTypeID = "";
            // A BTypeID_ of "2946" applies only the ods_flag filter. Any other value limits the
            // report to the single partner whose BTypeID equals that value.
            if (BTypeID_.CompareTo("2946") == 0)
            {
                PTypeSql = "  and  ods_flag=1";
            }
            else
            {
                PTypeSql = String.Format(" and P.BTypeID={0}", ToQuotedIdList(BTypeID_));
            }
            // A UserId or BNum of "2946" joins on KTypeID 12 with the ods_flag filter. Everyone
            // else joins on KTypeID 1 and gets two permission filters built from UserId.
            if (UserId.CompareTo("2946") == 0)
            {
                KType = "12";
                Ntype = "  and  ods_flag=1";
            }
            else if (BNum.CompareTo("2946") == 0)
            {
                KType = "12";
                Ntype = "  and  ods_flag=1";
            }
            else
            {
                KType = "1";
                // PTypeID stays empty unless this branch runs. Here it keeps only KTypeIDs mapped
                // to the user in Power_UKMap.
                PTypeID = String.Format("  and  KTypeID in (select KTypeID from Power_UKMap where UTypeID={0})", ToQuotedIdList(UserId));
                Ntype = String.Format("  and  B.BTypeID in (select BTypeID from Power_Role as W  inner join Life_BType as B on W.B_Level=B.BpropertyBTypeID{0})", ToQuotedIdList(UserId));
            }
            strsql.Append("  select");
            strsql.Append("  a.BTypeID,");
            strsql.Append("  a.FullName as abbreviation,");
            strsql.Append("  max(isnull(a.Link_Call,'')) as discount,");
            strsql.Append("  max(isnull(a.BTypeCode,'')) as classification,");
            strsql.Append("  max(isnull(a.LinkMan,'')) as LinkMan,");
            strsql.Append("  max(isnull(a.Link_Tel,'')) as Link_Tel,");
            strsql.Append("  max(isnull(a.PropertyBName,'')) as account_sort,");
            strsql.Append("  max(isnull(a.PTypeID,'')) as relationship,");
            strsql.Append("  max(isnull(a.Address1,'')) as Address1,");
            strsql.Append("max(isnull(a.BTypename,'')) as BTypename,");
            // When no Base_PType row joined, PTypeID is null and isnull makes it 0. For example, a
            // partner with no row for KType 12 gets title from BTypeName, balance 0, credit 0 and
            // code ''.
            strsql.Append("title=");
            strsql.Append("  case when max(isnull(a.PTypeID,0))=0 then max(isnull(a.BTypeName,'')) else");
            strsql.Append("  max(isnull(a.FullName,'')) end,");
            strsql.Append(" balance=");
            strsql.Append(" case when max(isnull(a.PTypeID,0))=0 then 0 else");
            strsql.Append(" round(sum(a.receivable),2) end,");
            strsql.Append(" credit=");
            strsql.Append(" case when max(isnull(a.PTypeID,0))=0 then 0 else");
            strsql.Append("  round(sum(a.payable),2) end,");
            strsql.Append("  code=");
            strsql.Append("  case when max(isnull(a.PTypeID,0))=0 then '' else");
            strsql.Append("    max(isnull(a.BTypeCode,'')) end");
            strsql.Append("  from");
            strsql.Append("  (");
            // The left join keeps every Base_BType row even when no Base_PType row has B_PTypeID
            // equal to its BTypeID. Such rows carry a null PTypeID.
            strsql.Append("  select");
            strsql.Append("  B.BTypeID,");
            strsql.Append("  B.FullName as abbreviation,");
            strsql.Append("  B.Link_Call as discount,");
            strsql.Append("  B.BTypeCode as classification,");
            strsql.Append("  B.LinkMan as LinkMan,");
            strsql.Append("  B.Link_Tel as Link_Tel,");
            strsql.Append("  B.BpropertyBName as account_sort,");
            strsql.Append("  B.BpropertyBTypeID as relationship,");
            strsql.Append("  B.Address as Address1,");
            strsql.Append("  P.B_PTypeID as PTypeID,");
            strsql.Append("  B.FullName as BTypeName,");
            strsql.Append("    B.FullName as FullName,");
            strsql.Append("  0 as receivable,");
            strsql.Append("  0 as payable,");
            strsql.Append("  B.BTypeCode as BTypeCode");
            strsql.Append("  from Base_BType B left join Base_PType P on  B.BTypeID=P.B_PTypeID and P.B_KTypeID=");
            // KType is inserted unquoted, so it is compared as a number against B_KTypeID.
            strsql.Append(KType);
            strsql.Append("  where 1=1");
            strsql.Append(Ntype);
            // B.BTypeID>0 drops partners whose ID is zero or negative from the report.
            strsql.Append("  and B.BTypeID>0");
            // The extra space keeps the "and" fragments that follow from running into the previous
            // condition.
            strsql.Append(" ");
            strsql.Append(PTypeSql);
            strsql.Append(PTypeID);
            strsql.Append("  ) a");
            // Rows are sorted by the largest partner code in each group. isnull turns a missing
            // code into 0 before sorting.
            strsql.Append("  group by a.BTypeID,a.FullName order by max(isnull(a.BTypeCode,0))");
            return SqlHelper.GetDataTable(DbHelperSQL.GetConnectionString(DbName), strsql.ToString(), dt);
        }

        /// <summary>
        /// Every call throws a plain Exception, so no table is returned and dtTotal is never
        /// assigned.
        /// </summary>
        public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            throw new Exception();
        }

        /// <summary>
        /// This override, like the receivable one above, throws before reading any argument, so
        /// callers need to handle the exception.
        /// </summary>
        public override DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            throw new Exception();
        }
    }
}
