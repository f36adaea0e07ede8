/*
 * Adds lookup and detail queries to the phone report service for products, colors, sizes, size
 * groups, barcodes, units, dealers and one course bill. Each method builds a SQL text, resolves
 * the connection string for DbName through PubConstant.GetConnectionString and runs the text with
 * m_EJA.RunProcReturn into a new DataTable. No state is shared between calls, so the methods can
 * be called in any order. Where a single id is placed inside quotes, its single quotes are doubled
 * first.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneReportService3 : SaleReportPhoneInterface
    {
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            DataTable ret = new DataTable();

            // Doubling quotes and then wrapping turns an id of A'B into 'A''B', so it reads as one
            // SQL literal.
            PTypeID = PTypeID.Replace("'", "''");
            PTypeID = "'" + PTypeID + "'";

            // The five pieces give " AND " + BTypeID + " AND " + quoted PTypeID + " AND S.VchCode
            // = 1". A null BTypeID becomes an empty piece. The joined text is passed to
            // RunProcReturn as the whole SQL text.
            string[] arrySQL = new string[5];
            arrySQL[0] = " AND ";
            arrySQL[1] = (BTypeID ?? "").Replace("'", "''");
            arrySQL[2] = " AND ";
            arrySQL[3] = PTypeID;
            arrySQL[4] = " AND S.VchCode = 1";
            string strSQLWhere = string.Concat(arrySQL);

            return m_EJA.RunProcReturn(PubConstant.GetConnectionString(DbName), strSQLWhere, ret);
        }
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            // Always reports false, whatever the database or ETypeID_.
            return false;
        }
        public override string images(string DbName, string ptypeid)
        {
            string strSQL = @"SELECT fimg1,fimg2,fimg3 FROM img WHERE ptypeid='" + (ptypeid ?? "").Replace("'", "''") + "'";
            DataTable dt = new DataTable();
            // If the query throws, the exception is caught and the method goes on to the row check
            // with whatever dt then holds.
            try
            {
                m_EJA.RunProcReturn(PubConstant.GetConnectionString(DbName), strSQL, dt);
            }
            catch (Exception ex)
            {

            }
            // Only fimg1 of the first row is returned, as Base64 text. The marker "NO-IMAGE" comes
            // back when there is no row or fimg1 is NULL. The cast assumes the column holds binary
            // data.
            if (dt.Rows.Count > 0 && !(dt.Rows[0]["fimg1"] is DBNull))
            {
                return Convert.ToBase64String((byte[])dt.Rows[0]["fimg1"]);
            }
            return "NO-IMAGE";
        }
        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {

            DataTable ret = new DataTable();

            StringBuilder strSql = new StringBuilder();
            // Sorting by group id and then Order_No keeps each group's detail rows together and in
            // their set order. The list is capped at 3000 rows.
            strSql.Append(@"
SELECT TOP 3000 A.SizeGtMainID ,SizeGtCode ,A.UseDes ,SizeGtDetailID ,A.Order_No ,SizeID FROM Y_SizeGroup AS A WITH(NOLOCK)
LEFT OUTER JOIN Flag_SizeGroup AS B WITH(NOLOCK) ON A.SizeGtMainID=B.SizeGtMainID
ORDER BY A.SizeGtMainID, A.Order_No
");
            return m_EJA.RunProcReturn(PubConstant.GetConnectionString(DbName), strSql.ToString(), ret);
        }

        /// <summary>
        /// PhoneReportService3 增加尺码组过滤
        /// </summary>
        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            DataTable ret = new DataTable();

            StringBuilder strSql = new StringBuilder();
            // strWhere goes straight after the join and the text has no WHERE of its own, so the
            // caller passes the whole clause, keyword included. An empty string returns up to 500
            // rows with no filter.
            strSql.Append(@"SELECT TOP 500 * FROM Y_SizeGroupMain AS A WITH(NOLOCK)
LEFT OUTER JOIN Flag_SizeGroup AS B WITH(NOLOCK) ON A.SizeGtMainID=B.SizeGtMainID 
" + strWhere);
            return m_EJA.RunProcReturn(PubConstant.GetConnectionString(DbName), strSql.ToString(), ret);
        }

        /// <summary>
        /// PhoneReportService3: 增加颜色编号过滤
        /// </summary>
        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            DataTable ret = new DataTable();

            StringBuilder strSql = new StringBuilder();
            // The inner join keeps only colors that have a Flag_PColor row.
            strSql.Append(@"SELECT TOP 500 A.ColorID, A.ColorCode, A.ColorName FROM Y_Color AS A WITH(NOLOCK)
INNER JOIN Flag_PColor AS B WITH(NOLOCK) ON A.ColorID=B.ColorID
" + strWhere);
            return m_EJA.RunProcReturn(PubConstant.GetConnectionString(DbName), strSql.ToString(), ret);
        }

        public override System.Data.DataTable GetCYListDealers(string DbName, string strWhere)
        {
            DataTable ret = new DataTable();

            string strSql = "";
            // The inner join keeps only business types that have a Flag_BType row. DISTINCT, TOP
            // 300 and the ordering by name are applied to the joined rows.
            strSql = @"SELECT distinct TOP 300 * FROM y_btype as a WITH(NOLOCK)
INNER JOIN Flag_BType AS f ON a.bTypeid = f.bTypeid
ORDER BY a.bTypeName";

            return m_EJA.RunProcReturn(PubConstant.GetConnectionString(DbName), strSql.ToString(), ret);
        }

        /// <summary>
        /// PhoneReportService3增加尺码过滤
        /// </summary>
        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            DataTable ret = new DataTable();

            StringBuilder strSql = new StringBuilder();
            // The left join keeps sizes that have no Flag_Size row, and these come back with a
            // NULL SizeType.
            strSql.Append(@"SELECT TOP 500 A.SizeID, A.SizeCode,  A.SizeName, B.SizeType FROM Y_Size AS A WITH(NOLOCK)
LEFT OUTER JOIN Flag_Size AS B WITH(NOLOCK) ON A.SizeID=B.SizeID 
" + strWhere);
            return m_EJA.RunProcReturn(PubConstant.GetConnectionString(DbName), strSql.ToString(), ret);
        }

        /// <summary>
        /// PhoneReportService3增加尺码过滤
        /// </summary>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable ret = new DataTable();

            StringBuilder strSql = new StringBuilder();
            // There is no row cap here. The inner join drops barcodes whose product is not in
            // Y_PType. The FS, FC and FP aliases of the flag joins can be used in strWhere.
            strSql.Append(@"SELECT PT.PTypeID, PB.PBarCode, PT.PTypeCode, PT.PTypeName, PT.PUnitId, PB.ColorID, PB.SizeID, PB.UnitID, PB.SaleRatio, PB.Status, PB.PBarCodeID
FROM Y_PTypeBarCode AS PB WITH(NOLOCK)
INNER JOIN Y_PType AS PT WITH(NOLOCK) ON PB.PTypeID = PT.PTypeID
LEFT OUTER JOIN Flag_Size AS FS WITH(NOLOCK) ON PB.SizeID=FS.SizeID 
LEFT OUTER JOIN Flag_PColor AS FC WITH(NOLOCK) ON PB.ColorID=FC.ColorID 
LEFT OUTER JOIN Flag_PType AS FP WITH(NOLOCK) ON PT.PTypeID=FP.PTypeID 
" + strWhere);
            return m_EJA.RunProcReturn(PubConstant.GetConnectionString(DbName), strSql.ToString(), ret);
        }

        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable ret = new DataTable();

            StringBuilder strSql = new StringBuilder();
            // Unlike the lists above, WHERE is already written here. strWhere must therefore be a
            // bare, non-empty condition, because an empty one leaves "WHERE ORDER BY".
            strSql.Append(@"SELECT * FROM Y_PTypeUnit AS A WITH(NOLOCK)

WHERE " + strWhere + @"
ORDER BY A.PUnitId
");
            return m_EJA.RunProcReturn(PubConstant.GetConnectionString(DbName), strSql.ToString(), ret);
        }

        public override System.Data.DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            DataTable ret = new DataTable();
     
            StringBuilder strSql = new StringBuilder();
            // Returns one bill with its lookup names. Subquery R adds up PlanQty for each VchCode
            // and PTypeID, using only plan rows with no StyleID and no OperID. SubJoin starts with
            // a full-width space unless vchcode equals the first 13 characters of PTypeCode. It
            // then adds +qty for WrTypeID 01 or -qty for 02, followed by a space and the name.
            // InvalidPlanQty is PlanQty minus ReceQty, so 10 - 7 gives 3. Rows from b and H
            // multiply each other, and the result is ordered by b.AUTOID.
            strSql.Append(@"
SELECT  a.CRemark, e.ETypeName, f.FIdDes, b.Conn, c.DeptName, d.EmpName, m.BTypeName, g.ParaCode, R.PlanQty, H.SubJoin, H.ReceQty, H.InvalidPlanQty, T.USERName AS OFREVokeUSERName, gs.FIdDes AS GFlag
FROM                Z_MSBCourse AS a WITH(NOLOCK) 
LEFT OUTER JOIN     DEPT AS c WITH(NOLOCK) ON a.DeptID = c.DeptID
LEFT OUTER JOIN     Z_MSBCourseDetail AS b WITH(NOLOCK) ON a.Vchcode = b.Vchcode
LEFT OUTER JOIN     Y_EmpInfo AS d WITH(NOLOCK) ON a.EmpID = d.EmpID
LEFT OUTER JOIN     ETYPE AS e WITH(NOLOCK) ON a.ETypeID = e.ETypeID
LEFT OUTER JOIN     Log_AuditState AS f WITH(NOLOCK) ON a.AuditFlag = f.FId
LEFT OUTER JOIN     Z_MPara AS g WITH(NOLOCK) ON b.ParaID = g.ParaID
LEFT JOIN           Y_EmpInfo AS t WITH(NOLOCK) ON T.EmpID = a.OFREVokeEmpID
LEFT OUTER JOIN     Log_AuditState AS gs WITH(NOLOCK) ON a.OFREVokeFlag = gs.FId
LEFT JOIN           dbo.Y_BType AS m ON a.BTypeID=m.BTypeID
LEFT OUTER JOIN     (SELECT  Phb.VchCode, Phb.PTypeID, Sum(Phb.PlanQty) AS PlanQty
                        FROM    Y_PlanningBillDetail AS Phb
                        WHERE   (Phb.StyleID IS NULL) AND (Phb.OperID IS NULL)
                        GROUP BY Phb.VchCode, Phb.PTypeID) AS R ON b.PTypeID = R.PTypeID AND b.Vchcode = R.VchCode 
LEFT OUTER JOIN     (SELECT (CASE WHEN vchcode = LEFT(PTypeCode, 13) THEN '' ELSE '　' END) + CASE WrTypeID WHEN '01' THEN '+' + CONVERT(varchar(18), PTypeQty) + '' WHEN '02' THEN '-' + CONVERT(varchar(18), PTypeQty) + '' END + '　' + PTypeName AS SubJoin, VchCode AS Vchcode, PlanQty, ReceQty, AfflixQty, ( PlanQty - ReceQty ) as InvalidPlanQty, OFREVokeAccDate
			              FROM        dbo.V_GetMSBCourseAllDetailSubJoin ) AS H ON a.Vchcode = H.Vchcode
WHERE               (a.Vchcode = '" + (Vchcode ?? "").Replace("'", "''") + @"') order by b.AUTOID
");
            return m_EJA.RunProcReturn(PubConstant.GetConnectionString(DbName), strSql.ToString(), ret);
        }
    }
}
