/*
 * Stores and reads permission data and configuration rows in the QPS database chosen by DBName.
 * Every method builds one SQL batch as text, opens a connection through
 * SqlConnectionHelper.GetQPSConnection and runs it through DbHelperSQL. Paged readers fill the ref
 * count from a COUNT query and then return rows numbered page+1 to page+pagesize, so page acts as
 * a row offset rather than a page index. Product-group edits are meant to be preceded by the
 * matching duplicate check (InsertCheckPtypeCode or EditCheckPtypeCode), because the write methods
 * themselves do not test for clashes.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;

    public partial class DraviDexV40 : BaseWEBEditionName
    {
        public override int CopyRALMEVELBasicRights(string _LoginID, string FromID, string DBName)
        {
            // Copies the rights of object types 1 to 6 from FromID onto _LoginID; rows of any
            // other object type for _LoginID are left untouched.
            StringBuilder strSql = new StringBuilder();
            string loginId = EscapeSql(_LoginID);
            string fromId = EscapeSql(FromID);
            // The six deletes run before the six inserts so the target ends with exactly the
            // source's rows rather than duplicates. If both ids are equal, the deletes empty the
            // rows first and the inserts then find nothing to copy.
            strSql.Append(string.Concat(new string[] {
                " DELETE FROM QP_Authority WHERE F_AuthorizeObjectType='1' AND F_LoginId='", loginId,
                "';\r\n DELETE FROM QP_Authority WHERE F_AuthorizeObjectType='2' AND F_LoginId='", loginId,
                "';\r\n DELETE FROM QP_Authority WHERE F_AuthorizeObjectType='3' AND F_LoginId='", loginId,
                "';\r\n DELETE FROM QP_Authority WHERE F_AuthorizeObjectType='4' AND F_LoginId='", loginId,
                "';\r\n DELETE FROM QP_Authority WHERE F_AuthorizeObjectType='5' AND F_LoginId='", loginId,
                "';\r\n DELETE FROM QP_Authority WHERE F_AuthorizeObjectType='6' AND F_LoginId='", loginId,
                "';\r\n INSERT INTO QP_Authority (F_SystemCode, F_SystemName, F_LoginId, F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, F_CreateDate) SELECT F_SystemCode, F_SystemName, '", loginId,
                "', F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, GETDATE() FROM QP_Authority WHERE F_AuthorizeObjectType='1' AND F_LoginId='", fromId,
                "';\r\n INSERT INTO QP_Authority (F_SystemCode, F_SystemName, F_LoginId, F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, F_CreateDate) SELECT F_SystemCode, F_SystemName, '", loginId,
                "', F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, GETDATE() FROM QP_Authority WHERE F_AuthorizeObjectType='2' AND F_LoginId='", fromId,
                "';\r\n INSERT INTO QP_Authority (F_SystemCode, F_SystemName, F_LoginId, F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, F_CreateDate) SELECT F_SystemCode, F_SystemName, '", loginId,
                "', F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, GETDATE() FROM QP_Authority WHERE F_AuthorizeObjectType='3' AND F_LoginId='", fromId,
                "';\r\n INSERT INTO QP_Authority (F_SystemCode, F_SystemName, F_LoginId, F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, F_CreateDate) SELECT F_SystemCode, F_SystemName, '", loginId,
                "', F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, GETDATE() FROM QP_Authority WHERE F_AuthorizeObjectType='4' AND F_LoginId='", fromId,
                "';\r\n INSERT INTO QP_Authority (F_SystemCode, F_SystemName, F_LoginId, F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, F_CreateDate) SELECT F_SystemCode, F_SystemName, '", loginId,
                "', F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, GETDATE() FROM QP_Authority WHERE F_AuthorizeObjectType='5' AND F_LoginId='", fromId,
                "';\r\n INSERT INTO QP_Authority (F_SystemCode, F_SystemName, F_LoginId, F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, F_CreateDate) SELECT F_SystemCode, F_SystemName, '", loginId,
                "', F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, GETDATE() FROM QP_Authority WHERE F_AuthorizeObjectType='6' AND F_LoginId='", fromId,
                "';" }));
            // The whole batch goes to the server in one call and the helper's integer result is
            // returned as is.
            return DbHelperSQL.ExecuteSql(SqlConnectionHelper.GetQPSConnection(DBName), strSql.ToString());
        }

        public override int UpdateRALMEVELPriceRights(string _LoginID, string FromID, string DBName)
        {
            // Unlike the basic-rights copy, this replaces every Base_ObjectPermSetting row of
            // _LoginID, whatever its object type, and carries F_ObjectId across; only F_CreateDate
            // is new.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Concat(new string[] {
                " DELETE FROM Base_ObjectPermSetting WHERE F_LoginId='", EscapeSql(_LoginID),
                "';\r\n INSERT INTO Base_ObjectPermSetting (F_ObjectId, F_SystemCode, F_SystemName, F_LoginId, F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, F_CreateDate) SELECT F_ObjectId, F_SystemCode, F_SystemName, '", EscapeSql(_LoginID),
                "', F_AuthorizeId, F_AuthorizeName, F_AuthorizeType, F_AuthorizeObjectType, F_IsSystem, F_Status, GETDATE() FROM Base_ObjectPermSetting WHERE F_LoginId='", EscapeSql(FromID),
                "';" }));
            return DbHelperSQL.ExecuteSql(SqlConnectionHelper.GetQPSConnection(DBName), strSql.ToString());
        }

        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            // The total counts only category '30' parameters whose parent (prcUpName) is LimitId,
            // matching the filter of the page query.
            string sql = string.Format("SELECT COUNT(*) FROM  CL_Parameter AS A(nolock) WHERE A.prcCategory='30' AND A.prcUpName = '{0}'", EscapeSql(LimitId));
            count = Convert.ToInt32(DbHelperSQL.GetSingle(SqlConnectionHelper.GetQPSConnection(DBName), sql));
            // Rows are numbered by prcSort, so with page=20 and pagesize=10 the rows ranked 21 to
            // 30 are returned.
            string strSql = string.Format("SELECT LimitId,LimitName,LimitValue,Sort,LimitType FROM(SELECT ROW_NUMBER() OVER (ORDER BY A.prcSort ASC) AS ROWNUMBER,A.prcName AS LimitId,A.prcCname AS LimitName,A.prcValue AS LimitValue,A.prcSort AS Sort,A.prcAttribute AS LimitType FROM  CL_Parameter AS A WHERE A.prcCategory='30' AND A.prcUpName = '{0}' ) TableA WHERE TableA.ROWNUMBER BETWEEN {1} AND {2}", EscapeSql(LimitId), page + 1, page + pagesize);
            return DbHelperSQL.Query(SqlConnectionHelper.GetQPSConnection(DBName), strSql).Tables[0];
        }

        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            // Runs the caller's SQL text unchanged and returns only the first result table.
            return DbHelperSQL.Query(SqlConnectionHelper.GetQPSConnection(DBName), sql).Tables[0];
        }

        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            // The count covers every parameter whose parent is sort, without a category filter.
            string str = " SELECT COUNT(*) FROM  CL_Parameter(nolock) AS P WHERE P.prcUpName = '" + EscapeSql(sort) + "'";
            count = Convert.ToInt32(DbHelperSQL.GetSingle(SqlConnectionHelper.GetQPSConnection(DBName), str));
            // Isexit is '1' when Base_SendAccount_SpecialTypeSet has a CL_Parameter entry with the
            // same name whose limitvalue starts with LimitId; ordering by Isexit descending puts
            // those rows before the rest, then by LimitId.
            string str2 = "SELECT LimitId,LimitName FROM(SELECT ROW_NUMBER() OVER (ORDER BY TableA.Isexit DESC, TableA.LimitId ASC) AS ROWNUMBER,* FROM(\r\nSELECT  P.prcName AS LimitId,P.prcCname as LimitName,CASE WHEN EXISTS(SELECT 1 FROM Base_SendAccount_SpecialTypeSet(nolock) \r\nWHERE limitvalue LIKE '{3}%' AND LimitCodeTableName='CL_Parameter' AND limitName=P.prcCname)  THEN '1' ELSE '0' END AS Isexit FROM   \r\nCL_Parameter(nolock) AS P WHERE P.prcUpName = '{0}'\r\n)TableA)TableB WHERE TableB.ROWNUMBER BETWEEN {1} AND {2} ";
            str2 = string.Format(str2, new object[] { EscapeSql(sort), page + 1, page + pagesize, EscapeSql(LimitId) });
            return DbHelperSQL.Query(SqlConnectionHelper.GetQPSConnection(DBName), str2).Tables[0];
        }

        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            // The first statement strips "value;" from every category '30' row, so a value belongs
            // to one group at a time: for value X, a row holding "A;X;" becomes "A;". The second
            // then sets sort and attribute on row LimitId and sets its prcValue to "X;" when
            // empty, leaves it alone when X already appears, and otherwise appends "X;".
            string strSql = string.Format("UPDATE CL_Parameter\r\nSET prcValue = replace(prcValue,'{0};','') WHERE prcCategory='30'\r\nUPDATE CL_Parameter SET prcSort='{2}',prcAttribute='{3}',prcValue= case when isnull(prcValue,'')='' THEN '{0};' WHEN prcValue LIKE '%'+'{0}'+'%' THEN prcValue ELSE  prcValue+'{0};' end  WHERE prcName='{1}' ", new object[] { EscapeSql(LimitValue), EscapeSql(LimitId), EscapeSql(Sort), EscapeSql(LimitType) });
            return (DbHelperSQL.ExecuteSql(SqlConnectionHelper.GetQPSConnection(DBName), strSql) > 0);
        }

        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            // Turns a comma list into a quoted IN list, for example A,B becomes 'A','B', which is
            // compared with the first two characters of prcFullName.
            string typestr = EscapeSql(LimitType).Replace(",", "','");
            typestr = "'" + typestr + "'";
            // LimitValue is placed as the entire SET clause, so it must already be a complete
            // column assignment list.
            string strSql = string.Format("UPDATE  CL_Parameter SET {0} where  prcFullValue like '%{1}%' and   SUBSTRING(prcFullName,1,2) IN ({2}) ", LimitValue, EscapeSql(LimitId), typestr);
            return (DbHelperSQL.ExecuteSql(SqlConnectionHelper.GetQPSConnection(DBName), strSql) > 0);
        }

        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // Only products flagged prdIsDefault=1 are treated as groups; AddPtypeGroup sets that
            // flag on every row it creates.
            string sql = "SELECT COUNT(*) FROM [CL_Product] WHERE  [prdIsDefault]=1";
            count = Convert.ToInt32(DbHelperSQL.GetSingle(SqlConnectionHelper.GetQPSConnection(DBName), sql));
            // prdSort orders the rows and is also returned under the column name count.
            string strSql = string.Format("SELECT * FROM (SELECT (ROW_NUMBER() over(order by [prdSort] asc)) as rownumber ,prdId ptypeId, prdCode ptypeCode, prdName ptypeName,prdSort count FROM [CL_Product] WHERE  [prdIsDefault]=1)A WHERE rownumber BETWEEN {0} AND {1}", page + 1, page + pagesize);
            return DbHelperSQL.Query(SqlConnectionHelper.GetQPSConnection(DBName), strSql).Tables[0];
        }

        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            // PtypeCode is compared with prdID, and the total counts distinct prdPId values for
            // that product.
            string sql = string.Format("SELECT COUNT(*) FROM (SELECT [prdPId]  FROM [CL_ProductProp] P WHERE [prdID] ='{0}' GROUP BY [prdPId])B", EscapeSql(PtypeCode));
            count = Convert.ToInt32(DbHelperSQL.GetSingle(SqlConnectionHelper.GetQPSConnection(DBName), sql));
            // The grouped ids are joined back to CL_ProductProp for the same product to pick up
            // each property's code and name, then numbered by prdPId.
            sql = string.Format("SELECT propId,propCode,propName FROM( SELECT ROW_NUMBER() over (order by B.[prdPId] asc) as rownumber,B.[prdPId] propId,prpCode propCode,prpName propName FROM (SELECT [prdPId]  FROM [CL_ProductProp] P WHERE [prdID] ='{2}' GROUP BY [prdPId])B left join [CL_ProductProp] A on A.[prdPId] =B.[prdPId]  where A.[prdID] ='{2}' ) A WHERE rownumber BETWEEN {0} AND {1} ", page + 1, page + pagesize, EscapeSql(PtypeCode));
            return DbHelperSQL.Query(SqlConnectionHelper.GetQPSConnection(DBName), sql).Tables[0];
        }

        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            // True when any product already uses the code or the name, so either one alone blocks
            // an insert.
            string strSql = string.Format("SELECT isnull(count(*),0) AS count FROM CL_Product WHERE prdCode='{0}' OR prdName='{1}'", EscapeSql(ptypeCode), EscapeSql(ptypeName));
            return (Convert.ToInt32(DbHelperSQL.GetSingle(SqlConnectionHelper.GetQPSConnection(DBName), strSql)) > 0);
        }

        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // CreateDate is written from DateTime.Now.ToString(), so its text follows the current
            // culture's date format.
            string strSql = "INSERT INTO CL_Product (prdCode, prdName, prdIsDefault, prdDescription, CreateDate) VALUES ('{0}', '{1}', {2}, '{3}', '{4}')";
            object[] objArray1 = new object[] { EscapeSql(ptypeCode), EscapeSql(ptypeName), 1, EscapeSql(comment), DateTime.Now.ToString() };
            strSql = string.Format(strSql, objArray1);
            return (DbHelperSQL.ExecuteSql(SqlConnectionHelper.GetQPSConnection(DBName), strSql) > 0);
        }

        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            // Same clash test as for inserts, but the product being edited (prdId equal to
            // ptypeId) is excluded, so it may keep its own code and name.
            string strSql = string.Format("SELECT isnull(count(*),0) AS count FROM CL_Product WHERE (prdCode='{0}' OR prdName='{1}') AND  prdId<>'{2}'", EscapeSql(ptypeCode), EscapeSql(ptypeName), EscapeSql(ptypeId));
            return (Convert.ToInt32(DbHelperSQL.GetSingle(SqlConnectionHelper.GetQPSConnection(DBName), strSql)) > 0);
        }

        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // Overwrites code, name and description together; the caller passes all three even
            // when only one changes.
            string strSql = string.Concat(new object[] { "UPDATE CL_Product SET prdCode='", EscapeSql(ptypeCode), "', prdName='", EscapeSql(ptypeName), "', prdDescription='", EscapeSql(comment), "' WHERE prdId='", EscapeSql(ptypeId), "'" });
            return (DbHelperSQL.ExecuteSql(SqlConnectionHelper.GetQPSConnection(DBName), strSql) > 0);
        }

        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            // Removes the product row and its CL_ProductProp rows in one batch, so no property
            // rows stay behind for a deleted group.
            string strSql = string.Format("DELETE FROM [CL_Product]  WHERE [prdId]='{0}';DELETE FROM [CL_ProductProp]  WHERE [prdID]='{1}';", EscapeSql(ptypeId), EscapeSql(ptypeId));
            return (DbHelperSQL.ExecuteSql(SqlConnectionHelper.GetQPSConnection(DBName), strSql) > 0);
        }
    }
}
