/*
 * Copies base and price data from the SQL Server database named by DbName to the phone side,
 * handing one SQL select at a time to helpers of this partial class and of belratorphoneinterface.
 * The steps run in a fixed order: brands, categories, styles and colours, then a map lookup, then,
 * only for the price-type case, a chain of price tables. The first step that reports false ends
 * the run. The column aliases in each select are the column names the receiving side gets. Every
 * return gives true, so the result never shows where the chain stopped.
 */
using System;
using System.Data.SQLite;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    partial class DefaultPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// DbName picks the source for every query and helper. connectstr and EditionName reach
        /// only the _Update_v2 and _PriceType_BasicInfoData helpers. typeid only decides whether
        /// the price block runs.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
             bool ret=true;

            // 品牌
            StringBuilder SqlSelect = new StringBuilder();
            // One builder is reused for the four base queries, and each section clears it first so
            // two query texts never run together.
            SqlSelect.Clear();
            SqlSelect.Append("Select 品牌序号 as '品牌序号',品牌全称 as '品牌全称',品牌简称 as '品牌简称',品牌编码 as '品牌编码',是否折扣 as '是否折扣',折扣计算方法 as '折扣计算方法',品牌说明 as '品牌说明',辅助类别 as '辅助类别',来源 as '来源'");
            SqlSelect.Append(" From Base_BrandSpell Order by 品牌简称 ");
            // The brand select runs here only to count rows, and the same text is executed again
            // by the helper below. An empty Base_BrandSpell ends the method before anything is
            // copied, including every price table.
            if (SqlServerDB.ExecuteDataTable(DbName,SqlSelect.ToString()).Rows.Count < 1) return ret;

            // Only the brand and category steps have this separate row-count check before the
            // helper call.
            if (! belratorphoneinterface.Belrator_DataSqliteExists(DbName,SqlSelect.ToString()))  return ret;

            // 类别
            SqlSelect.Clear();
            SqlSelect.Append(" Select 类别编号 as '类别编号',类别名称 as '类别名称',简称 as '简称',辅助类别 as '辅助类别',来源 as '来源'"); 
            SqlSelect.Append(" From Base_Category Order by 类别编号 ");
            // An empty Base_Category stops the chain in the same way, after the brand data has
            // already gone through its helper.
            if (SqlServerDB.ExecuteDataTable(DbName,SqlSelect.ToString()).Rows.Count < 1) return ret;
            if (! belratorphoneinterface.Belrator_DataSqliteExists(DbName,SqlSelect.ToString()))  return ret;

            // 款号
            SqlSelect.Clear();
            SqlSelect.Append("Select A.商品序号 as '商品序号', A.款号 as '款号', A.品牌序号 as '品牌序号', A.类别编号 as '类别编号',A.商品名称 as '商品名称',A.条码 as '条码',A.图片 as '图片',A.页码 as '页码',A.暂停 as '暂停',A.早单 as '早单',A.货号 as '货号',A.老款号 as '老款号',A.尺码组 as '尺码组',A.紧俏标识 as '紧俏标识',A.书签 as '书签',A.折扣系数 as '折扣系数', A.备注 as '备注',A.颜色可选 as '颜色可选',A.进价 as '进价',A.上次零价 as '上次零价',A.上次批价 as '上次批价',A.其他售价2 as '其他售价2',A.品名拼音 as '品名拼音',A.材料 as '材料',A.执行标准 as '执行标准',A.吊牌价 as '吊牌价',A.是否组合 as '是否组合',A.厂家款号 as '厂家款号',A.箱内数 as '箱内数',A.上次进价 as '上次进价', A.上次其他售价1 as '上次其他售价1',A.上次其他售价2 as '上次其他售价2',A.上次其他售价3 as '上次其他售价3',A.配件类型 as '配件类型'"); 
            SqlSelect.Append(",A.厂家编号 as '厂家编号',A.供应商 as '供应商',A.存放地 as '存放地',A.级别 as '级别',A.上次调拨价 as '上次调拨价',A.销售属性 as '销售属性',A.折扣属性 as '折扣属性',A.SS属性 as 'SS属性',A.手工补码 as '手工补码',A.新增日期 as '新增日期',A.序时 as '序时',A.早单折扣 as '早单折扣',A.量贩价 as '量贩价',A.VIP价 as '会员价',A.促销价 as '促销价',A.批价 as '批价',A.会员折扣 as '会员折扣',A.季节 as '季节',A.包装方式 as '包装方式',A.上次VIP价 as '上次会员价',A.上次量贩价 as '上次量贩价',A.厚度标识 as '厚度标识',A.商品类型 as '商品类型',A.单位 as '单位',A.套装米数 as '套装米数',A.生产日期 as '生产日期',A.交货日期 as '交货日期',A.强制折扣 as '强制折扣',Other_AndroidProductRecommend.page as '页面' from");
            // Because these are left joins, products with no recommendation, brand or category row
            // are still kept, with 页面 NULL. A product with several Other_AndroidProductRecommend
            // rows appears once per row.
            SqlSelect.Append("((Base_ProductInfo A left join Other_AndroidProductRecommend on A.商品序号 =Other_AndroidProductRecommend.productid )");
            SqlSelect.Append("left join Base_BrandSpell B on A.品牌序号=B.品牌序号) left join Base_Category C on A.类别编号=C.类别编号");

            // The style query has no row-count check of its own; whether an empty result stops the
            // chain depends on the return value of Belrator_DataSqliteExists_Json.
            if (!belratorphoneinterface.Belrator_DataSqliteExists_Json(DbName, SqlSelect.ToString())) return ret;
            

            // 颜色
            SqlSelect.Clear();
            // FOR XML PATH('') concatenates each product's colour ids, each followed by a comma.
            // For example, ids 01 and 02 give "01,02,". ISNULL turns a product with no colour rows
            // into an empty string instead of NULL.
            SqlSelect.Append("Select isnull((select 颜色序号 +',' from Base_ProductColor where 商品序号=A.商品序号 for xml path('')),'') as '颜色串',款号, A.商品序号  INTO #TempColor from Base_ProductInfo A");
            SqlSelect.Append(" Select  款号 AS 款号, max(颜色串) as 颜色串 into #TempColor1 from #TempColor GROUP BY 款号 ");

            SqlSelect.Append(" Select 商品编号 as '款号', A.商品序号 as '商品序号',颜色序号 as '颜色序号',颜色名称 as '颜色名称',颜色拼音 as '颜色拼音',B.页码 as '页码',是否主图 as '是否主图',图片 as '图片',A.备注 as '备注',A.标识 as '标识',颜色分类 as '颜色分类',颜色分类名称 as '颜色分类名称',简称 as '简称' from ");
            SqlSelect.Append(" (Base_Color A left join Base_ProductColor B ON A.商品序号=B.商品序号 ");
            SqlSelect.Append(" left join Base_ColorType C on A.颜色分类=C.颜色分类序号) left join Base_ProductInfo D ON A.商品序号=D.商品序号 ");
            // E rebuilds the per-style colour string from #TempColor and numbers the styles by
            // that string in descending order, which gives 标识. ROW_NUMBER gives each style its own
            // number, even when two styles have the same colour string.
            SqlSelect.Append(" Left join (select 款号 as 款号,颜色串 as 颜色串,ROW_NUMBER() over(order by 颜色串 desc) as 标识 from (SELECT  款号 AS 款号, max(颜色串) as 颜色串 from #TempColor GROUP BY 款号 ) T ) E on E.款号=D.款号 ");
            // F numbers each distinct colour id used by any product, in ascending order, as 颜色编号.
            // The left join can add a NULL id, which also gets a number but never matches A.颜色序号.
            SqlSelect.Append(" Left join (select 颜色序号 as 颜色序号,ROW_NUMBER() OVER(ORDER BY 颜色序号) as '颜色编号' FROM (select DISTINCT B.颜色序号 AS 颜色序号 from Base_ProductInfo A LEFT JOIN Base_ProductColor B ON A.商品序号 =B.商品序号");
            SqlSelect.Append(" ) T ) F on F.颜色序号=A.颜色序号");
            // Rows are grouped by colour rank, then by style rank. Within that, main pictures
            // (是否主图 descending) come before the others, followed by picture order.
            SqlSelect.Append(" Order by F.颜色编号,标识,是否主图 desc,图片顺序");

            if (!belratorphoneinterface.Belrator_DataSqliteExists_Json(DbName, SqlSelect.ToString())) return ret;


            Dictionary<string, object> P = new Dictionary<string, object>();
            // The map lookup comes after all four base steps, so a false here skips the price
            // block but does not undo the base data already handled.
            if ( !M_Base_WlhSqlMap.Belrator_GetWlhSqlMap(DbName, "DataBase.Sqlite.BasicInfoData") ) return ret;
            // Any other typeid goes straight to the final true once the base steps and the map
            // lookup have succeeded.
            if ( typeid == "Base_PriceType" ) 
            {
                string SqlText = "";

                // 价格类型
                SqlText = " select a.类别序号 as '类别序号',类别名 as '类别名',extracharge as 'extracharge',是否展示 as '是否展示',isMainType as 'isMainType',连单加价折扣 as '连单加价折扣',排序编号 as '排序编号',matching as 'matching' from Base_PriceType a";
                // From here on, ret holds each step's result. A false returns true at once, and
                // every later price table is skipped.
                ret=Belrator_DataSqliteExists_Update_v2(DbName, SqlText, connectstr, EditionName) ;
                 if (!ret) return true;

                 // 商品价格类型折扣表
                SqlText = "select 编号,商品序号,款号,逗集决 as '逗集决',ISNULL(零售折扣,0) as '零售折扣',ISNULL(vip折扣,0) as 'vip折扣',ISNULL(量贩折扣,0) as '量贩折扣',ISNULL(吊牌折扣,0) as '吊牌折扣',ISNULL(促销折扣,0) as '促销折扣',ISNULL(批发折扣,0) as '批发折扣',ISNULL(特价折扣,0) as '特价折扣',ISNULL(外贸价折扣,0) as '外贸价折扣',ISNULL(内贸价折扣,0) as '内贸价折扣',ISNULL(其它价1折扣,0) as '其它价1折扣',ISNULL(其它价2折扣,0) as '其它价2折扣',ISNULL(其它价3折扣,0) as '其它价3折扣',ISNULL(其它价4折扣,0) as '其它价4折扣',ISNULL(其它价5折扣,0) as '其它价5折扣',ISNULL(其它价6折扣,0) as '其它价6折扣',ISNULL(其它价7折扣,0) as '其它价7折扣',ISNULL(其它价8折扣,0) as '其它价8折扣',ISNULL(其它价9折扣,0) as '其它价9折扣' ,ISNULL(其它价10折扣,0) as '其它价10折扣'  from Base_ProductPriceDiscount";
                
                // ISNULL maps missing discounts to 0, so each discount column reaches the receiver
                // as a number even when the source cell is NULL. The sale price select below does
                // the same for prices.
                ret=Belrator_DataSqliteExists_Update_v2(DbName, SqlText, connectstr, EditionName);
                if (!ret) return true;
              
                 // 商品销售价格表
                SqlText = "select 编号,商品序号,款号,逗集决 as '逗集决',ISNULL(零售价,0) as '零售价',ISNULL(vip价,0) as 'vip价',ISNULL(量贩价,0) as '量贩价',ISNULL(吊牌价,0) as '吊牌价',ISNULL(促销价,0) as '促销价',ISNULL(批发价,0) as '批发价',ISNULL(特价,0) as '特价',ISNULL(外贸价,0) as '外贸价',ISNULL(内贸价,0) as '内贸价',ISNULL(其它价1,0) as '其它价1',ISNULL(其它价2,0) as '其它价2',ISNULL(其它价3,0) as '其它价3',ISNULL(其它价4,0) as '其它价4',ISNULL(其它价5,0) as '其它价5',ISNULL(其它价6,0) as '其它价6',ISNULL(其它价7,0) as '其它价7',ISNULL(其它价8,0) as '其它价8',ISNULL(其它价9,0) as '其它价9' ,ISNULL(其它价10,0) as '其它价10' from Base_SaleType";
                ret=Belrator_DataSqliteExists_Update_v2(DbName, SqlText, connectstr, EditionName);
                if (!ret) return true;
                
                // 价格类型商品关联表
                SqlText = "select 编号,商品序号,款号,价格类型序号 ,ISNULL(零售折扣,0) as 零售折扣,ISNULL(vip折扣,0) as vip折扣,ISNULL(量贩折扣,0) as 量贩折扣,ISNULL(吊牌折扣,0) as 吊牌折扣,ISNULL(促销折扣,0) as 促销折扣,ISNULL(批发折扣,0) as 批发折扣,ISNULL(特价折扣,0) as 特价折扣,ISNULL(外贸价折扣,0) as 外贸价折扣,ISNULL(内贸价折扣,0) as 内贸价折扣,ISNULL(其它价1折扣,0) as 其它价1折扣,ISNULL(其它价2折扣,0) as 其它价2折扣,ISNULL(其它价3折扣,0) as 其它价3折扣,ISNULL(其它价4折扣,0) as 其它价4折扣,ISNULL(其它价5折扣,0) as 其它价5折扣,ISNULL(其它价6折扣,0) as 其它价6折扣,ISNULL(其它价7折扣,0) as 其它价7折扣,ISNULL(其它价8折扣,0) as 其它价8折扣,ISNULL(其它价9折扣,0) as 其它价9折扣,ISNULL(其它价10折扣,0) as 其它价10折扣 from Base_ProductPriceDiscount_PriceTypeRel";
                // This table goes through the JSON path, unlike the discount and sale price
                // tables, which go through Belrator_DataSqliteExists_Update_v2.
                if (!belratorphoneinterface.Belrator_DataSqliteExists_Json(DbName, SqlText)) return true;

                 // 价格方案
                SqlText = " select 方案编号 as '方案编号',类别序号 as '类别序号',代码 as '代码',值 as '值',方案名称 as '方案名称',是否启用 as '是否启用',最低折扣 as '最低折扣',最低售价 as '最低售价',允许改价 as '允许改价'";
                // Only the scheme with the lowest 方案编号 among rows whose 类别序号 contains a comma is
                // sent, and all of its rows go. Example: schemes 1 ('7'), 3 ('1,2') and 5 ('4,6')
                // give MIN = 3. If no row has a comma, MIN is NULL, IN matches nothing and the
                // result is empty.
                SqlText = SqlText + ",改价比例 as '改价比例',当销售价大于进价不允许改价 as '当销售价大于进价不允许改价',来源 as '来源',在推荐配码显示 as '在推荐配码显示',连单加价比例 as '连单加价比例',允许积分 as '允许积分',允许择机 as '允许择机',默认模式 as '默认模式' from Base_SchemeParameter where 方案编号 in (select MIN(方案编号) from Base_SchemeParameter where 类别序号 like '%,%') ";
                ret=Belrator_DataSqliteExists_Update_v2(DbName, SqlText, connectstr, EditionName) ;
                if (!ret) return true;



                // VIP价 is exported under the name 会员价, as in the style query, so the receiver
                // never sees a VIP价 column.
                SqlText = @"select 商品序号 as '商品序号',价格类型序号 as '价格类型序号',零售价 as '零售价',VIP价 as '会员价',量贩价 as '量贩价',外贸价 as '外贸价',内贸价 as '内贸价', 生产日期 as '生产日期',批发价 as '批发价',特价 as '特价',吊牌价 as '吊牌价',成本价 as '成本价',最低折扣 as '最低折扣',最低售价 as '最低售价',允许改价 as '允许改价',改价比例 as '改价比例',当销售价大于进价不允许改价 as '当销售价大于进价不允许改价',生产单明细序号 as '生产单明细序号',成本核算方案 as '成本核算方案',可用积分 as '可用积分',积分可抵扣金额 as '积分可抵扣金额' from Base_ProductInfo_SalePrice";

                // Only this table uses Belrator_DataSqliteExists_PriceType_BasicInfoData, which
                // also takes connectstr and EditionName.
                ret = Belrator_DataSqliteExists_PriceType_BasicInfoData(DbName, SqlText, connectstr, EditionName);
                if (!ret) return true;
                
                string sqlText_PriceFlowUnitPrice = @"select 价格套逗逐集 as '价格套逗逐集', 价格套序号 as '价格套序号', 款号 as '款号', 商品序号 as '商品序号', 零售价 as '零售价', 会员价 as '会员价', 量贩价 as '量贩价',
                                                        批发价 as '批发价', 特价 as '特价', 吊牌价 as '吊牌价', 外贸价 as '外贸价', 内贸价 as '内贸价'
                                                        ,其它价1 as '其它价1', 其它价2 as '其它价2', 其它价3 as '其它价3', 其它价4 as '其它价4', 其它价5 as '其它价5',其它价6 as '其它价6',其它价7 as '其它价7',其它价8 as '其它价8',其它价9 as '其它价9',其它价10 as '其它价10'
                                                        from Base_PriceFlowUnitPrice";
                
                // The price-set unit prices go through the JSON helper. A false skips the scheme
                // and price-set relation tables that follow.
                if (!belratorphoneinterface.Belrator_DataSqliteExists_Json(DbName, sqlText_PriceFlowUnitPrice)) return true;
                
                // The -- lines drop those columns only because the verbatim string keeps its line
                // breaks. Joined into one line, everything after the first -- would become a
                // comment. Unlike the filtered scheme select above, this one has no WHERE and
                // sends every scheme row.
                string sqlText_SchemeParameter = @"select [方案编号] as '方案编号'
                                            ,[类别序号] as '类别序号'
                                            ,[代码] as '代码'
                                            ,[值] as '值'
                                            --,[方案名称] as '方案名称'
                                            --,[是否启用] as '是否启用'
                                            ,[最低折扣] as '最低折扣'
                                            ,[最低售价] as '最低售价'
                                            ,[允许改价] as '允许改价'
                                            ,[改价比例] as '改价比例'
                                            ,[当销售价大于进价不允许改价] as '当销售价大于进价不允许改价'
                                            ,[来源] as '来源'
                                            --,[备注] as '备注'
                                            --,[前台允许微调以下价格] as '前台允许微调以下价格'
                                            --,[允许老板电议] as '允许老板电议'
                                            --,[临保期6个月内7折] as '临保期6个月内7折'
                                            --,[超过临保期1年或1年以上六折] as '超过临保期1年或1年以上六折'
                                            ,[在推荐配码显示] as '在推荐配码显示'
                                            ,[连单加价比例] as '连单加价比例'
                                            ,[允许积分] as '允许积分'
                                            ,[允许择机] as '允许择机'
                                            ,[默认模式] as '默认模式'
                                            ,[不允许改价] as '不允许改价'
                                            ,[单折大于] as '单折大于'
                                        from Base_SchemeParameter";

                if (!belratorphoneinterface.Belrator_DataSqliteExists_Json(DbName, sqlText_SchemeParameter)) return true;

                string sqlText_fzbanv3PriceSchemePriceRel = @"select id as 'id'
                                                             ,价格类型编号 as '价格类型编号'
                                                             ,价格套序号 as '价格套序号'
                                                             ,商品序号 as '商品序号'
                                                          from FZBANV30_PriceSchemePriceRel";

                // This is the last price step. Whatever the JSON helper returns, the method's
                // result is still true.
                if (!belratorphoneinterface.Belrator_DataSqliteExists_Json(DbName, sqlText_fzbanv3PriceSchemePriceRel)) return true;
                
            }
            
            // Reached when typeid is not Base_PriceType or when every price step succeeded. Both
            // cases return true, the same as the early exits.
            return true;
        }
    }
}
