/*
 * Builds SQL text from fragments fetched from StringTable, runs it through DbHelperSQL.Query
 * against the connection string for DbName, and returns the first result table.
 * GetStockARTotalReport runs three queries: the first supplies the rows, and the other two each
 * supply values that are copied into added string columns on every one of those rows. Comparisons
 * of Loginid and of the fields KNum, PNum, ANum and BNum against fixed table strings decide which
 * fragment is spliced into each query. GetStockCYList appends a caller-built condition to a fixed
 * prefix, and GetStockDetailReport splices its parameters into one query and chooses its tail
 * fragment from SortID.
 */
using DBUtility;
using Support;
using System;
using System.Data;
using System.Text;
namespace DBUtility.PhoneInterface
{
   public partial class DraviDexV40 : BasePhoneInterface
   {
       /// <summary>
       /// Result rows come from the first query; the second and third queries only fill the extra
       /// columns added below, so the three steps must run in this order.
       /// </summary>
       public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
       {
           DataTable DataList = new DataTable();
           StringBuilder sb = new StringBuilder();
           string lsSql = "";
           string lsTemp = "";
           // Loginid must not be null, because Equals is called on it here and again before the
           // second and third queries.
           if (Loginid.Equals(StringTable.GetString(28256)))
           { //root，超级系统管理员就直接拿商品类型树    
               lsSql = StringTable.GetString(1433762);
           }
           else
           {
               // KNum is tested before PNum, so when both match, the KNum fragment wins.
               if (KNum.Equals(StringTable.GetString(12982)))
               {//超级库存管理员获取所有库存权限
                   lsSql = StringTable.GetString(1433762);
               }
               else if (PNum.Equals(StringTable.GetString(12982)))
               {//库存其他管理员获取库存权限     
                   lsSql = StringTable.GetString(1433821) + SqlText(Loginid) + StringTable.GetString(1434007);
               }
               else
               {
                   lsSql = StringTable.GetString(1434024) + SqlText(Loginid) + StringTable.GetString(1434212) + SqlText(Loginid) + StringTable.GetString(150322);
               }
           }

           if (OtherUtil.NullToStr(KTypeID_) != "")
           {
               lsTemp = StringTable.GetString(1434368) + SqlText(KTypeID_) + StringTable.GetString(102952);
           }
           sb.Append(StringTable.GetString(1434407)); sb.Append(lsSql);
           sb.Append(StringTable.GetString(1434498)); sb.Append(lsTemp);

           DataList = DbHelperSQL.Query(DBUtility.SqlServerDBHelper.GetConnectionStringTemp(DbName), sb.ToString()).Tables[0];

           if (!DataList.Columns.Contains(StringTable.GetString(1434571)))
           {
               DataList.Columns.Add(StringTable.GetString(1434571), typeof(string));
           }

           // Fresh builder and cleared strings keep text from the first query out of the second.
           sb = new StringBuilder();
           lsTemp = "";
           lsSql = "";
           if (Loginid.Equals(StringTable.GetString(28256)))
           {
               lsSql = StringTable.GetString(2950571);
           }
           else if (ANum.Equals(StringTable.GetString(12982)))
           {
               lsSql = StringTable.GetString(2950598);
           }
           else
           {
               lsSql = StringTable.GetString(2950627) + SqlText(Loginid) + StringTable.GetString(21808);
           }

           sb.Append(StringTable.GetString(1434818) + lsSql + StringTable.GetString(2950777));

           DataTable list2 = DbHelperSQL.Query(DBUtility.SqlServerDBHelper.GetConnectionStringTemp(DbName), sb.ToString()).Tables[0];

           // Only the first cell of the second result is used. When that result is empty, an added
           // column keeps its default DBNull value.
           if (list2.Rows.Count > 0)
           {
               foreach (DataRow dr in DataList.Rows)
               {
                   // DBNull.ToString() yields an empty string, so a null cell is stored as "".
                   dr[StringTable.GetString(1434571)] = list2.Rows[0][0].ToString();
               }
           }

           if (!DataList.Columns.Contains(StringTable.GetString(1435147)))
           {
               DataList.Columns.Add(StringTable.GetString(1435147), typeof(string));
           }
           if (!DataList.Columns.Contains(StringTable.GetString(1435162)))
           {
               DataList.Columns.Add(StringTable.GetString(1435162), typeof(string));
           }

           sb = new StringBuilder();
           lsTemp = "";
           lsSql = "";
           if (Loginid.Equals(StringTable.GetString(28256)))
           { //root，超级系统管理员
               lsSql = StringTable.GetString(1435177);
           }
           else if (BNum.Equals(StringTable.GetString(12982)))
           {
               lsSql = StringTable.GetString(1435202);
           }
           else
           {
               lsSql = StringTable.GetString(1435229);
               lsTemp = StringTable.GetString(1335156) + SqlText(Loginid) + StringTable.GetString(3626);
           }

           sb.Append(StringTable.GetString(1435365));
           sb.Append(StringTable.GetString(1435633));
           sb.Append(StringTable.GetString(1435921));
           sb.Append(StringTable.GetString(1436191) + lsSql + StringTable.GetString(1436397));
           sb.Append(StringTable.GetString(1436434));
           sb.Append(StringTable.GetString(1436656));
           sb.Append(StringTable.GetString(1436910) + lsTemp);

           DataTable list3 = DbHelperSQL.Query(DBUtility.SqlServerDBHelper.GetConnectionStringTemp(DbName), sb.ToString()).Tables[0];
           // The two named columns are read from the first row of list3 by name. Each DataList row
           // gets the same pair of values.
           if (list3.Rows.Count > 0)
           {
               foreach (DataRow dr in DataList.Rows)
               {
                   dr[StringTable.GetString(1435147)] = list3.Rows[0][StringTable.GetString(1435147)].ToString();
                   dr[StringTable.GetString(1435162)] = list3.Rows[0][StringTable.GetString(1435162)].ToString();
               }
           }
           return DataList;
       }

