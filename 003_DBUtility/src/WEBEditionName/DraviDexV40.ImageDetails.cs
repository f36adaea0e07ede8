/*
 * Builds SQL text for image and photo lookups in one named database, runs it, and returns the
 * result table or, for deletes, the call's integer result. Most query methods turn a choice string
 * into a workflag literal, "0" when the string is "1" and "1" otherwise. They wrap caller values
 * with EscapeSql inside single-quoted literals and resolve the connection through
 * QPConfig.AddSqlDbWithDbname(DbName) before calling DBUtils. The choice strings have Equals
 * called on them directly, so a null choosetype, dateType or pagetype throws before any SQL is
 * built.
 */
using System;
using System.Data;
using System.Data.SQLite;


namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Joins BTYPE to APPTABLE and keeps rows with the chosen workflag and BTYPEID. For
        /// example, choosetype "1" and BTYPEID "A1" produce "...APPTABLE.WORKFLAG=0 AND
        /// APPTABLE.BTYPEID='A1' ORDER BY APPTABLE.WORKFLAG DESC, LABNO".
        /// </summary>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            string temworkflag = string.Empty;
            // Only the exact text "1" selects workflag 0, so "", " 1" or "2" all select workflag
            // 1.
            if (choosetype.Equals("1"))
            {
                temworkflag = "0";
            }
            else
            {
                temworkflag = "1";
            }

            string[] arraySql = new string[5];
            arraySql[0] = "SELECT FULLNAME BTYPENAME,  APPTABLE.* FROM BTYPE, APPTABLE WHERE BTYPE.BTYPEID = APPTABLE.BTYPEID AND ";
            // The flag is compared with the WORKFLAG column in the WHERE clause. Only the literals
            // "0" or "1" ever reach this position.
            arraySql[1] = "APPTABLE.WORKFLAG=" + temworkflag;
            // The opening quote sits here and the closing quote starts arraySql[4], so the escaped
            // id is quoted only while the five pieces stay in this order.
            arraySql[2] = " AND APPTABLE.BTYPEID='";
            arraySql[3] = EscapeSql(BTYPEID);
            arraySql[4] = "' ORDER BY APPTABLE.WORKFLAG DESC, LABNO";

            string sql = MyStringUtils.ConcatArray(arraySql);
            return DBUtils.ExecuteQueryByDbName(QPConfig.AddSqlDbWithDbname(DbName), sql);
        }

        /// <summary>
        /// Joins ETYPE instead of BTYPE and filters on APPTABLE.ETYPEID, returning FULLNAME as
        /// ETYPENAME.
        /// </summary>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            string temworkflag = string.Empty;
            if (choosetype.Equals("1"))
            {
                temworkflag = "0";
            }
            else
            {
                temworkflag = "1";
            }

            string[] arraySql = new string[5];
            arraySql[0] = "SELECT FULLNAME ETYPENAME,  APPTABLE.*  from APPTABLE,ETYPE where ETYPE.ETYPEID = APPTABLE.ETYPEID AND ";
            arraySql[1] = "APPTABLE.WORKFLAG=" + temworkflag;
            arraySql[2] = " AND APPTABLE.ETYPEID='";
            arraySql[3] = EscapeSql(ETYPEID);
            arraySql[4] = "' ORDER BY APPTABLE.WORKFLAG DESC, LABNO";

            string sql = MyStringUtils.ConcatArray(arraySql);
            return DBUtils.ExecuteQueryByDbName(QPConfig.AddSqlDbWithDbname(DbName), sql);
        }

        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string temworkflag = string.Empty;
            if (choosetype.Equals("1"))
            {
                temworkflag = "0";
            }
            else
            {
                temworkflag = "1";
            }
            // The TYPEID argument is matched against APPTABLE.OUTID, and the row is still joined
            // to ETYPE for the ETYPENAME column.
            string sql = "SELECT FULLNAME ETYPENAME,  APPTABLE.*  from APPTABLE,ETYPE where ETYPE.ETYPEID = APPTABLE.ETYPEID AND APPTABLE.WORKFLAG=" + temworkflag + " AND APPTABLE.OUTID='" + EscapeSql(TYPEID) + "' ORDER BY APPTABLE.WORKFLAG DESC, LABNO";
            return DBUtils.ExecuteQueryByDbName(QPConfig.AddSqlDbWithDbname(DbName), sql);
        }

        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            string temworkflag = string.Empty;
            if (choosetype.Equals("1"))
            {
                temworkflag = "0";
            }
            else
            {
                temworkflag = "1";
            }
            // REGTIME is compared with the quoted Date text as given, and no date parsing happens
            // here.
            string sql = "SELECT FULLNAME ETYPENAME,  APPTABLE.*  from APPTABLE,ETYPE where ETYPE.ETYPEID = APPTABLE.ETYPEID AND APPTABLE.WORKFLAG=" + temworkflag + " AND REGTIME >= '" + EscapeSql(Date) + "' ORDER BY APPTABLE.WORKFLAG DESC, LABNO";
            return DBUtils.ExecuteQueryByDbName(QPConfig.AddSqlDbWithDbname(DbName), sql);
        }

        /// <summary>
        /// The value of pagetype picks one of three grouped count queries: "1" is keyed by
        /// lTempletID, "3" by BTYPEID and "4" by LABNO. Any other pagetype leaves sql as
        /// string.Empty, and that empty text is still handed to ExecuteQueryByDbName.
        /// </summary>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            string sql = string.Empty;

            if (pagetype.Equals("1"))
            {
                string workflag = "";
                // The same "1"-to-"0" rule applies, but here the flag is compared with
                // PhotoBank.vAuditFlag.
                if (dateType.Equals("1"))
                {
                    workflag = "0";
                }
                else
                {
                    workflag = "1";
                }
                string[] arraySQL = new string[5];
                // Counts PhotoBank rows per photo type and audit flag, returning the count in a
                // column named Column1, ordered by the type's SORTNO.
                arraySQL[0] = "SELECT vAuditFlag AS AUDITFLAG, PHOTOTYPE.SORTNO,PHOTOTYPE.TYPEID,TYPEName PHOTONAME,COUNT(1) Column1 FROM PhotoBank,PHOTOTYPE WHERE PhotoBank.bTyperID = PHOTOTYPE.TYPEID AND ";
                arraySQL[1] = "vAuditFlag=" + workflag;
                arraySQL[2] = " AND lTempletID='";
                arraySQL[3] = EscapeSql(id);
                arraySQL[4] = "' GROUP BY PHOTOTYPE.SORTNO,PHOTOTYPE.TYPEID,TypeName, vAuditFlag ORDER BY PHOTOTYPE.SORTNO";

                sql = MyStringUtils.ConcatArray(arraySQL);
            }
            else if (pagetype.Equals("3"))
            {
                string temworkflag = "";
                if (dateType.Equals("1"))
                {
                    temworkflag = "0";
                }
                else
                {
                    temworkflag = "1";
                }
                string[] arraySQL = new string[5];
                // The per-type count of DATAGALLERY rows is aliased WORKFLAG, so that result
                // column holds a count rather than a flag. SORTNO comes back as DISORDER.
                arraySQL[0] = "SELECT PHOTOTYPE.SORTNO DISORDER,PHOTOTYPE.TYPEID,PHOTONAME,COUNT(1) WORKFLAG from DATAGALLERY,PHOTOTYPE where DATAGALLERY.TYPEID = PHOTOTYPE.TYPEID AND ";
                arraySQL[1] = "DATAGALLERY.WORKFLAG=" + temworkflag;
                arraySQL[2] = " AND BTYPEID='";
                arraySQL[3] = EscapeSql(id);
                arraySQL[4] = "' GROUP BY PHOTOTYPE.SORTNO,PHOTOTYPE.TYPEID,PHOTONAME";

                sql = MyStringUtils.ConcatArray(arraySQL);
            }
            else if (pagetype.Equals("4"))
            {
                string temworkflag = "";
                if (dateType.Equals("1"))
                {
                    temworkflag = "0";
                }
                else
                {
                    temworkflag = "1";
                }
                string[] arraySQL = new string[5];
                // COUNT(PHOTODATA.TYPEID) counts only rows where that column is not null. Results
                // are grouped per sort number, LABNO, type and name.
                arraySQL[0] = "SELECT  PHOTOTYPE.SORTNO DISORDER,LABNO,APPTABLE.TYPEID,PHOTONAME,COUNT(PHOTODATA.TYPEID) WORKFLAG FROM APPTABLE,PHOTOTYPE,PHOTODATA WHERE PHOTODATA.TYPEID=PHOTOTYPE.TYPEID AND ";
                arraySQL[1] = "APPTABLE.WORKFLAG=" + temworkflag;
                arraySQL[2] = " AND LABNO='";
                arraySQL[3] = EscapeSql(id);
                arraySQL[4] = "' GROUP BY PHOTOTYPE.SORTNO,LABNO,APPTABLE.TYPEID,PHOTONAME";

                sql = MyStringUtils.ConcatArray(arraySQL);
            }
            return DBUtils.ExecuteQueryByDbName(QPConfig.AddSqlDbWithDbname(DbName), sql);
        }

        public override DataTable RefreshImage(string DbName)
        {
            // Returns a single row whose COUNT column holds the number of APPTABLE rows with
            // WORKFLAG other than 2.
            string sql = "SELECT COUNT(1) COUNT FROM APPTABLE WHERE WORKFLAG !=2";
            return DBUtils.ExecuteQueryByDbName(QPConfig.AddSqlDbWithDbname(DbName), sql);
        }

        public override int DeleteImage(string typeid, string num, string DbName)
        {
            // Conditions are added only for non-empty arguments. For example, num "7" with an
            // empty typeid leaves ws as just "NO='7'", so the delete is limited by NO alone.
            string[] ws = new string[] { };
            if (!string.IsNullOrEmpty(num))
                ws = MyStringUtils.Add(ws, "NO='" + EscapeSql(num) + "'");
            if (!string.IsNullOrEmpty(typeid))
                ws = MyStringUtils.Add(ws, "TYPEID='" + EscapeSql(typeid) + "'");

            // SQLStrUtil.Delete combines the collected conditions into a delete against the photo
            // data bank table.
            string deleteImageSQL = SQLStrUtil.Delete(SqlUtils.TABLE_PHOTO_DATA_BANK, ws);

            return DBUtils.ExecuteNonQueryDbName(QPConfig.AddSqlDbWithDbname(DbName), deleteImageSQL);
        }

        public override bool isHighModle(string DbName)
        {
            // Reads the ENABLEWORKFLOW setting from the CONFIG table.
            string isHighmodelWorkflowSql = "SELECT VALUE FROM CONFIG WHERE NAME='ENABLEWORKFLOW'";
            DataTable temHighModelFlag = DBUtils.ExecuteQueryByDbName(QPConfig.AddSqlDbWithDbname(DbName), isHighmodelWorkflowSql);
            // A null table or zero rows counts as disabled. Otherwise only the first row's VALUE
            // is checked after upper-casing, so "true" or "True" give true and "yes" gives false.
            if (temHighModelFlag != null && temHighModelFlag.Rows.Count > 0)
            {
                //开启工作流
                if ("TRUE".Equals(MyStringUtils.ToUpper(MyMapUtils.MyDataTableRowGetAsString(temHighModelFlag.Rows[0], "VALUE"))))
                {
                    return true;
                }
                //关闭工作流
                else
                {
                    return false;
                }
            }

            return false;
        }
    }
}
