/*
 * Provides three database reads for the phone interface, each passing the database name through
 * DBConvert.ToString to DBoperation. GetGoodsNumber builds query text in one StringBuilder from
 * MakeStandardField fragments and an optional where clause, then runs it with GetDataInfo.
 * ExecProcedure fills a fixed set of named parameters, stamped with the current system time, and
 * runs the procedure named by DBField.PROCEDURENAME. GetNoApproved first rewrites some
 * single-character bill type values into short codes, then passes seven parameters to the
 * Mob31Getapprovedbill1 procedure. The methods keep no state of their own beyond reading
 * EditionName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Model;

namespace DBUtility.PhoneInterface
{
   public partial class ERPA8Solrarel: BasePhoneInterface
    {

       public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
       {
           DataTable SdtAll = new DataTable();
           string Where_Sql = "";

           StringBuilder Sb = new StringBuilder();

           // Each filter is added only when its id is non-empty after DBConvert.ToString; with
           // both empty, Where_Sql stays empty and the query runs with the bare 1=1 condition.
           if (!DBConvert.ToString(PTypeid).Equals(""))
           {
               // PTypeid is qualified by the goods type table and KTypeid by the store table, each
               // joined with AND onto the condition text built so far.
               Where_Sql = DBoperation.SpellSqlCondition(Where_Sql, DBField.TABLE_TYPE, DBField.PTYPEID, PTypeid, DBField.AND);
           }
           if (!DBConvert.ToString(KTypeid).Equals(""))
           {
               Where_Sql = DBoperation.SpellSqlCondition(Where_Sql, DBField.TABLE_STORE, DBField.KTYPEID, KTypeid, DBField.AND);
           }

           // Append returns the builder itself, so every SbSqlN variable refers to Sb and the
           // fragments join in call order.
           StringBuilder SbSql1 = Sb.Append(MakeStandardField.MA(DBField.TTYPECODE, false, MakeStandardField.DATE));
           StringBuilder SbSql2 = Sb.Append(MakeStandardField.MA(DBField.OPERATORID1, false, MakeStandardField.INT));
           StringBuilder SbSql3 = Sb.Append(MakeStandardField.MA(DBField.UCODE, false, MakeStandardField.CHAR));
           StringBuilder SbSql4 = Sb.Append(MakeStandardField.MA(DBField.FULLNAME, false, MakeStandardField.CHAR));
           StringBuilder SbSql5 = Sb.Append(MakeStandardField.MA(DBField.TYPENAME, false, MakeStandardField.CHAR));
           StringBuilder SbSql6 = Sb.Append(MakeStandardField.MA(DBField.STORENAME, false, MakeStandardField.CHAR));
           StringBuilder SbSql7 = Sb.Append(MakeStandardField.MA(DBField.STORENAME1, false, MakeStandardField.CHAR));
           
           // The models fragment is added only when CompareDbName matches the database name
           // against EditionName and APPPACSYS, so the column set differs by edition.
           if (DBoperation.CompareDbName(DBConvert.ToString(DbName), EditionName, DBField.APPPACSYS))
           {
               StringBuilder SbSql8 = Sb.Append(MakeStandardField.MA(DBField.MODELS, false, MakeStandardField.CHAR));
           }

           StringBuilder SbSql9 = Sb.Append(MakeStandardField.MA(DBField.PNUM, false, MakeStandardField.INT));
           // The where text lands between the PNUM fragment and the KNUM and NUM fragments because
           // it is appended at this point; moving any Append changes the query text.
           StringBuilder SbSqlWhere = Sb.Append(" where 1=1 " + Where_Sql);
           StringBuilder SbSql10 = Sb.Append(MakeStandardField.MA(DBField.KNUM, false, MakeStandardField.INT));
           StringBuilder SbSql11 = Sb.Append(MakeStandardField.MA(DBField.NUM, false, MakeStandardField.INT));

           SdtAll = DBoperation.GetDataInfo(DBConvert.ToString(DbName), Sb.ToString(), SdtAll);
           return SdtAll;
       }

       public DataTable ExecProcedure(string DbName, string stypeid, string Cmode, string Operatorid, string StrWhere)
       {
           DataTable Sdt = new DataTable();
           Dictionary<string, object> param = new Dictionary<string, object>();

           string S_DateTime = "";
           DateTime OT_DateTime = new DateTime();
           // One system time reading fills both BEGTIME and ENDTIME, so the procedure gets a range
           // that starts and ends at the moment of the call.
           S_DateTime = DBoperation.GetSystemDateTime(ref OT_DateTime, null);

           // Dictionary.Add throws ArgumentException on a repeated key, so every DBField constant
           // used here must be a distinct name.
           param.Add(DBField.CMODE, Cmode);
           param.Add(DBField.COMPANYCODE, DBField.APPPACSYS);
           param.Add(DBField.BEGTIME, S_DateTime);
           param.Add(DBField.ENDTIME, S_DateTime);
           param.Add(DBField.COUNTRY, "");
           param.Add(DBField.PROVINCE, "");
           param.Add(DBField.CITY, "");
           param.Add(DBField.AREA, "");
           param.Add(DBField.ECODE, "");
           param.Add(DBField.POSITION, "");
           param.Add(DBField.BTYPEID, "");
           param.Add(DBField.ETYPEID, "");
           param.Add(DBField.DTYPEID, "");
           param.Add(DBField.KEYWORD, "");
           // Paging is fixed at start page 0 with 20 rows per page; no method argument changes it.
           param.Add(DBField.STARTPAGE, 0);
           param.Add(DBField.PAGESIZE, 20);
           param.Add(DBField.OPERATORID, Operatorid);
           param.Add(DBField.YEARMIN, DBField.APPPACSYS);
           param.Add(DBField.YEARMAX, DBField.APPPACSYS);
           param.Add(DBField.MONTHMIN, DBField.APPPACSYS);
           param.Add(DBField.MONTHMAX, DBField.APPPACSYS);
           param.Add(DBField.DAYMIN, DBField.APPPACSYS);
           param.Add(DBField.DAYMAX, DBField.APPPACSYS);
           param.Add(DBField.MOBILESERIAL, DBField.APPPACSYS);
           param.Add(DBField.VERSION, DBField.APPPACSYS);
           param.Add(DBField.DEVICEID, "");
           param.Add(DBField.TOKEN, "");
           param.Add(DBField.PAGEINDEX, 0);
           // Only Cmode, Operatorid, stypeid and StrWhere come from the caller; the other entries
           // are empty strings, zeros or the APPPACSYS constant.
           param.Add(DBField.STYPEID_C, stypeid);
           param.Add(DBField.TYPENUMBER, "");
           param.Add(DBField.KTYPEID, "");
           param.Add(DBField.RELATION, DBField.APPPACSYS);
           param.Add(DBField.ESCROW, DBField.APPPACSYS);
           param.Add(DBProcParam.STRWHERE, StrWhere); 

           // The procedure result goes through DBoperation.ToDataTable before it is returned.
           Sdt = DBoperation.ToDataTable(DBoperation.ExecProcedure(DBConvert.ToString(DbName), DBField.PROCEDURENAME, Sdt, param)); 

           return Sdt;
       }

       public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
       {
           // A null BillTypeID becomes an empty string only when ICase yields an empty value for
           // it under EditionName; otherwise it reaches the checks below unchanged.
           if (DBConvert.ToString(DBoperation.ICase(BillTypeID, EditionName)).Equals(""))
               {
               if (BillTypeID == null)
               {
                   BillTypeID = "";
                }
           }

           // The checks run in sequence on the current value; the replacement codes are plain
           // Latin letters, so no later check matches a value rewritten by an earlier one, and
           // values matching none pass through unchanged.
           if (DBConvert.ToString(BillTypeID).Equals("钧"))
           {
               BillTypeID = "PD";
           }
           if (DBConvert.ToString(BillTypeID).Equals("┄"))
           {
               BillTypeID = "SFD";
           }

           if (DBConvert.ToString(BillTypeID).Equals("Ё"))
           {
               BillTypeID = "Ё";
           }

           if (DBConvert.ToString(BillTypeID).Equals("閌"))
           {
               BillTypeID = "閌";
           }


           if (DBConvert.ToString(BillTypeID).Equals("阏"))
           {
               BillTypeID = "CF";
           }


           if (DBConvert.ToString(BillTypeID).Equals("繣"))
           {
               BillTypeID = "CGRKD";
           }

           if (DBConvert.ToString(BillTypeID).Equals("鈙"))
           {
               BillTypeID = "PYD";
           }

           

           // ParaArray(7) sizes the array, and each slot is filled with MP pairing a DBField name
           // with a value.
           IDataParameter[] Sip = DBParas.ParaArray(7);
           Sip[0] = DBParas.MP(DBField.OPERATORID1, OperatorId);
            Sip[1] = DBParas.MP(DBField.STARTTIME, StartDate);
            Sip[2] = DBParas.MP(DBField.ENDTIME, EndDate);
            Sip[3] = DBParas.MP(DBField.BILLCODE, BillCode);
            Sip[4] = DBParas.MP(DBField.BILLTYPEID, BillTypeID);
            Sip[5] = DBParas.MP(DBField.COMMENT, Comment);
            Sip[6] = DBParas.MP(DBField.BILLCODE, BillCode);

            DataTable Sdt = new DataTable();
            // A fresh DataTable is handed to GetDataFromProcedure with the parameters, and that
            // call's result is returned directly.
            return DBoperation.GetDataFromProcedure(DBConvert.ToString(DbName), DBProc.Mob31Getapprovedbill1, Sip, Sdt);
            
            
       }

    }
}
