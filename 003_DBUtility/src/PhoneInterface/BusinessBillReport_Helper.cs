/*
 * Builds and runs a SQL report that, for one B type and one SID value, sums product quantities per
 * product and voucher date. It draws on a main table and a settlement table. The method first
 * loads the user's power fields, then picks shared or per-user tables, and escapes its inputs
 * through the two helpers. It returns the filled DataTable.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace DBUtility.PhoneInterface {
  internal partial class BusinessBillReport : ReportPhoneInterface {
  public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum) {
    // BNum goes in by ref, so the check below sees whatever value getUserPower leaves in it.
    getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
          DataTable dt = new DataTable();
          StringBuilder strSql = new StringBuilder();
    string TableName = "";
    string jsTableName = "";
    if (UserId=="|1|") {
      TableName="jsd";
      jsTableName="jsd_jsk";
    } else if (BNum=="4") {
      TableName="jsd";
      jsTableName="jsd_jsk";
    } else {
      // Other users get their own tables, e.g. UserId "7" gives [zb7a] and [jsd_jsk7].
      TableName=QuoteName("zb"+UserId+"a");
      jsTableName=QuoteName("jsd_jsk"+UserId);
    }
    // Only BTypeID_ is a string and needs quoting; j is an int and is appended directly.
    string bTypeValue = SqlLiteral(BTypeID_);
    strSql.Append("select ");
    strSql.Append(" PTypeID,PName,PUnitName,PTypeName,BTypeID,Sum(zbNum) as zbNum,Sum(jsNum) as jsNum,voucherDate ");
    strSql.Append(" from ");
    strSql.Append(" ( ");
    // Main rows carry jsNum 0 and a fixed '9999-01-01' date, so they group apart from dated
    // settlement rows, which carry zbNum 0.
    strSql.Append(" select t2.PTypeID,PName,PUnitName,PType.PTypeName,z.BTypeID,sum(t2.PNum) as zbNum,0 as jsNum,'9999-01-01' as voucherDate,t2.SID ");
    strSql.Append(" from "+TableName+" as z inner join T_Product as t2 on z.MID = t2.MID inner join T_Product_Category as p on t2.PTypeID=p.PTypeID inner join Product_Type as PType on PType.PTypeID=p.PTypeID ");
    strSql.Append(" where BTypeID="+bTypeValue+" and t2.SID="+j+" group by t2.PTypeID,PName,PUnitName,z.BTypeID,t2.SID,PType.PTypeName union all select t2.PTypeID,PName,PUnitName,PType.PTypeName,z.BTypeID,0 as zbNum,sum(t2.PNum) as jsNum,Convert(varchar(10),z.voucherDate,120) as voucherDate,t2.SID from "+jsTableName+" as z inner join T_Product as t2 on z.MID = t2.MID inner join T_Product_Category as p on t2.PTypeID=p.PTypeID inner join Product_Type as PType on PType.PTypeID=p.PTypeID ");
    strSql.Append(" where BTypeID="+bTypeValue+" and t2.SID="+j+" group by t2.PTypeID,PName,PUnitName,z.BTypeID,t2.SID,PType.PTypeName,Convert(varchar(10),z.voucherDate,120) ");
    strSql.Append(" ) as tt left join BType on BType.BTypeID="+bTypeValue+" where tt.BTypeID="+bTypeValue+" group by PTypeID,PName,PUnitName,tt.BTypeID,voucherDate,PTypeName ");
    return SqlHelper.ExecuteDataTable(SqlHelper.GetConnection(DbName), strSql.ToString(), dt);
  }

  private static string SqlLiteral(string value) {
    // Null becomes the empty literal ''; O'Neil becomes 'O''Neil'.
    return "'" + (value ?? "").Replace("'", "''") + "'";
  }

  private static string QuoteName(string name) {
    // A ] inside the name is doubled, so a]b becomes [a]]b].
    return "[" + name.Replace("]", "]]") + "]";
  }
  }
}
