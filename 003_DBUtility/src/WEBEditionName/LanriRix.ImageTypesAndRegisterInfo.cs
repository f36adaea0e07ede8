/*
 * Reads and updates image-type, photo, company and registration tables through OperDB by building
 * SQL text with string.Format. Each caller-supplied value placed inside a quoted SQL literal goes
 * through SqlTextOrEmpty first. Count queries become booleans by converting the result with
 * DataConvert.ToInt32 and comparing it to a threshold. Registration status comes back as short
 * string codes. UpdataTypeName calls IsImgType first, and UpdateGetRegisterID writes the states
 * column that GetTijiao reads. Otherwise the methods hold no shared state and need no call order.
 */
using System;
using System.Linq;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Turns null into an empty string and doubles each single quote so the value stays inside
        /// a quoted literal, so O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlTextOrEmpty(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true when fewer than four ToColumns rows have this ccaption, zero included; a
        /// count of 3 gives true and a count of 4 gives false.
        /// </summary>
        public override bool IsImgType(string typename, string DBName)
        {
            if (DataConvert.ToInt32(OperDB.Exec(DBName, string.Format("select count(*) from ToColumns where ccaption='{0}'", SqlTextOrEmpty(typename)))) < 4)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Returns true at once when IsImgType does. Otherwise it runs a second count and returns
        /// true only if some row matches both the caption and cb0 equal to num.
        /// </summary>
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            if (IsImgType(typename, DBName))
            {

                return true;
            }
            string sqlstr;
            sqlstr = string.Format("select count(*) from ToColumns where ccaption='{0}' and cb0='{1}'", SqlTextOrEmpty(typename), SqlTextOrEmpty(num));
            if (DataConvert.ToInt32(OperDB.Exec(DBName, sqlstr)) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs only a count query and reports whether any ToEDIRelationAbile row matches both
        /// EditFieldId and TypeId; it does not remove rows.
        /// </summary>
        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            string sqlstr;

            sqlstr = string.Format("select count(*) from ToEDIRelationAbile where EditFieldId='{0}' and TypeId='{1}'", SqlTextOrEmpty(BillId), SqlTextOrEmpty(typeid));
            if (DataConvert.ToInt32(OperDB.Exec(DBName, sqlstr)) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 查看图片
        /// </summary>
        /// <param name="BillId"></param>
        /// <returns></returns>
        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            string sqlstr;
            // The typename argument is compared with the Cid column, not with a name column.
            sqlstr = string.Format("select ConfirmPeople,GetTime,sUrl from ToPicture where Ordercode='{0}' and Cid='{1}' ", SqlTextOrEmpty(BillId), SqlTextOrEmpty(typename));

            return (DataTable)OperDB.ExecDataTable(DBName, sqlstr);
        }
        /// <summary>
        /// 得到公司信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetWLTUserRegisterInfo(string DbName)
        {
            string sqlstr;
            // Has no filter, so every row of ToEnterpriseBulidCustoms comes back; string.Format
            // with no arguments returns the text unchanged.
            sqlstr = string.Format("select Id,munitCode,mUnit,mReceiver,mReceiveTel,mReceiveProvince,mReceiveCity,mPermitDate,mCustomsNO from ToEnterpriseBulidCustoms");
            return (DataTable)OperDB.ExecDataTable(DbName, sqlstr);
        }

        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            // A null or empty name leaves the WHERE clause out, so all rows are returned.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName=string.Format(" where virtualname='{0}'",SqlTextOrEmpty(VirualName));
            }
            else
            {
                VirualName = "";
            }
            string sqlstr;
            sqlstr = string.Format("select * from BribefenLogRegistering {0} ", VirualName);
            return (DataTable)OperDB.ExecDataTable(DbName, sqlstr);
        }
        public override string GetIfRegister(string DbName)
        {
            string returnstr = "";
            string sqlstr;
            sqlstr = string.Format("select count(*) from r_RegisterInfo");
            // Compares the string form of the ExecDataRow result with "1", so any other count,
            // including zero, leaves the result as "".
            if (DataConvert.ToString(OperDB.ExecDataRow(DataConvert.ToString(DbName), sqlstr, 59)) == "1")
            {
                string sqlstr3;
                sqlstr3 = string.Format("select * from SettingParameter");
                DataTable dt = (DataTable)OperDB.ExecDataTable(DataConvert.ToString(DbName), sqlstr3);
                // Only the first SettingParameter row is checked: a blank or whitespace-only
                // RegisterAbile gives "1", any other value gives "2", and an empty table keeps "".
                if (DataConvert.ToInt32(dt.Rows.Count) > 0)
                {
                    if (DataConvert.ToString(dt.Rows[0]["RegisterAbile"]).Trim() == "")
                    {
                        returnstr = "1";
                    }
                    else
                    {
                        returnstr = "2";
                    }
                }
            }
            return returnstr;
        }
        public override string GetTijiao(string DbName)
        {
            string returnstr = "";
            string sqlstr;
            sqlstr = string.Format("select * from r_registerrow");
            DataTable dt = (DataTable)OperDB.ExecDataTable(DataConvert.ToString(DbName), sqlstr);
            // Reads states from the first row only. "1" and "0" are passed through, while any
            // other value or an empty table gives "".
            if (DataConvert.ToInt32(dt.Rows.Count) > 0)
            {
                if (DataConvert.ToString(dt.Rows[0]["states"]) == "1")
                {
                    returnstr = "1";
                }
                else if (DataConvert.ToString(dt.Rows[0]["states"]) == "0")
                {
                    returnstr = "0";
                }
                else
                {
                    returnstr = "";
                }
            }
            return returnstr;
        }
        /// <summary>
        /// true 表示注册  false表示未注册
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool GetRegister(string DbName)
        {
            string sqlstr;
            sqlstr = string.Format("select count(*) from r_RegisterInfo");
            // Any row at all counts as registered here, whereas GetIfRegister goes on only when
            // the count reads exactly "1".
            if (DataConvert.ToInt32(OperDB.Exec(DataConvert.ToString(DbName), sqlstr)) > 0)
            {
             
                return true;//注册
            }
            else
            {
             
                return false;
            }
        }
        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string sqlstr;
            string virutalSql = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virutalSql = string.Format(" where virtualname='{0}'", SqlTextOrEmpty(virtualname));
            }
            else
            {
                virutalSql = "";
            }
            // Uses the same filter rule as GetRegisteList but sorts newest logintime first.
            sqlstr = string.Format("select * from BribefenLogRegistering {0} order by logintime desc", virutalSql);
            return (DataTable)OperDB.ExecDataTable(DataConvert.ToString(DbName), sqlstr);
        }
        public override bool  UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel,
            string Usercount,string Payfor,string banben,string id,string virtualname, string DbName)
        {
            string virutalSql = "";
            // Without a virtualname the UPDATE has no WHERE clause and changes every row of
            // r_registerrow.
            if (!string.IsNullOrEmpty(virtualname))
            {
                virutalSql = string.Format(" where virtualname='{0}'", SqlTextOrEmpty(virtualname));
            }
            else
            {
                virutalSql = "";
            }
            // The pieces are joined in order into one UPDATE statement. states is always set to
            // '0', so an updated row then reads as "0" in GetTijiao's states check.
            string[] sqlstr2 = new string[] {
                   "update r_registerrow set  ",
                    "Cusercode='",SqlTextOrEmpty(Cusercode),"',",
                    "Company='",SqlTextOrEmpty(Company),"',","Sheng='",SqlTextOrEmpty(Sheng),"',",
                    "Shi='",SqlTextOrEmpty(Shi),"',","RegisterType='",SqlTextOrEmpty(RegisterType),"',",

                    "Person='", SqlTextOrEmpty(Person),"',","Tel='",SqlTextOrEmpty(Tel),"',",
                    "Usercount='",SqlTextOrEmpty(Usercount),"',","Payfor='",SqlTextOrEmpty(Payfor),"',",
                    "banben='",SqlTextOrEmpty(banben),"',","states='0',","id='",SqlTextOrEmpty(id),"'",virutalSql};
            string sqlstr3;
            sqlstr3 = string.Concat(sqlstr2);
            // Returns true only when the converted result of Exec is greater than zero.
            if (DataConvert.ToInt32(OperDB.Exec(DbName, sqlstr3)) >0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