       /// <summary>
       /// strWhere is appended verbatim after the fixed prefix, so it must be SQL text that
       /// continues that prefix. An empty string runs the prefix alone.
       /// </summary>
       public override DataTable GetStockCYList(string DbName, string strWhere)
       {
           DataTable DataList = new DataTable();
           StringBuilder sb = new StringBuilder();
           sb.Append(StringTable.GetString(2951041)); sb.Append(strWhere);
           DataList = DbHelperSQL.Query(DBUtility.SqlServerDBHelper.GetConnectionStringTemp(DbName), sb.ToString()).Tables[0];
           return DataList;
       }

       public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
       {
           DataTable DataList = new DataTable();
           StringBuilder sb = new StringBuilder();
           string lsSql = "";
           if (SortID != null)
           {
               if (SortID.Trim() == StringTable.GetString(12982))
               {
                   lsSql = StringTable.GetString(1217025);
               }
               else if (SortID.Trim() == StringTable.GetString(14008))
               {
                   lsSql = StringTable.GetString(1217068);
               }
               else if (SortID.Trim() == StringTable.GetString(1217111))
               {
                   lsSql = StringTable.GetString(1217114);
               }
               else if (SortID.Trim() == StringTable.GetString(677))
               {
                   lsSql = StringTable.GetString(1217169);
               }
           }
           if (lsSql == "")
           {
               lsSql = StringTable.GetString(2951481);
           }
           sb.Append(StringTable.GetString(2951534));
           sb.Append(StringTable.GetString(1220914) + SqlText(PTypeID_) + StringTable.GetString(472134));
           sb.Append(StringTable.GetString(1221062));
           sb.Append(StringTable.GetString(2957214));
           sb.Append(StringTable.GetString(1221416) + SqlText(BeginDate) + StringTable.GetString(4546));
           sb.Append(StringTable.GetString(1221493) + SqlText(EndDate) + StringTable.GetString(1925058) + SqlText(KTypeID_) + StringTable.GetString(1925107) + SqlText(BTypeID_) + StringTable.GetString(1221622) + SqlText(ETypeID_) + StringTable.GetString(472134));
           // lsSql, the SortID-dependent fragment, is always the last text in the statement.
           sb.Append(StringTable.GetString(2957297) + SqlText(PTypeID_) + StringTable.GetString(1221753) + lsSql);

           DataList = DbHelperSQL.Query(SqlServerDBHelper.GetConnectionStringTemp(DbName), sb.ToString()).Tables[0];
           return DataList;
       }
   }
}
