/*
 * Builds SQL text by string concatenation from the caller's filters and runs it, through
 * Tools_Pub, against the connection string resolved from DbName. The results come back as a
 * DataTable or DataSet. GetLinearList first loads permission flags into shared fields through
 * getUserPower, and those flags choose the WHERE fragments. It then appends a sort suffix chosen
 * by SortID. GetPhotoList joins optional date, name, creator and image-type filters.
 * GetListBySignType unions header rows from imagetype with image rows, and ordering places the
 * header rows first.
 */
namespace DBUtility.PhoneInterface {
    using System;
    using System.Data;
    using System.Text;

    public partial class SaleReportPhoneInterface2 : BasePhoneInterface {
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo) {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strpower = "";
            string strCondition = "";
            string strPUserDate = "";
            string strSortID = "";
            // A null SortID, or any value not matched below, leaves strSortID empty, so rows are
            // ordered by PTypeID alone.
            if (SortID != null) {
                if (SortID.ToString().Trim().Equals("FPrice")) {
                    // The four price and area keys all add AmountStock as a secondary key; for
                    // example, "SPrice" yields "order by PTypeID ,AmountStock".
                    strSortID = " ,AmountStock";
                }
                else if (SortID.ToString().Trim().Equals("SPrice")) {
                    strSortID = " ,AmountStock";
                }
                else if (SortID.ToString().Trim().Equals("SArea")) {
                    strSortID = " ,AmountStock";
                }
                else if (SortID.ToString().Trim().Equals("FArea")) {
                    strSortID = " ,AmountStock";
                }
                else if (SortID.ToString().Trim().Equals("SPTypeID")) {
                    // Adds several expressions to the ORDER BY list, among them a subquery over
                    // ChineseSpellInfo, as tie-breakers after PTypeID.
                    strSortID = ",PTypeID as FPTypeID,Price , SBarCode,(select FullName from ChineseSpellInfo where PTypeID = productinfo.PTypeID) as ChineseSpells,UnitGroupID";
                }
                else if (SortID.ToString().Trim().Equals("PatternNumber")) {
                    strSortID = ",(select Attribute from PropertyTypeInfo where PTypeID= ProductInfo.PTypeID and PropertyName='PatternNumber') as PatternNumber";
                }
            }

            // Fills PNum, BNum, KNum, ANum, SNum and ENum by reference, and this must run before
            // the PNum and KNum tests below read them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // The literal text "undefined" is the only value that skips the PTypeID filter; any
            // other value, including an empty string, restricts the outer query.
            if (PTypeID_ != "undefined") {
                strPUserDate = " and PTypeID='" + EscapeSql(PTypeID_) + "'";
            }

            // A UserId of "-1" bypasses the permission flags entirely.
            if (UserId == "-1") {
                strpower = "InterID > 0";
                strCondition = "InterID > 0 ";
            }
            else {
                if (PNum == "true") {
                    strpower = "InterID > 0";
                }
                else {
                    // Without the PNum permission, stock numbers are limited to PTypeIDs that
                    // PropertyTypeInfo links to this user.
                    strpower = "InterID >0 And PTypeID IN (select PTypeID FROM PropertyTypeInfo WHERE (1=1) and UserId='" + EscapeSql(UserId) + "')";
                }
                // The flags are compared with the string "true". KNum opens all rows, PNum limits
                // ETypeID to the user's own entries, and otherwise entries the user created also
                // qualify.
                if (KNum == "true") {
                    strCondition = "InterID > 0 ";
                }
                else if (PNum == "true") {
                    strCondition = " InterID > 0 AND ETypeID IN(Select ETypeID From PropertyTypeInfo where UserId='" + EscapeSql(UserId) + "') ";
                }
                else {
                    strCondition = " InterID > 0 AND ETypeID IN(Select ETypeID From PropertyTypeInfo where UserId='" + EscapeSql(UserId) + "' or Creator='" + EscapeSql(UserId) + "') ";
                }
            }

            strSql.Append(" Select ProductInfo.*, 0type0td,SerialNumber0,BarCode_PTypeID '0BarCode_PTypeID ',PTypeID '0PTypeID', EditionName0 productEditionName,  Delete0center");
            strSql.Append(" 0ID, Print_1 EN0 , Area_Entity, PType_3    , PType_4    , PType_5    , PType_6    , PType_7    , PType_8    , PType_9    , PType_10    , PType_11    , PType_12    , PType_13    , PType_14    , PType_15    ");
            strSql.Append(" , 0number0, 0Number0 ,0number0, 0RetailPrice0, 0PurchasePrice0, 0MemberPrice0, 0LowPrice0, 0BarCode0, 0ProdTypeID0, 0BrandID0, 0AreaPS0, 0QualityDate0, 0FactoryCode0,");
            strSql.Append("0MinQuantity0, 0MaxQuantity0, 0TypeBarCode0, 0DistributionPrice0, 0ConsumptionPrice0, 1UnitGroupID1, 1Price1, 0CutName0, 1CutName1 ");
            // strpower filters only this stock subquery for the Number column, while strCondition
            // filters the inner product rows.
            strSql.Append(" ,(Select Number From ProductStock where PTypeID = ProductInfo.PTypeID and " + strpower + ") as Number ");
            strSql.Append(" ,(select Max(BarCodeNumber) from ProductCameo where PTypeID=ProductInfo.PTypeID and UnitGroupID=ProductInfo.UnitGroupID) as BarCodeNumber ");
            // The inner derived table joins products to their unit groups and is aliased
            // ProductInfo, so the outer column names and correlated subqueries resolve against it.
            strSql.Append(" from (Select 1,ProductInfo.*, 0.0 Number, unitgroupinfo.unitamount,unitgroupinfo.unitgroupname, productunitinfo.Contents ");
            strSql.Append(" FROM ProductInfo,UnitGroupInfo,productunitinfo ");
            strSql.Append(" WHERE " + strCondition + " AND ProductInfo.pTypeId = productunitinfo.pTypeId ");
            strSql.Append(" AND ProductInfo.unitgroupid = productunitinfo.unitgroupid AND ProductInfo.unitgroupid = UnitGroupInfo.unitgroupid ");
            strSql.Append(") ProductInfo where 1=1 " + strPUserDate + " order by PTypeID" + strSortID);

            return Tools_Pub.Return_DataTable(Tools_Pub.Instance.Connect_String(DbName), strSql.ToString(), dt);
        }

        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid) {
            DataTable dt = new DataTable();
            string strCondition = "";
            string wt = "";
            string strWhere = "";
            // When either date is non-blank, both bounds are added, each compared against
            // EntryDate.
            if (bdate.Trim() != "" || edate.Trim() != "") {
                strWhere = " and P.EntryDate >='" + EscapeSql(bdate) + "'  and  P.EntryDate <='" + EscapeSql(edate) + "' ";
            }
            if (btypeid.Trim() != "") {
                strWhere = strWhere + " And   P.ffullname  like '%" + EscapeSql(btypeid) + "%' ";
            }
            if (userid.Trim() != "") {
                strWhere = strWhere + " And   P.creator = '" + EscapeSql(userid) + "' ";
            }
            if (imagetype.Trim() != "") {
                wt = " P.imageurl like '%" + EscapeSql(imagetype) + "%'  ";
            }
            // wt follows "where" directly, and each strWhere fragment begins with "and". filepath
            // takes the last three characters of Path; for a 10-character Path it starts at
            // position 8.
            strCondition = "select P.*,(select SUBSTRING(Path,LEN(Path)-2,3)  from BasicDataUrl) as filepath from JyProImagesSyn P  where " + wt + strWhere + "";
            return Tools_Pub.Return_DataTable(Tools_Pub.Instance.Connect_String(DbName), strCondition, dt);
        }

        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType) {
            string strTag = "";
            // "siHandSign" gives "imagetype in ('H')", and an empty SignType gives the set of
            // three codes.
            if (SignType == "siHandSign") {
                strTag = " in ('H')";
            }
            else if (SignType == "") {
                strTag = " in ('H','E','Y')";
            }
            StringBuilder strSql = new StringBuilder();
            // Header rows from imagetype carry the text 'NULL' in the image columns and is_single
            // = 1, so "order by is_single desc" places them before image rows, which have 0.
            strSql.Append("select * from (select top 5 'NULL' imagetype,'NULL' InterID,'NULL' PTypeID,'NULL' fullname,'NULL' insterid,'NULL' isrefresh,'NULL' sfilename,'NULL' creator,'NULL' vchcode,'NULL' imageurl, 1 is_single, name as combofield, name as placeholder, name as emptytext,name as fieldLabel,1200 as width,0 as height,0 as pagenumber from imagetype union ");
            strSql.Append("select top 5 imagetype,InterID,PTypeID,fullname,insterid,isrefresh,sfilename,creator,vchcode,imageurl, 0 is_single, fullname as combofield, vchcode as placeholder, sfilename as emptytext,imageurl as fieldLabel,1200 as width,0 as height,0 as pagenumber from jyproimagesyn where 1=1");
            strSql.Append(" and imagetype" + strTag);
            // strWhere is appended as given, so the caller supplies a complete SQL predicate
            // without a leading "and".
            if (strWhere.Trim() != "") {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" ) t");
            strSql.Append(" order by is_single desc");

            return Tools_Pub.Return_DataSet(Tools_Pub.Instance.Connect_String(DbName), strSql.ToString());
        }
    }
}
