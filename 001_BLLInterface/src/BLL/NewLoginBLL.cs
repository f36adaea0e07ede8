/*
 * Runs the same account set queries on Sys_Database as LoginBLL, but every DbHelperSQL here is
 * built with the selector "2" instead of "1".
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;

namespace BLL
{
    public class NewLoginBLL
    {
        /// <summary>
        /// 获取账套信息
        /// </summary>
        /// <param name="virtualname"></param>
        /// <returns></returns>
        public DataTable getZTInfo(string virtualname)
        {
            // A null or empty name falls through to the unfiltered query, which returns all rows.
            if (!(string.IsNullOrEmpty(virtualname)))
            {
                return new DBUtility.DbHelperSQL("2").Query("select * from Sys_Database where name='" + virtualname.Replace("'", "''") + "'").Tables[0];
            }
            else
            {
                return new DBUtility.DbHelperSQL("2").Query("select * from Sys_Database ").Tables[0];
            }
        }

        /// <summary>
        /// 根据账套编码查账套信息
        /// </summary>
        /// <param name="ZTCode"></param>
        /// <returns></returns>
        public DataTable getZTInfoWithZTCode(string ZTCode)
        {
            // ?? turns a null code into "", and quote doubling keeps the value inside the literal.
            return new DBUtility.DbHelperSQL("2").Query("select * from Sys_Database where code='" + (ZTCode ?? "").Replace("'", "''") + "'").Tables[0];
        }
    }
}
