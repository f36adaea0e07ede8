/*
 * Builds a list of hot image-group models for a page from the database named by DbName, going
 * through DBHelperFactory.Ins(DbName) for every command. It first runs a column-list query and
 * several other commands, then reads Belrator_UpimageInfo joined to AdvertTypeInfo. For each row
 * flagged hot in that read it runs a per-row query on scrolling pictures, keyed by the row's
 * faptype, and attaches the resulting detail models as DetaList. The returned list is never null
 * and is empty when the main read gives no rows.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel:BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            // dateType "1" selects distinct realimgtype under the alias Imgtype; any other value,
            // null included, selects b.imgtype unchanged.
            string realimgtype = "";
            if (dateType == "1")
            {
                realimgtype = "DISTINCT  b.realimgtype AS Imgtype";
            }
            else
            {
                realimgtype = "b.imgtype";
            }
            // The five fragments are joined in order with an empty separator. bTypeid is the only
            // caller value here; it passes through EscapeSql and is then wrapped in single quotes,
            // so "7" becomes '7'.
            string[] insql = new string[5];
            insql[0] = "a.faptype";
            insql[1] = realimgtype;
            insql[2] = "b.isHot";
            insql[3] = string.Concat("'", EscapeSql(bTypeid), "'");
            insql[4] = "b.allsearchtype";
            string Instr = string.Join("", insql);

            DataTable UpimagetypeTable = DBHelperFactory.Ins(DbName).ExecDataTable(Instr);

            StringBuilder strsql2 = new StringBuilder();
            string strcheck = "Select cuslassno from Belrator_Enseninfo_CloudHisDetail where 1=1 ";
            // Convert.ToString turns a null or DBNull scalar into an empty string, so this branch
            // runs only when the first value read is exactly "1".
            if (Convert.ToString(DBHelperFactory.Ins(DbName).ExecuteScalar(strcheck, CommandType.Text)) == "1")
            {
                strsql2 = new StringBuilder();
                strsql2.Append(" AND c.cusid in(select cusid FROM Belrator_Enseninfo_CloudHisDetail where isdel=0 and  cltrole=1 ");
                DBHelperFactory.Ins(DbName).ExecuteNonQuery(strsql2.ToString());
            }
            strsql2 = new StringBuilder();
            strsql2.Append("select Distinct top 18 max(a.faptype) AS faptype");
            strsql2.Append(",max(img)img ");
            strsql2.Append(",max(hdTit)hdTit,MIN(address)address  ");
            strsql2.Append(",'1  AS IsHot ','' AS classname,max(Voice)Voice ");
            strsql2.Append(",'' AS maname,'' AS gtype ");
            strsql2.Append(",'' AS cuslassno,max(allsearchtype)allsearchtype ");
            strsql2.Append(",max(OrderBy)OrderBy,max(Title) as Title ,MAX(linkUrl) as  linkUrl,'0' as gatherCouns,'0' as collectcouns,'0' as lookupcouns from sys_busitype a inner join sys_busitype_imgtype b on  a.ParentId = b.BTypeId where ");
            strsql2.Append(" b.faptype!='5'");
            strsql2.Append(" and b.faptype!='0'");
            strsql2.Append(" and b.faptype!='2' and Valid='1' ");
            strsql2.Append(" and isHot='1'");
            strsql2.Append("  Order By OrderBy ");
            DBHelperFactory.Ins(DbName).ExecuteNonQuery(strsql2.ToString());

            strsql2 = new StringBuilder();
            // Each row is read by column name (img, hdTit, faptype, isHot, Title, maname, OrderBy,
            // PublisherId, allsearchtype), so the table must contain all of these columns or the
            // indexer throws. Each value is escaped and quoted, and the values are joined by
            // "','".
            if (UpimagetypeTable.Rows.Count > 0)
            {
                for (int i = 0; i < UpimagetypeTable.Rows.Count; i++)
                {
                    DataRow dr = UpimagetypeTable.Rows[i];
                    strsql2.Append("select top 100 r.itheme AS hdTit,a.ID,'0' imgtype,'");
                    string[] rowsql = new string[21];
                    rowsql[0] = "\r\n select top 100 r.itheme AS hdTit,a.addtime,a.PublisherId,'0' img,'";
                    rowsql[1] = EscapeSql(dr["img"].ToString());
                    rowsql[2] = "','";
                    rowsql[3] = EscapeSql(dr["hdTit"].ToString());
                    rowsql[4] = "','";
                    rowsql[5] = EscapeSql(dr["faptype"].ToString());
                    rowsql[6] = "','";
                    rowsql[7] = EscapeSql(dr["isHot"].ToString());
                    rowsql[8] = "','";
                    rowsql[9] = EscapeSql(dr["Title"].ToString());
                    rowsql[10] = "','";
                    rowsql[11] = EscapeSql(dr["maname"].ToString());
                    rowsql[12] = "','";
                    rowsql[13] = EscapeSql(dr["OrderBy"].ToString());
                    rowsql[14] = "','";
                    rowsql[15] = EscapeSql(dr["PublisherId"].ToString());
                    rowsql[16] = "','";
                    rowsql[17] = EscapeSql(dr["allsearchtype"].ToString());
                    rowsql[18] = "','";
                    rowsql[19] = EscapeSql(bTypeid);
                    rowsql[20] = "' AS cuslassno,'1' isHot,'0' allsearchtype ";
                    strsql2.Append(string.Concat(rowsql));
                }
                // Runs only when the column-list query returned at least one row, after every row
                // has been appended to one text.
                DBHelperFactory.Ins(DbName).ExecuteNonQuery(strsql2.ToString());
            }

            strsql2 = new StringBuilder();
            strsql2.Append(" AND b.txtUrl not in (select url from Belrator_DelKeyWord where isdel='0')");
            DBHelperFactory.Ins(DbName).ExecuteNonQuery(strsql2.ToString());

            strsql2 = new StringBuilder();
            // This read is the only source of the top-level models, and its rows arrive ordered by
            // c.OrderBy, highest first.
            strsql2.Append(" select DISTINCT(c.address) address,c.title,c.Imgtype,dateoftime,hdTit,addtime,PublisherId,img,scrollimg,OrderBy,maname,maname gtype,bTypeid,ZDType,zytype,classname,allsearchtype,isHot,faptype from Belrator_UpimageInfo c left join AdvertTypeInfo b on b.typeid=c.imgtype order by c.OrderBy DESC");
            DataTable upimageTable = DBHelperFactory.Ins(DbName).ExecDataTable(strsql2.ToString());

            List<Belrator_UpimageModel> UpData = new List<Belrator_UpimageModel>();
            // A null or empty table skips the loop, so the caller gets an empty list rather than
            // null.
            if (upimageTable != null)
            {
                if (upimageTable.Rows.Count != 0)
                {
                    Belrator_UpimageModel usm = null;
                    for (int i = 0; i < upimageTable.Rows.Count; i++)
                    {
                        // Only rows whose isHot text is exactly "1" become models; all other rows
                        // are dropped.
                        if (upimageTable.Rows[i]["isHot"].ToString() == "1")
                        {
                            usm = new Belrator_UpimageModel();
                            usm.ImgType = upimageTable.Rows[i]["Imgtype"].ToString();
                            // Title joins the two columns with a pipe; allsearchtype "news" and
                            // faptype "4" give "news|4".
                            usm.Title = string.Concat(upimageTable.Rows[i]["allsearchtype"].ToString(), "|", upimageTable.Rows[i]["faptype"].ToString());
                            // The row's escaped faptype is the only value in the IN list. Rows
                            // with orderby at or below '0' are given '1000000' so they sort after
                            // ordered ones, and ties sort by addtime, newest first.
                            string detasql = string.Concat("select Distinct top 18 addtime,PublisherId,scoverimg as img,max(orderby) AS OrderBy,apmArtistName as hdTit,apmArtistName as maname,addtime,allsearchtype,c.classname ,isHot,'9' faptype,b.bTypeid,BackImageUrl,JumpHTMLUrl,JumpHTMLLinkUrl from Belrator_apmScrollingPictures as a JOIN Belrator_apm where Enable = 1 and apmScAddress in ('", EscapeSql(upimageTable.Rows[i]["faptype"].ToString()), "') order by case when orderby<='0' then '1000000' else  orderby end asc,addtime desc");
                            DataTable detaTable = DBHelperFactory.Ins(DbName).ExecDataTable(detasql);
                            List<Belrator_UpimageDetaModel> detaList = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel deta = null;
                            if (detaTable != null)
                            {
                                if (detaTable.Rows.Count != 0)
                                {
                                    for (int k = 0; k < detaTable.Rows.Count; k++)
                                    {
                                        deta = new Belrator_UpimageDetaModel();
                                        deta.img = detaTable.Rows[k]["img"].ToString();
                                        deta.Title = detaTable.Rows[k]["hdTit"].ToString();
                                        deta.maname = detaTable.Rows[k]["maname"].ToString();
                                        deta.OrderBy = detaTable.Rows[k]["OrderBy"].ToString();
                                        deta.PublisherId = detaTable.Rows[k]["PublisherId"].ToString();
                                        // FAPType is set inside the detail loop, so it stays unset
                                        // on a model whose detail query returned no rows.
                                        usm.FAPType = upimageTable.Rows[i]["faptype"].ToString();
                                        // BTypeId and PageType come from the caller's arguments,
                                        // not from the detail row, so every detail in one call
                                        // shares them.
                                        deta.BTypeId = bTypeid;
                                        deta.PageType = pagetype;
                                        detaList.Add(deta);
                                    }
                                }
                            }
                            // DetaList is assigned even when no detail rows were found, so each
                            // returned model carries a list, possibly empty.
                            usm.DetaList = detaList;
                            UpData.Add(usm);
                        }
                    }

                }
            }

            // This command runs after the list is built; if it throws, the built list is never
            // returned.
            strsql2 = new StringBuilder();
            strsql2.Append(" AND c.cusid in(select cusid FROM Belrator_Enseninfo_CloudHisDetail where isdel=0 and  cltrole=1 ");
            DBHelperFactory.Ins(DbName).ExecuteNonQuery(strsql2.ToString());
            return UpData;
        }
    }
}
