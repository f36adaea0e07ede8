/*
 * Builds and runs the SQL behind two phone-facing lists, stock items and customers, on the
 * database named by DBName. Each method first runs three setting queries: a global licensing mode,
 * whether the login user has rows in a per-user licence query, and a per-user display flag. It
 * stores each result as one of two marker strings, StringTable 12982 or 39499. It then builds a
 * filter fragment from parid (for customers, also from the search fields) and chooses between a
 * plain list query and one that also embeds the escaped login id. It returns the selected table of
 * that final query's DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using Support;

namespace DBUtility.PhoneInterface
{
  public partial class SaleReportPhoneInterface2 : BasePhoneInterface
  {
    /// <summary>
    ///  提供给手机调用 获取库存列表
    /// </summary>
    /// <param name="DBName"></param>
    /// <param name="loginid">登录用户</param>
    /// <param name="parid"></param>
    /// <returns></returns>
    public override System.Data.DataTable GetStockList(string DBName, string loginid, string parid)
    {
      // Each flag ends up as the 12982 marker, the 39499 marker, or stays empty when its query
      // yields nothing. Later code only tests equality with the 12982 marker, so an empty flag
      // behaves like the 39499 one.
      string licenceway = "";//授权方式
      string licencetype = "";//授权方式
      string isshow = "";//显示方式
      //读取本参数
      string sql = StringTable.GetString(1486049);
      DataTable dt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(261832)];
      if (dt != null)
      {
        // The two per-user reads below run only when this settings query returns rows. Otherwise
        // all three flags stay empty, and the plain query is chosen at the end.
        if (dt.Rows.Count != 0)
        {
          if (dt.Rows[IntConstants.GetIndex(261836)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
          {
            licenceway = StringTable.GetString(12982);
          }
          else
          {
            licenceway = StringTable.GetString(39499);
          }
          // licencetype depends only on whether this per-user query returns any row, not on the
          // row contents. A null table counts the same as no rows.
          sql = string.Concat(StringTable.GetString(1487428), EscapeSqlValue(loginid), StringTable.GetString(1487519));
          dt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(261840)];
          if (dt != null)
          {
            if (dt.Rows.Count != 0)
            {
              licencetype = StringTable.GetString(12982);
            }
            else
            {
              licencetype = StringTable.GetString(39499);
            }
          }
          else
          {
            licencetype = StringTable.GetString(39499);
          }
          sql = string.Concat(StringTable.GetString(1486332), EscapeSqlValue(loginid), StringTable.GetString(16124));
          dt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(261844)];
          if (dt != null)
          {
            if (dt.Rows.Count != 0)
            {
              // If the user has no row here, isshow stays empty. Empty is not the 12982 marker, so
              // the display check below treats it as not set.
              if (dt.Rows[IntConstants.GetIndex(261848)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
              {
                isshow = StringTable.GetString(12982);
              }
              else
              {
                isshow = StringTable.GetString(39499);
              }
            }
          }
        }
      }
      string ss = "";
      string sqlstock = StringTable.GetString(272482);

      //登录用户的群组商品 + 对应群组客户商品
      string[] groupParts = new string[IntConstants.GetIndex(261852)];
      // The group filter is six concatenated parts with parid embedded twice. The array size and
      // every index come from IntConstants, so they must be changed together if a part is added or
      // moved.
      groupParts[IntConstants.GetIndex(261856)] = sqlstock;
      groupParts[IntConstants.GetIndex(261860)] = StringTable.GetString(1487594);
      groupParts[IntConstants.GetIndex(261864)] = EscapeSqlValue(parid);
      groupParts[IntConstants.GetIndex(261868)] = StringTable.GetString(1487623);
      groupParts[IntConstants.GetIndex(261872)] = EscapeSqlValue(parid);
      groupParts[IntConstants.GetIndex(261876)] = StringTable.GetString(2844451);
      sqlstock = string.Concat(groupParts);

      // One specific parid value discards the group filter and returns to the base fragment. Here
      // parid is used without a null or empty check, unlike GetCustomerList.
      if (parid == StringTable.GetString(1486543))
      {
        sqlstock = StringTable.GetString(272482);
      }

      // The login-id query is chosen only when three conditions hold: licenceway is the 12982
      // marker, isshow is not, and licencetype is not. Every other combination runs the plain
      // query. Example: licensing on, no display row (isshow empty) and no licence rows gives the
      // login-id query.
      if (licenceway == StringTable.GetString(12982))
      {
        //检查授权表
        if (isshow != StringTable.GetString(12982))
        {
          //根据授权列表里的信息来决定真实商品
          if (licencetype == StringTable.GetString(12982))
          {
            //明示
            ss = StringConcatenator3.Concat(StringTable.GetString(1686657), sqlstock);
          }
          else
          {
            //暗授权
            string[] grantParts = new string[IntConstants.GetIndex(261880)];
            // sqlstock sits between the fixed prefix and the loginid part, so the group filter is
            // applied inside the same statement as the user condition.
            grantParts[IntConstants.GetIndex(261884)] = StringTable.GetString(1686819);
            grantParts[IntConstants.GetIndex(261888)] = sqlstock;
            grantParts[IntConstants.GetIndex(261892)] = StringTable.GetString(2844524);
            grantParts[IntConstants.GetIndex(261896)] = EscapeSqlValue(loginid);
            grantParts[IntConstants.GetIndex(261900)] = StringTable.GetString(1487353);
            ss = string.Concat(grantParts);
          }
        }
        else
        {
          //明示
          ss = StringConcatenator3.Concat(StringTable.GetString(1686657), sqlstock);
        }
      }
      else
      {
        //明示
        ss = StringConcatenator3.Concat(StringTable.GetString(1686657), sqlstock);
      }

      // Only the one table selected by the IntConstants index is returned; any other tables in the
      // DataSet are dropped.
      return DbHelperSQL.getDataBase(DBName).Query(ss).Tables[IntConstants.GetIndex(261904)];
    }




    /// <summary>
    ///  提供给手机调用 获取客户列表
    /// </summary>
    /// <param name="DBName"></param>
    /// <param name="loginid">登录用户</param>
    /// <param name="parid"></param>
    /// <returns></returns>
    public override System.Data.DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
    {
      string licenceway = "";//授权方式
      string licencetype = "";//授权方式
      string isshow = "";//显示方式
      //读取本参数
      string sql = StringTable.GetString(1486049);
      // This is the same settings read and marker mapping as in GetStockList.
      DataTable dt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(261908)];
      if (dt != null)
      {
        if (dt.Rows.Count != 0)
        {
          if (dt.Rows[IntConstants.GetIndex(261912)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
          {
            licenceway = StringTable.GetString(12982);
          }
          else
          {
            licenceway = StringTable.GetString(39499);
          }
        }
      }

      // Unlike GetStockList, the two per-user reads here run even when the settings query returns
      // nothing. As a result, licencetype is always set to one of the two markers in this method.
      sql = string.Concat(StringTable.GetString(1488176), EscapeSqlValue(loginid), StringTable.GetString(1487519));
      dt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(261916)];
      if (dt != null)
      {
        if (dt.Rows.Count != 0)
        {
          licencetype = StringTable.GetString(12982);
        }
        else
        {
          licencetype = StringTable.GetString(39499);
        }
      }
      else
      {
        licencetype = StringTable.GetString(39499);
      }
      sql = string.Concat(StringTable.GetString(1486332), EscapeSqlValue(loginid), StringTable.GetString(16124));
      dt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(261920)];
      if (dt != null)
      {
        if (dt.Rows.Count != 0)
        {
          if (dt.Rows[IntConstants.GetIndex(261924)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
          {
            isshow = StringTable.GetString(12982);
          }
          else
          {
            isshow = StringTable.GetString(39499);
          }
        }
      }

      //登录用户所属群组 + 对应群组客户
      string ss = "";
      string sqlwhere = StringTable.GetString(272482);
      // The group filter is only added for a non-empty parid. The special parid value checked
      // below resets it to the base fragment.
      if (!string.IsNullOrEmpty(parid))
      {
        string[] groupParts = new string[IntConstants.GetIndex(261928)];
        groupParts[IntConstants.GetIndex(261932)] = sqlwhere;
        groupParts[IntConstants.GetIndex(261936)] = StringTable.GetString(1486434);
        groupParts[IntConstants.GetIndex(261940)] = EscapeSqlValue(parid);
        groupParts[IntConstants.GetIndex(261944)] = StringTable.GetString(1486467);
        groupParts[IntConstants.GetIndex(261948)] = EscapeSqlValue(parid);
        groupParts[IntConstants.GetIndex(261952)] = StringTable.GetString(1486500);
        sqlwhere = string.Concat(groupParts);

        if (parid == StringTable.GetString(1486543))
        {
          sqlwhere = StringTable.GetString(272482);
        }
      }
      //搜索
      if (!string.IsNullOrEmpty(usercode.Trim()))
      {
        // This branch is reached when usercode has text after trimming. The Trim call on the
        // condition runs unconditionally, so usercode must not be null. Searching resets sqlwhere
        // first, so any group filter from parid is discarded. fullname, tel and py are trimmed
        // here, so they must be non-null whenever usercode has text.
        sqlwhere = StringTable.GetString(272482);
        string[] searchParts = new string[IntConstants.GetIndex(261956)];
        searchParts[IntConstants.GetIndex(261960)] = sqlwhere;
        searchParts[IntConstants.GetIndex(261964)] = StringTable.GetString(1488312);
        searchParts[IntConstants.GetIndex(261968)] = EscapeSqlValue(usercode.Trim());
        searchParts[IntConstants.GetIndex(261972)] = StringTable.GetString(1486597);
        searchParts[IntConstants.GetIndex(261976)] = EscapeSqlValue(fullname.Trim());
        searchParts[IntConstants.GetIndex(261980)] = StringTable.GetString(2844559);
        searchParts[IntConstants.GetIndex(261984)] = EscapeSqlValue(tel.Trim());
        searchParts[IntConstants.GetIndex(261988)] = StringTable.GetString(2844610);
        searchParts[IntConstants.GetIndex(261992)] = EscapeSqlValue(py.Trim());
        searchParts[IntConstants.GetIndex(261996)] = StringTable.GetString(849695);
        sqlwhere = string.Concat(searchParts);
      }

      // This uses the same three-flag decision as GetStockList. Only licensing on, display flag
      // not set and no licence rows leads to the login-id query.
      if (licenceway == StringTable.GetString(12982))
      {
        //检查授权表
        if (isshow != StringTable.GetString(12982))
        {
          //根据授权列表里的信息来决定真实商品
          if (licencetype == StringTable.GetString(12982))
          {
            //明示
            ss = string.Concat(StringTable.GetString(1488449), sqlwhere, StringTable.GetString(1488655));
          }
          else
          {
            //暗授权
            string[] grantParts = new string[IntConstants.GetIndex(262000)];
            // sqlwhere, whether it carries the group filter, the search filter or is the base
            // fragment, is placed before the loginid condition inside one statement.
            grantParts[IntConstants.GetIndex(262004)] = StringTable.GetString(2844653);
            grantParts[IntConstants.GetIndex(262008)] = sqlwhere;
            grantParts[IntConstants.GetIndex(262012)] = StringTable.GetString(1487320);
            grantParts[IntConstants.GetIndex(262016)] = EscapeSqlValue(loginid);
            grantParts[IntConstants.GetIndex(262020)] = StringTable.GetString(1488996);
            ss = string.Concat(grantParts);
          }
        }
        else
        {
          //明示
          ss = string.Concat(StringTable.GetString(1488449), sqlwhere, StringTable.GetString(1488655));
        }
      }
      else
      {
        //明示
        ss = string.Concat(StringTable.GetString(1488449), sqlwhere, StringTable.GetString(1488655));
      }

      // The result is the single table selected by the IntConstants index from the final query's
      // DataSet.
      return DbHelperSQL.getDataBase(DBName).Query(ss).Tables[IntConstants.GetIndex(262024)];
    }
  }
}
