/*
 * Reads and writes image-type, image and registration records in a SQLite database chosen per call
 * by the DBName/DbName argument. Each method fills a SQL template from SQLCommand, or an inline
 * query, with caller values passed through EscapeSql, then runs it through DBHelperSQLite. Write
 * methods turn affected-row counts into booleans, and the registration queries reduce result
 * tables to booleans or status strings. UpdataTypeName calls IsImgType first, so the update only
 * runs for a type name that already exists. No state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader:BaseWEBEditionName
    {
        /// <summary>
        /// 图像类型打开
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool IsImgType(string typename, string DBName)
        {
            // The count for the escaped type name is converted with ToInt, and any result of zero
            // or below means the type is absent.
            string sql = SQLCommand.GetTypeNameCount.FormatWith(EscapeSql(typename));
            if (DBHelperSQLite.ExecuteScalar(DBName, sql).ToInt() <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 更新图像类型及序号
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // The update only runs when the type already exists; for an unknown type nothing is
            // written and the method still returns true.
            if (IsImgType(typename, DBName))
            {
                string sql = SQLCommand.Updata_ImgNUM.FormatWith(EscapeSql(typename), EscapeSql(num));
                // True needs at least one affected row, so an existing type whose UPDATE matches
                // no row gives false.
                if (DBHelperSQLite.ExecuteNonQuery(DBName, sql) > 0)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除图像数据
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            string sql = SQLCommand.DeleteImg.FormatWith(EscapeSql(BillId), EscapeSql(typeid));
            // Returns true only if at least one row matched both the bill id and the type id, so
            // deleting images that are already gone yields false.
            if (DBHelperSQLite.ExecuteNonQuery(DBName, sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 按单单据ID加载图片
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typename"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            // The bill id and type name fill the Query_Img template in that order, and the table
            // is returned as DBHelperSQLite produces it.
            string sql = SQLCommand.Query_Img.FormatWith(EscapeSql(BillId), EscapeSql(typename));
            return DBHelperSQLite.ExecuteTable(DBName, sql);
        }

        /// <summary>
        /// 获取本地数据库登记相关信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetWLTUserRegisterInfo(string DbName)
        {
            string sql = SQLCommand.GetGovInfo;
            return DBHelperSQLite.ExecuteTable(DbName, sql);
        }

        /// <summary>
        /// 获取云政务平台政务模块登记列表
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            string valiStr = "";
            // A non-empty name adds a username filter; for example "abc" gives " and
            // username='abc'". A null or empty name leaves the slot empty, so no user filter
            // applies.
            if (!string.IsNullOrEmpty(VirualName))
            {
                valiStr = " and username='{0}'".FormatWith(EscapeSql(VirualName));
            }
            else
            {
                valiStr = "";
            }
            // The second template argument fixes the ordering to ID DESC.
            string sql = SQLCommand.GetCloudInfo_Str.FormatWith(valiStr, "ID DESC");
            return DBHelperSQLite.ExecuteTable(DbName, sql);
        }

        /// <summary>
        /// 获取本地登记是否已登记
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override string GetIfRegister(string DbName)
        {
            string regiStr = "";
            string sql = SQLCommand.GetIfRegister;
            // The GetIfRegister query must return rows before the local info is read. If either
            // query returns no rows, the empty string is returned, which differs from both
            // messages.
            if ((DBHelperSQLite.ExecuteTable(DbName, sql).Select().Length > 0))
            {
                string sql2 = SQLCommand.GetLocalRegisterInfo;
                DataTable DT = DBHelperSQLite.ExecuteTable(DbName, sql2);
                if (DT.Rows.Count > 0)
                {
                    // Only the first row's sl_Cusercode decides which of the two fixed messages is
                    // returned: empty selects the first, any value selects the second.
                    if (StringHelper.IsNullOrEmpty(DT.Select()[0]["sl_Cusercode"].ToString()) == true)
                    {
                        regiStr = "您未登记。";
                    }
                    else
                    {
                        regiStr = "您已登记，可以使用登记码进行云服务平台登记。";
                    }

                }
            }
            return regiStr;
        }

        /// <summary>
        /// 获取是否已提交登记及登记编号
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override string GetTijiao(string DbName)
        {
            string regiStr = "";
            string sql2 = SQLCommand.GetBWLocalRegisterID_Str;
            // With no row the result is the empty string; otherwise it is the first row's
            // IsRegiste value as text, read from a second run of the same query.
            if (DBHelperSQLite.ExecuteTable(DbName, sql2).Rows.Count > 0)
            {
                regiStr = DBHelperSQLite.ExecuteTable(DbName, sql2).Select()[0]["IsRegiste"].ToString();
            }
            return regiStr;
        }

        /// <summary>
        /// 获取云平台登记情况
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool GetRegister(string DbName)
        {
            // The result is true when any T_Registe row has a Flag outside the five listed values.
            // Rows carrying only those flags give false.
            string wwstr = "select * from T_Registe w where w.Flag<>'两维国网版' and w.Flag<>'两维会审系统' and w.Flag<>'两维互联网版' and w.Flag<>'两维综合版' and w.Flag<>'两维联网审核系统' ";
            if (DBHelperSQLite.ExecuteTable(DbName, wwstr).Select().Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取获取云政务平台政务模块登记列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string Andstr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                Andstr = " and username='{0}' ".FormatWith(EscapeSql(virtualname));
            }
            else
            {
                // Unlike GetRegisteList, an empty name does not drop the filter: it matches
                // username '|', so rows stored under '|' form the set returned for no name.
                Andstr = " and username='|'";
            }
            string sql = SQLCommand.GetCloudInfo_Str.FormatWith(Andstr, "ID DESC");
            return DBHelperSQLite.ExecuteTable(DbName, sql);
        }

        /// <summary>
        /// 更新云平台登记信息
        /// </summary>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="RegisterType"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="Payfor"></param>
        /// <param name="banben"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string ANDstr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                // This follows the same username rule as GetAllRegisterInfo, and an empty
                // virtualname targets rows whose Username is '|'. ANDstr goes in as the last
                // template argument without escaping, because it is already built from an escaped
                // value.
                ANDstr = " and Username='{0}'".FormatWith(EscapeSql(virtualname));
            }
            else
            {
                ANDstr = " and Username='|' ";
            }
            string sql = SQLCommand.UpdateRegisterInfo.FormatWith(EscapeSql(Cusercode), EscapeSql(Company), EscapeSql(Sheng), EscapeSql(Shi), EscapeSql(RegisterType), EscapeSql(Person), EscapeSql(Tel), EscapeSql(Usercount), EscapeSql(Payfor), EscapeSql(banben), EscapeSql(id), ANDstr);

            // One or more affected rows counts as success; zero means no row matched the id and
            // username condition.
            if (DBHelperSQLite.ExecuteNonQuery(DbName, sql) < 1) {
                return false;
            } else {
                return true;
            }
        }
    }
}
