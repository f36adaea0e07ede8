/*
 * Registers or updates a member card in a POS database from the fields of an InsertVip request and
 * returns a result string. It builds a parameter dictionary, runs the B_InsertUpdateMemberPhone
 * procedure against the connection string decrypted from DbName, and returns the first cell of the
 * first row. If that gives no rows, it builds an invoke string from the notification method and
 * card number, runs it through a second helper and takes that first cell instead. An empty result
 * gives a points-verification failure message, and any exception gives a generic failure message.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using Model;
using Newtonsoft.Json;
using System.Web.SessionState;
using Newtonsoft.Json.Linq;


namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public override string InsertVipCard(string DbName, InsertVip back)
        {
            try
            {
                Dictionary<string, object> parms = new Dictionary<string, object>();//存放pos服务器数据库

                DataTable chk = new DataTable();

                // Fields that back does not supply are filled with fixed values such as "0", "1"
                // or an empty string.
                parms.Add("ScanMember", "0");
                parms.Add("CustomerId", back.card_no);                          //会员卡号
                parms.Add("BirthDay", back.birthday);                               //出生日期
                parms.Add("Sex", back.sex);                                         //性别
                parms.Add("CustomerName", back.name);                         //客户姓名
                // The "yyy" pattern still prints the full year, since .NET pads the year to at
                // least three digits (2024 stays "2024"); the time is the server's local time.
                parms.Add("CreateDate", DateTime.Now.ToString("yyy-MM-dd HH:mm:ss"));
                parms.Add("MarriedDay", back.anniversary);
                parms.Add("MemberCardFaceId", back.card_type_id);                   //会员卡表种族
                parms.Add("Tel", back.tel);                                    //坐机
                parms.Add("MoveTel", back.mobile);                               //手机
                parms.Add("Email", back.email);                                   //邮箱

               
                parms.Add("AttrId", "0");
                parms.Add("Remark", "0");
                parms.Add("CreateId", "0");
                parms.Add("Birthmonth", "0");
                // The rate is rounded to two decimals before it is sent, e.g. 0.8567 becomes 0.86.
                parms.Add("Discount", Math.Round(back.rate, 2));                   //折扣率/扣率
                parms.Add("Discountid", "");
                parms.Add("Tel1", "");

                parms.Add("Postalcode", "");
                parms.Add("Nationality", "");
                parms.Add("Occupation", "");
                parms.Add("Educational", back.cultural);             //学历
                parms.Add("CallTel", back.TSent);               //通知方式

                parms.Add("Income", back.income);                 //收入
                parms.Add("UpdateDate", DateTime.Now.ToString("yyy-MM-dd HH:mm:ss"));
                parms.Add("ProdLike", "1");
                parms.Add("CostomerI", "00");
                // The card number is passed a second time here, as a string.
                parms.Add("Computers", Convert.ToString(back.card_no));
                parms.Add("atMonth", "0");
                parms.Add("InvoiceTitle", "0");
                parms.Add("CommonRate", "0");
                parms.Add("PackageType", "1");          //打包类型
                parms.Add("PackageDegree", "");       //打包程度
                parms.Add("Contactor", "0");
                parms.Add("MemberState", "");
                string str;


                try
                {
                    // The inner catch only rethrows, so a database error reaches the outer catch
                    // and ends in the generic failure message.
                    chk = SqlHelper.ExecuteDataTable(ConStringEncrypt.Decrypt(DbName), "B_InsertUpdateMemberPhone", chk, parms);
                }
                catch { throw; }
                str = "";
                // Only the first column of the first row is read; any further rows are ignored.
                if (Convert.ToInt32(chk.Rows.Count) > 0)
                {
                    str = Convert.ToString(Convert.ToString(chk.Rows[0][0]));
                }
                else
                {
                    // The six-slot array leaves slot 5 null; it carries the notification method in
                    // slot 1, the card number in slot 3 and "0000" in slot 4.
                    string[] aa = new string[6];
                    aa[0] = "";
                    aa[1] = back.TSent;
                    aa[2] = "";
                    aa[3] = back.card_no;
                    aa[4] = "0000";

                    string StrText = DBOperate.PackBoxInterface.MakeInvokeString(aa);


                    // Only the first table of the returned DataSet is read, and only its first
                    // cell is used.
                    DataTable IsHave = ERPPromote_SqlHelper.DordavanDataSet(ConStringEncrypt.Decrypt(DbName), StrText).Tables[0];

                    if (Convert.ToInt32(IsHave.Rows.Count) > 0)
                    {
                        str = Convert.ToString(IsHave.Rows[0][0]);

                    }
                    else
                    {
                        str = "";

                    }
                }

                // An empty string from either query path is reported as a failed points check, not
                // returned as-is.
                if (Convert.ToString(str) == "")
                {
                    return "操作失败！积分验证不通过，请检查积分是否正确！";
                }


                // The table is disposed only on this success path.
                chk.Dispose();
                return str;
            }
            catch { }
            // Reached only when an exception from either query or a conversion was swallowed by
            // the empty catch above.
            return "操作失败！";
        }

        public override DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            throw new Exception();
        }

        public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            throw new Exception();
        }
    }
}
