/*
 * Each method joins fixed fragments from Support.StringTable with caller values into one command
 * string and runs it on the database helper that DbHelperSQL.getDataBase returns for DbName. Write
 * methods turn the row count from ExecuteSql into a bool, and read methods return the first table
 * of the Query result. Most methods share one step: a non-blank virtual name is wrapped between
 * two fragments, and a blank one is replaced by a fixed fragment. UpdateRegisterData needs two
 * round trips, a lookup and then a write that runs only if the lookup allows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
namespace DBUtility.WEBEditionName
{   
    public partial class LanriRix:BaseWEBEditionName
    {
        
        /// <summary>
        /// Returns true only when ExecuteSql reports at least one affected row, so a count of 0 or
        /// a negative count gives false.
        /// </summary>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname,string DbName)
        {
            string virualname = "";
            // IsNullOrWhiteSpace treats null, "" and "   " alike, so all three choose the fixed
            // fragment 192881 instead of wrapping the name.
            if (!System.String.IsNullOrWhiteSpace(virtualname))
            {
                virualname = Support.StringTable.GetString(191056) + virtualname + Support.StringTable.GetString(75);
            }
            else
            {
                virualname = Support.StringTable.GetString(192881);
            }
            // Values are inserted in parameter order, each after its own fragment, and the wrapped
            // or fixed virtual-name part is placed just before the closing fragment 192957.
            string pt_textkey = Support.StringTable.GetString(192548) + Cusercode
                + Support.StringTable.GetString(192631) + Company
                + Support.StringTable.GetString(192654) + Sheng
                + Support.StringTable.GetString(192673) + Shi
                + Support.StringTable.GetString(192688) + RegisterType
                + Support.StringTable.GetString(192721) + Person
                + Support.StringTable.GetString(192742) + Tel
                + Support.StringTable.GetString(192759) + Usercount
                + Support.StringTable.GetString(192786) + Payfor
                + Support.StringTable.GetString(192807) + banben
                + Support.StringTable.GetString(192828) + id
                + Support.StringTable.GetString(192942) + virualname
                + Support.StringTable.GetString(192957);
            // A count of 1 or more returns true and 0 returns false; 0==1 and 1==1 are simply the
            // constants false and true.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(pt_textkey) < 1)
            {
                return 0==1;
            }
            else {
                return 1==1;
            }
     
        }
        /// <summary>
        /// 获得限制注册尺IDIstop
        /// </summary>
        public override System.Data.DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            // Uses the same wrapping fragments as SaveRegSoftware (191056 and 75, or 192881), so
            // both methods apply the same virtual-name condition.
            string virualname = "";
            if (!System.String.IsNullOrWhiteSpace(virtualname))
            {
                virualname = Support.StringTable.GetString(191056) + virtualname + Support.StringTable.GetString(75);
            }
            else { 
                virualname = Support.StringTable.GetString(192881);
            }
            string pt_textkey = Support.StringTable.GetString(192962) + virualname + Support.StringTable.GetString(193116);
            // Only the first table of the returned DataSet is passed back to the caller.
            return DbHelperSQL.getDataBase(DbName).Query(pt_textkey).Tables[0];
        }
        /// <summary>
        /// 更新注册数据项
        /// </summary>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            // This method uses its own fragments (193157 and 193188) for the lookup condition and
            // the raw virualname for the write below.
            string virualname_se = "";
            if (!System.String.IsNullOrWhiteSpace(virualname))
            {
                virualname_se = Support.StringTable.GetString(193157) + virualname + Support.StringTable.GetString(75);
            }
            else
            {
                virualname_se = Support.StringTable.GetString(193188);
            }
            System.Text.StringBuilder Sb = new System.Text.StringBuilder();
            // Starts as true, so when the lookup finds no rows the method returns true and writes
            // nothing.
            bool thisreturn = 0==0;
            string pt_textkey = Support.StringTable.GetString(193265) + uniqueid + Support.StringTable.GetString(193407) + virualname_se;
            // The lookup is filtered by uniqueid plus the virtual-name condition, and its first
            // row decides whether the write may run.
            DataTable thisdt = DbHelperSQL.getDataBase(DbName).Query(pt_textkey).Tables[0];
            if (thisdt.Rows.Count > 0)
            {   
                // Reads the first row (index 1 - 1 = 0) at the column index from IntConstants and
                // parses it as an int; int.Parse throws on a non-numeric value. For example, 2
                // returns false with no write, while 0 or 1 lets the write run.
                if (int.Parse(thisdt.Rows[1 - 1][Support.IntConstants.GetIndex(92204)].ToString()) > 1)
                {
                    thisreturn = 0==1;
                }
                else
                {
                    // Fields follow the parameter order, each separated by fragment 13738; the
                    // unwrapped virualname goes between fragments 193772 and 22323.
                    Sb.Append(Support.StringTable.GetString(193442) + type
                        + Support.StringTable.GetString(13738) + uniqueid
                        + Support.StringTable.GetString(13738) + pcid
                        + Support.StringTable.GetString(13738) + Cusercode
                        + Support.StringTable.GetString(13738) + Company
                        + Support.StringTable.GetString(13738) + Sheng
                        + Support.StringTable.GetString(13738) + Shi
                        + Support.StringTable.GetString(13738) + Person
                        + Support.StringTable.GetString(13738) + Tel
                        + Support.StringTable.GetString(13738) + Usercount
                        + Support.StringTable.GetString(13738) + PayFor
                        + Support.StringTable.GetString(13738) + banben
                        + Support.StringTable.GetString(193772) + virualname
                        + Support.StringTable.GetString(22323));
                    // Same threshold as SaveRegSoftware: fewer than one affected row gives false.
                    thisreturn = DbHelperSQL.getDataBase(DbName).ExecuteSql(Sb.ToString()) < 1 ? 0==1 : 1==1;
                }
            }
            return thisreturn;
        }
        public override System.Data.DataTable GetUserLife(string VirualName, string DbName)
        {
            // The parameter itself is overwritten with the wrapped or fixed condition, using
            // suffix 3626 instead of 75, so the caller's value is not used again.
            if (!System.String.IsNullOrWhiteSpace(VirualName))
            {
                VirualName = Support.StringTable.GetString(191056) + VirualName + Support.StringTable.GetString(3626);
            }
            else
            {
                VirualName = Support.StringTable.GetString(191077);
            }
            // The condition is appended after fragment 193787 with nothing following it.
            string pt_textkey = Support.StringTable.GetString(193787) + VirualName;
            return DbHelperSQL.getDataBase(DbName).Query(pt_textkey).Tables[0];
        }
        public override System.Data.DataTable GetDataBy(string virualname, string DbName)
        {
            // Same wrapping as GetUserLife, but with the fallback fragment 193900 and a closing
            // fragment 194078 after the condition.
            if (!System.String.IsNullOrWhiteSpace(virualname))
            {
                virualname = Support.StringTable.GetString(191056) + virualname + Support.StringTable.GetString(3626);
            }
            else
            {
                virualname = Support.StringTable.GetString(193900);
            }
            string pt_textkey = Support.StringTable.GetString(193967) + virualname + Support.StringTable.GetString(194078);
            return DbHelperSQL.getDataBase(DbName).Query(pt_textkey).Tables[0];
        }
        public override bool UpdateWltdata(Model.Belrator_Register model, string virualname, string DbName)
        {
            // Builds one statement with one segment for each of six model fields, in a fixed
            // order; a null field appends an alternate fragment instead of a value.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(Support.StringTable.GetString(194182));
            // Each non-null value is placed between its own fragment and fragment 5400.
            if (model.licensekey != null)
            {
                sb.Append(Support.StringTable.GetString(194233) + model.licensekey + Support.StringTable.GetString(5400));
            }
            else
            {
                sb.Append(Support.StringTable.GetString(194262));
            }
            if (model.username != null)
            {
                sb.Append(Support.StringTable.GetString(194303) + model.username + Support.StringTable.GetString(5400));
            }
            else
            {
                sb.Append(Support.StringTable.GetString(194338));
            }
            if (model.sys_usercode != null)
            {
                sb.Append(Support.StringTable.GetString(194385) + model.sys_usercode + Support.StringTable.GetString(5400));
            }
            else
            {
                sb.Append(Support.StringTable.GetString(194424));
            }
            if (model.addtime != null)
            {
                sb.Append(Support.StringTable.GetString(194475) + model.addtime + Support.StringTable.GetString(5400));
            }
            else
            {
                sb.Append(Support.StringTable.GetString(194520));
            }
            if (model.enc_date != null)
            {
                sb.Append(Support.StringTable.GetString(194577) + model.enc_date + Support.StringTable.GetString(5400));
            }
            else
            {
                sb.Append(Support.StringTable.GetString(194590));
            }
            if (model.nodenum != null)
            {
                sb.Append(Support.StringTable.GetString(194615) + model.nodenum + Support.StringTable.GetString(5400));
            }
            else
            {
                sb.Append(Support.StringTable.GetString(194632));
            }
            // Removes one character at the last place fragment 64 occurs, just before the
            // LPC_REG_ID part is added; if fragment 64 is absent, LastIndexOf gives -1 and Remove
            // throws ArgumentOutOfRangeException.
            int intcount = sb.ToString().LastIndexOf(Support.StringTable.GetString(64));
            sb.Remove(intcount, 1);
            // Added after the removal, so the trimmed character can only come from the field
            // segments, never from this tail.
            sb.Append(Support.StringTable.GetString(194661) + model.LPC_REG_ID + Support.StringTable.GetString(4546));
            // More than zero affected rows gives true, the same threshold the other write methods
            // express as "< 1 is false".
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(sb.ToString()) > 0)
            {
                return 1==1;
            }
            else
            {
                return 0==1;
            }
        }
    }
}
