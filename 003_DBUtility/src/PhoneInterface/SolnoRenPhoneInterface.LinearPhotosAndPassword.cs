/*
 * Builds and runs SQL queries that return list data as DataTables, and shifts password strings
 * into and out of a wrapped text form. GetLinearList and GetPhotoList each put together a SQL
 * string from filter arguments, pass each text value through SqlQuote before placing it inside a
 * quoted literal, and run the result against the database named by DbName through
 * SqlHelper.ExecuteDataTable. SysPassWord stands apart from the queries: it adds or subtracts a
 * key character from each input character, modulo 256, and marks encoded output with a KJ- prefix
 * and suffix that decoding strips.
 */
using System;
using System.Data;
using DBUtility.PhoneInterface;
using System.Text;
namespace DBUtility.PhoneInterface
{
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns one row per X/A pair for document type KTypeID_, filtered by DJStatus patterns,
        /// the calling user, DJMethod and optionally nonzero A.XNSY; the filter pieces are built as
        /// strings first and spliced into fixed SQL text in a set order.
        /// </summary>
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int direct, string UserId, string DbName, int NotZreo)
        {
            DataTable myDT = new DataTable();
            StringBuilder pSTRINGPLUS = new StringBuilder();
            // sort is placed in front of the where conditions and ends with "and" so X.DJTypeID
            // can follow it, tmpwhere is added to the Y join condition, and sortwhere is the last
            // where condition.
            string sort = "";
            string tmpwhere = "";
            string sortwhere = "";
            string notZeroWhere;
            // A blank STypeID_ gets the same single LIKE pattern as a one-part value, built from
            // the untrimmed string.
            if (STypeID_.Trim() == "")
            {
                sortwhere = string.Format("{0} like '%-{1}-%'", "X.DJStatus", SqlQuote(STypeID_));
            }
            else
            {
                // Each part split on '-' must appear in DJStatus wrapped in dashes, so '%-3-%'
                // matches "-3-" but not "-13-".
                string[] split = STypeID_.Split(new char[] { '-' });
                if (split.Length == 1)
                {
                    sortwhere = string.Format("{0} like '%-{1}-%'", "X.DJStatus", SqlQuote(STypeID_));
                }
                else
                {
                    // For "3-7-9" the loop builds "(X.DJStatus like '%-3-%' and X.DJStatus like
                    // '%-7-%' and X.DJStatus like '%-9-%')"; the parentheses open on the first
                    // part and close on the last, keeping the group together when it is joined to
                    // the rest of the where clause.
                    for (int i = 0; i < split.Length; i++)
                    {
                        if (i == 0)
                        {
                            sortwhere += string.Format("({0} like '%-{1}-%'", "X.DJStatus", SqlQuote(split[i]));
                        }
                        else if (i == split.Length - 1)
                        {
                            sortwhere += string.Format(" and {0} like '%-{1}-%')", "X.DJStatus", SqlQuote(split[i]));
                        }
                        else
                        {
                            sortwhere += string.Format(" and {0} like '%-{1}-%'", "X.DJStatus", SqlQuote(split[i]));
                        }
                    }
                }
            }
            // UserId "-1" turns off both user filters, so neither the Y join nor the where clause
            // depends on the user.
            if (UserId == "-1")
            {
                tmpwhere = "";
                sort = "";
            }
            else
            {

                // PNum and KNum are read here but set elsewhere; a value of "0" turns off the
                // matching user condition.
                if (PNum == "0")
                {
                    tmpwhere = "";
                }
                else
                {
                    // Since this text goes into the ON clause of a left join, it limits which Y
                    // rows attach to each X row and does not remove X rows from the result.
                    tmpwhere = " and Y.Person_Number='" + SqlQuote(UserId) + "'";
                }

                // With KNum not "0", rows must be entered by the user, or, when PNum is also not
                // "0", either entered by the user or linked to the user's Person_Number through Y.
                if (KNum == "0")
                {
                    sort = "";
                }
                else if (PNum == "0")
                {
                    sort = "(X.DJUserInput = '" + SqlQuote(UserId) + "') and  ";
                }
                else
                {
                    sort = "(X.DJUserInput = '" + SqlQuote(UserId) + "' or Y.Person_Number = '" + SqlQuote(UserId) + "') and  ";
                }
            }

            notZeroWhere = "";
            // Any NotZreo other than 1 leaves A.XNSY unfiltered; the fragment has no leading space
            // because it is appended after text that already ends with one.
            if (NotZreo == 1)
            {
                notZeroWhere = "and A.XNSY!=0 ";
            }

            // Each alias becomes a column name in the returned DataTable, so renaming an alias
            // changes the column that readers of the table see.
            pSTRINGPLUS.Append("select   X.DJStatus,'' 审批结果,'false' AliFlow,case Y.HadRead WHEN '1' THEN '是' else '否' end 已读标识, " + @"Y.HadRead as 已读标识Int,");
            // SQL CASE returns the first matching branch, so the order matters: DJTypeinteger 5
            // with DJUserExamineFlag 3 matches the "<> 0 and >0" branch and gives 已审核 before the
            // type-5 branches are reached, and a row that matches no branch gets NULL.
            pSTRINGPLUS.Append(@"X.DJTypeinteger-2 检验完成状态 ,6 isCheck,
                                  cast(X.DJTypeinteger as nvarchar(50))DJTypeinteger,--单据分类
                                  X.FListFlag 处理状态,
                                  (case when X.DJTypeinteger = 0 and X.DJUserExamineFlag =0 then '未审核' 
                                   when X.DJTypeinteger = 0 and X.DJUserExamineFlag >0 then '已审核' 
                                   when X.DJTypeinteger <> 0 and X.DJUserExamineFlag >0 then '已审核'
                                   when X.DJTypeinteger = 1 then '未确认' 
                                   when X.DJTypeinteger = 2 then '已确认'
                                   when X.DJTypeinteger = 3 then '未审核'
                                   when X.DJTypeinteger = 4 then '已审核'
                                   when X.DJTypeinteger = 5 and X.DJUserExamineFlag = -1 then '未审核' 
                                   when X.DJTypeinteger = 5 and X.DJUserExamineFlag >0 then '已审核' 
                                   when X.DJTypeinteger = 8 then '全部回访'
                                   when X.DJTypeinteger = 7 then '部分回访'
                   end) OperaterType,
                    A.Number 明细编号,
                   A.KSysNumber     KSysNumber, X.Number     编号,X.BillDate     日期,
                   X.DJCode     单据号,X.DJBatch    批次号,X.DJRemark 备注,X.DJDate 录入时间,X.DJShipMethod 配送方式,X.DJUserFlag 用户标识,X.DJExamineDate 审核日期,
                         X.DJExamineFlag 单据状态,
                        ( case when X.DJTypeinteger = 0 and X.DJExamineFlag >0 then '已送货' 
                               when X.DJTypeinteger = 0 and X.DJExamineFlag <=0 then '未送货'
                               when X.DJTypeinteger = 2 and X.DJExamineFlag >0 then  '已确认'             
                               when X.DJTypeinteger = 2 and X.DJExamineFlag <=0 then '未确认'
                               when X.DJTypeinteger = 3 and X.DJExamineFlag >0 then '已确认'        
                               when X.DJTypeinteger = 3 and X.DJExamineFlag <=0 then '未确认'
                               when X.DJTypeinteger = 4 and X.DJExamineFlag >0 then '已出库' 
                               when X.DJTypeinteger = 4 and X.DJExamineFlag <=0 then '未出库'
                               when X.DJTypeinteger = 5 and X.DJExamineFlag >0 then '已出库' 
                               when X.DJTypeinteger = 5 and X.DJExamineFlag <=0 then '未出库'
                               when X.DJTypeinteger = 8 then '已回访'
                               when X.DJTypeinteger = 7 then '未回访'
                         end) OperaterStatus,
                 X.DJUserExamineFlag 审核状态,X.DJCustomer 往来标识,
                 X.deleflag 单据删除,(Case when X.deleflag=1 then '是' else '否' end) 单据删除status,
                 X.DJTypeid 单据类型,X.BelongBigBTypeFlag 隶属客户,
                 X.DJTransflag 上传状态,(case when X.DJTransflag = 1 then '已上传' else '未上传' end) StrDJTransflag,
                 A.tranFlag 下载状态,(case when A.tranFlag = 1 then '已下载' else '未下载' end) StrTransFlag,
                 A.TranTimes 上传下载次数,X.Close 关闭状态,'' 供货人名字,(case when X.Close = '1' then '是' else '否' end) 关闭状态回显,
                 X.ActionUserName 操作人,
                 (Case A.DJTransflag  when 1 then '是' else '否' end) 是否上传,
                 (Case A.tranFlag     when 1 then '是' else '否' end) 是否下载,"
            );
            // Types 0, 2, 3, 4 and 5 get delivery, confirmation or outbound wording; any other
            // type falls through to the inner CASE, where DJExamineFlag above 0 reads 已审核 and 0 or
            // below reads 未审核.
            pSTRINGPLUS.Append(@"     (	case when X.DJTypeinteger = 0 and X.DJExamineFlag <=0 then '未送货'
                             when X.DJTypeinteger = 0 and X.DJExamineFlag >0 then '已送货' 
                             when X.DJTypeinteger = 2 and X.DJExamineFlag <=0 then '未确认' 
                             when X.DJTypeinteger = 2 and X.DJExamineFlag >0 then '已确认'
                             when X.DJTypeinteger = 3 and X.DJExamineFlag <=0 then '未确认' 
                             when X.DJTypeinteger = 3 and X.DJExamineFlag >0 then '已确认' 
                             when X.DJTypeinteger = 4 and X.DJExamineFlag <=0 then '未出库'
                             when X.DJTypeinteger = 4 and X.DJExamineFlag >0 then '已出库' 
                              when X.DJTypeinteger = 5 and X.DJExamineFlag <=0 then '未出库'
                             when X.DJTypeinteger = 5 and X.DJExamineFlag >0 then '已出库' 
                             else
                    (case	when X.DJExamineFlag >0 then '已审核' 
                           when X.DJExamineFlag <=0 then '未审核' 
                          end) 
                    end
                       ) ReviewStatus
                     ,X.DJExamineFlag ReviewStatusInt");
            // In these lookup CASEs a value with no branch yields NULL, for example XSKind 1
            // leaves SatuRules empty.
            pSTRINGPLUS.Append(@" ,X.XSKind 单据种类,
                 (case when X.XSKind =0 then '现销' 
                       when X.XSKind = 2 then '礼品' 
                       when X.XSKind = 3 then '出借'
                 end) SatuRules,
                 X.DJkaohe checkFlag, 'false'IsAssInto,
                 (case when X.DJType = 0 then '草稿' 
                       when X.DJType = 1 then '审核'
                       when X.DJType = 2 then '打印'
                       when X.DJType = 3 then '取消'
                 end) operationType,
                 (Case X.DJZhunFalg when 0 then '未到账'
                       when 2 then '部分到账'
                       when 1 then '到账'
                 end) StrDJZhunFalg,
                 (case X.DJBadflag when 0 then '待处理'
                       when 1 then '周转处理'
                       when 2 then '直接报废' 
                 end) StrBad,X.DJBadflag badflagstatus,X.DJMarkup 价格驳回状态,
          strDJStat=(CASE X.DJTypeinteger when 14180 THEN '全年有效' when 14184 THEN '本月有效' when 14182 THEN '指定时段'
                       when 14181 THEN '不完整' when 14183 THEN '成功(无库存)' END),X.DJAgree 审批状态,
          (Case X.DJVoucherflag  when 0 then '未记账'
                        when 1 then '已记账' 
                 end) strDJVoucherflag,X.DJVoucherflag, X.DJzuofei 作废标记,(case when X.DJzuofei =0  then '正常' else '作废' end) 作废状态,
                 X.DJVouchernumber 凭证号,X.DJStop 停用状态,(Case when X.DJStop=1 then '停用' else '启用' end) 停用状态status,
                 X.DJUserInput 用户编号,X.DJUserInput1 员工编号,X.DJWorkFlow 工作流,(Case when X.DJWorkFlow =0 then '没有工作流' else '有工作流' end) 工作流status,
                 X.DJRelation 关联标识,x.DJfactoryOut 虚拟生产出库状态,(Case when X.DJfactoryOut=0 then '已出库' else '未出库' end) 虚拟生产出库status,
                 X.DJArriveFlag 指定到货, X.DJArriveDate 指定到货时间,x.DJFlagInteger 手机类型,x.DJFlagYinHang 银行名称,(Case when X.DJFlagInteger=0 then 'IOS' else 'Android' end) 手机类型status,
                 X.DJCheXiaoUser 撤消ID,(Case when X.DJCheXiaoUser=0 then '' else '已撤消' end) 撤消IDstatus,X.DJExamineRemark 拒绝原因,--X.DJCheXiaoUser
                 X.DJExamineUser 审核人员,  X.DJDepCode 部门代码,
                 X.PrintFlag 打印标识, (case when X.PrintFlag = 1 then  '已打印' when X.PrintFlag = 0 then '未打印' end)  PrintFlag_,
                  (case when X.DJTypeinteger <> 5  then '已完成' when X.ExportCount!=0  then '已完成'   when X.ExportCount=0  then '未完成'  end)   ExportCount ,X.ExportCount as ExportCountInt,
                 X.AllSaleMan ,G.Name 分店,F.Name 账套,
                 X.ErrorFlag 错误标识,X.ErrorInfo 错误原因,D.Name 单据类型描述,E1.Name2 操作人自定义1,R1.ItemName 状态, R.ListFlag 处理标识,X.DJMaker 制单人,c.VCName 确认人名称,
                 X.XueQiu 雪球,X.TrueName 客户姓名,X.TrueMobile 客户手机,X.DJRemind 停用标识,X.CreateTime  生成时间
                  ");
            // The where clause below also requires X.Number = A.Number, so X rows without an A row
            // are dropped even though A is left joined.
            pSTRINGPLUS.Append("from [dbo].djconversiondredge_vw X left join dbo.djconversiondrededge_vw A on X.Number=A.Number ");
            pSTRINGPLUS.Append("  left join dbo.SysType D on X.DJTypeID=D.Number");
            pSTRINGPLUS.Append(" LEFT JOIN dbo.NVC_VoucherNum_VW c on X.DJQuerenShenfen = c.VCRef and c.VCType=1");
            pSTRINGPLUS.Append(" left join dbo.BxUser E on X.DJUserInput=E.Person_Number");
            pSTRINGPLUS.Append(" left join dbo.ygxx_c H on A.DiscountPerson=H.Number");
            pSTRINGPLUS.Append(" left join Factory F on X.DJFactory=F.Number ");
            pSTRINGPLUS.Append(" left join BaseClientB G on X.DJBranch=G.Number ");

            // R1 and R translate codes through BaseParameter rows of a given item type; D2 matches
            // on Number within two item types.
            pSTRINGPLUS.Append(" left join BaseParameter R1 on R1.itemtype='COND' and R1.item=X.ExamineFlag ");
            pSTRINGPLUS.Append(" left join (select * from BaseParameter where ItemType='ListFlag')R on X.FlistFlag=R.Item");
            pSTRINGPLUS.Append(" left join BaseParameter D2 on X.DJTypeinteger =D2.Number and D2.itemtype in ('怀账_已到账统计标记','确认_状态标记') ");
            // tmpwhere is added directly after the Y ON condition, so it must be empty or begin
            // with " and".
            pSTRINGPLUS.Append(@"left join(
	select * from[dbo].tonesexpand_vw
)Y on X.Number = Y.KNumber" + tmpwhere + " ");
            pSTRINGPLUS.Append(@" 	left join UnitCodeSetB M on A.Unitcode=M.Number");
            pSTRINGPLUS.Append(@" left join(select Y.AssistTmpID TmpID,Y.TmpName1+Y.TmpName2+Y.TmpName3+Y.TmpName4+Y.TmpName5+Y.TmpName6+ Y.TmpName7+Y.TmpName8+Y.TmpName9+Y.TmpName10  PchID 
                    from PlusItemName Y where Y.NType=1)W on A.TmpID=W.TmpID
                 left join (
		select D1.Number,ISNULL(D2.满足数,0) DiffQty
		from WEB_ConversionDre D1
		cross apply
		( --1、前置单据是 订货单（已订未发），
			select 前置单=Y2.Prenumber , 满足数= Y1.Qty , KSysNumber=A.KSysNumber from djconversiondredge_vw X,djconversiondrededge_vw A ,invprice_c B ,cargo_c C ,YGXX_C HY,BAccountBilling_c K,BaseClientB G,BaseClientB H,SysType S ,Factory F ,unitcl_c U1,
			 Typedetail_c T ,Cargo_c CG ,WEB_ConversionDre  Y2, djconversiondrededge_vw Y1 0_djconversiondrtliedge_vw Y1 ,djconversiondredge_vw Y2 0_djconversiondretliedge_vw Y2   where  X.number=A.number  AND A.KINumber =Y1.KNumber and A.KSysNumber = Y1.KSysNumber 
				AND Y2.number = Y1.number AND X.DJKindNum=Y2.number   and Y2.XZXF_FK = 12982 and X.DJTypeInteger <> 3 and X.DJEtValue = 1  and X.Close <> '1' 
				and A.KINumber = '3a7ae504-3bfd-4c85-bf58-b987947ec247' AND A.KSysNumber ='0400DCFA-4C2C-4E75-9BF5-E2F98A562FAE' 
		)D2 where  A.KNumber=D1.Number and D1.Number=D2.前置单 -- and A.KSysNumber=D2.KSysNumber
	)Z on A.KSysNumber=Z.Number
");
            // The fixed order here is sort (ending in "and"), the document type test, and then
            // sortwhere; moving sortwhere would need its own "and".
            pSTRINGPLUS.Append(" where X.Number = A.Number and " + sort + "X.DJTypeID='" + SqlQuote(KTypeID_) + "' and " + sortwhere);
            // Stopped rows (DJStop 1) and rows with a positive DJCheXiaoUser are always excluded.
            pSTRINGPLUS.Append(@" and X.DJStop<>1    and X.DJCheXiaoUser<=0 ");
            // PTypeID_ "-1" means any DJMethod; otherwise DJMethod must equal it, and the nonzero
            // filter follows in either case.
            if (PTypeID_ == "-1")
            {
                pSTRINGPLUS.Append(notZeroWhere);
            }
            else
            {
                pSTRINGPLUS.Append(@" AND '" + SqlQuote(PTypeID_) + @"' = X.DJMethod  " + notZeroWhere);
            }
            // The connection string comes from DbName; the query fills myDT, which is handed to
            // ExecuteDataTable.
            return SqlHelper.ExecuteDataTable(ConfigurationManager.FormatConnStrWithCacheTimeout(DbName), pSTRINGPLUS.ToString(), myDT);

        }

        //获取图片
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable myDT = new DataTable();
            string strSQL = "";
            string where = "";
            string strwhere = "";
            // The date range starts the condition text with " Where"; one blank date still takes
            // part, inserted as an empty literal.
            if (!string.IsNullOrWhiteSpace(bdate) || !string.IsNullOrWhiteSpace(edate))
            {
                strwhere = string.Format(" Where BillDate between '{0}' and '{1}'", SqlQuote(bdate), SqlQuote(edate));
            }

            // The branch and user filters are appended with a leading "and" so they follow the
            // date condition.
            if (!string.IsNullOrWhiteSpace(btypeid))
            {
                strwhere = string.Format("{0} and b.BtypeId='{1}'", strwhere, SqlQuote(btypeid));
            }

            if (!string.IsNullOrWhiteSpace(userid))
            {
                strwhere = string.Format("{0} and b.UserNumber='{1}'", strwhere, SqlQuote(userid));
            }
            // The image-type condition is kept separate in where and placed before strwhere in the
            // query text.
            if (!string.IsNullOrWhiteSpace(imagetype))
            {
                where = string.Format(" ImageType='{0}'", SqlQuote(imagetype));
            }
            strSQL = string.Format(@"Select * from PlusCorporeityGalleryFolder {0}{1},'Master')", where, strwhere);
            return SqlHelper.ExecuteDataTable(ConfigurationManager.FormatConnStrWithCacheTimeout(DbName), strSQL, myDT);

        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a single-quoted SQL literal, for
        /// example O'Neil becomes O''Neil; null is returned unchanged.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 加密解密
        /// </summary>
        /// <param name="str">加密或解密字符</param>
        /// <param name="encodeType">加密或解密类型 1 解密  其他 加密</param>
        /// <returns></returns>
        public static string SysPassWord(string str, int encodeType)
        {
            // The key is the two parts joined, and its characters supply the shift amounts in
            // order of position.
            string k1 = "KEY_PART_1_PLACEHOLDER";
            string k2 = "KEY_PART_2_PLACEHOLDER";
            string key = k1 + k2;
            int count = key.Length;
            string enpassword = "";
            // An empty string is returned unchanged by both modes, without KJ- markers.
            if (str == "")
            {
                return str;
            }
            //专用于json传输密码解析
            if (encodeType == 1)
            {
                // Decoding removes three characters from each end, the KJ- prefix and suffix added
                // by encoding, so str must be at least six characters long; after that, character
                // i of str2 lines up with character i of the original plaintext and uses the same
                // key character.
                string str2 = str.Substring(3, str.Length - 6);
                for (int i = 0; i < str2.Length; i++)
                {
                    int temp = (int)str2[i];
                    // The key character is picked by the character's position alone, so encoding
                    // and decoding choose the same shift for the same position.
                    int tempKey = (int)(key[i % (count + 1)]);
                    int a = temp - tempKey;
                    // A negative difference is wrapped back into 0–255: a character of code 4 with
                    // a key character of code 10 gives -6, and adding 256 gives 250, the value
                    // encoding would have started from.
                    if (a < 0)
                    {
                        enpassword = enpassword + (char)(a + 256);
                    }
                    else
                    {
                        enpassword = enpassword + (char)a;
                    }
                }
            }
            else
            {
                // Encoding adds the key character code to each input character.
                for (int i = 0; i < str.Length; i++)
                {
                    int temp = (int)str[i];
                    int tempKey = (int)(key[i % (count + 1)]);
                    int a = temp + tempKey;
                    // Sums above 255 wrap around: code 250 plus key code 10 gives 260, stored as
                    // 4, which decoding turns back into 250.
                    if (a > 255)
                    {
                        enpassword = enpassword + (char)(a - 256);
                    }
                    else
                    {
                        enpassword = enpassword + (char)a;
                    }
                }
                // The KJ- markers on both ends are what the decoding branch strips before shifting
                // characters back.
                enpassword = "KJ-" + enpassword + "KJ-";
            }
            return enpassword;
        }

    }
}
