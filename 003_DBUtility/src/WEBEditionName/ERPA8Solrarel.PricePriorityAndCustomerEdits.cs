/*
 * Implements data-access operations that build SQL text and run it through DbHelperSQL against the
 * database named by DBName. One operation swaps the sort positions of two price keys. The rest
 * work on RtrQryJob records, which tie a customer (RtrId) to a modification job. Jobs can be
 * created, listed with filters, read in detail, read for images, marked locked, and used to update
 * the Rtr customer row. Methods share no state; each call builds one statement from its arguments,
 * wrapping each string argument in SqlText, and executes it once.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERP专业版对适应SQL2000的优化
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 设置商品价格优先权！
        /// </summary>
        /// <param name="Pricekey"></param>
        /// <param name="Sort"></param>
        /// <param name="Pricekeyon"></param>
        /// <param name="Sorton"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            //可以上移或是下移
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey) && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon))
            {
                // The selected key moves to one slot before its own, and the neighbour moves to
                // one slot after its own. For example, Sort=5 and Sorton=4 give Pricekey 4 and
                // Pricekeyon 5, a swap when the two are adjacent. Convert.ToInt64 throws on
                // non-numeric text before any SQL runs.
                string strSqlOne = string.Format(@"update PriceKeys set Sort={0} where pricekey='{1}'"
                            , (Convert.ToInt64(Sort) - 1), SqlText(Pricekey));
                // Both updates are appended into one string, so they go to the database in a
                // single ExecuteSql call.
                strSqlOne +=string.Format(@"update PriceKeys set Sort={0} where pricekey='{1}'"
                            , (Convert.ToInt64(Sorton) + 1), SqlText(Pricekeyon));

                // Any positive count from the call is reported as success.
                if (DbHelperSQL.ExecuteSql(DBName, strSqlOne) > 0)
                {
                    //设置成功！
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // If any of the four arguments is null or empty, the method returns false without
            // touching the database.
            return false;
        }
        /// <summary>
        /// 获取修改抓取的客户列表
        /// </summary>
        /// <param name="uploadliginid"></param>
        /// <param name="shnehezt"></param>
        /// <param name="uploadzt"></param>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="customerId"></param>
        /// <param name="loginUser"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt,
            string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            // Each filter adds an " and ..." clause, so every fragment relies on the "where 1=1"
            // appended later.
            string strWhere = string.Empty;
            StringBuilder strSql = new StringBuilder();

            if (!string.IsNullOrEmpty(uploadliginid))
            {
                // Job ID, creator and customer filters use LIKE with wildcards on both sides, so
                // they match substrings rather than exact values.
                strWhere += string.Format(@" and RtrQryJob.RtrQryJobID Like '%{0}%'", SqlText(uploadliginid));
            }

            if (!string.IsNullOrEmpty(shnehezt))
            {
                // Only "1" selects 'Verify'. Any other non-empty value, such as "0" or "2",
                // selects 'UnVerify'.
                if (shnehezt.Trim() == "1")
                {
                    strWhere += @" and ExamineStatus = 'Verify'";
                }
                else
                {
                    strWhere += @" and ExamineStatus = 'UnVerify'";
                }
            }

            if (!string.IsNullOrEmpty(uploadzt))
            {
                // The mapping is inverted: "1" keeps rows with Locked '0', and any other non-empty
                // value keeps Locked '1'.
                if (uploadzt.Trim() == "1")
                {
                    strWhere += @" and Locked = '0'";
                }
                else
                {
                    strWhere += @" and Locked = '1'";
                }
            }

            if (!string.IsNullOrEmpty(loginUser))
            {
                strWhere += string.Format(@" and RtrQryJob.CreateUserID  Like '%{0}%'", SqlText(loginUser));
            }

            if (!string.IsNullOrEmpty(stardate))
            {
                // The start bound applies to BeginTime and the end bound to EndTime, so a job must
                // fall fully inside the range to pass both filters.
                strWhere += string.Format(@" and RtrQryJob.BeginTime >= '{0}'", SqlText(stardate));
            }

            if (!string.IsNullOrEmpty(enddate))
            {
                strWhere += string.Format(@" and RtrQryJob.EndTime <= '{0}'", SqlText(enddate));
            }

            if (!string.IsNullOrEmpty(customerId))
            {
                strWhere += string.Format(@" and RtrQryJob.RtrId  Like '%{0}%'", SqlText(customerId));
            }


            strSql.Append("select RtrQryJob.UpdateTime,Q.UploadTime,RtrQryJob.* from RtrQryJob");
            strSql.Append(" left join ");
            // The subquery finds the latest UploadTime per txtno. It pairs LogTab and UploadLogTab
            // rows on serialno, keyno and tablename.
            strSql.Append("(select L.txtno,max(U.UploadTime) AS UploadTime from LogTab L,UploadLogTab U where L.serialno=U.serialno and L.keyno=U.keyno and L.tablename=U.tablename");
            // Only log rows for the 'BTypeModi' table count toward the upload time.
            strSql.Append(" and L.tablename='BTypeModi' ");
            // Because this is a left join, jobs with no matching upload log still appear, with a
            // null UploadTime.
            strSql.Append(" group by L.txtno) Q on Q.txtno=RtrQryJob.RtrQryJobID");
            strSql.Append(" where 1=1 ");
            // The newest UpdateTime comes first.
            strSql.Append(strWhere + " order by RtrQryJob.UpdateTime desc");
            // Only the first result table of the returned DataSet is used.
            return DbHelperSQL.Query(DBName, strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 商家形象
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            string[] sss = new string[7];
            // The statement is built from seven pieces, and the same id is placed at three points:
            // sss[1], sss[3] and sss[5].
            sss[0] = "Select image1,image2,remark1,remark2,SiteImage1,SiteImage2,BsetIntro1,BsetIntro2,"
                + "RtrH.LogoImage,RtrH.RasturantEnv,RtrH.DoorPlate,RtrH.SgnRoom,Rtr.LinkMan,Rtr.Phone"
                + " from RtrQryJob"
                + " inner join RtrQryDetail on RtrQryJob.RtrQryJobId=RtrQryDetail.RtrQryJobId inner join Rtr on RtrQryJob.RtrId=Rtr.RtrId "
                + " inner join RtrAdditional on RtrAdditional.RtrID=RtrQryJob.RtrID "
                + " Left join RtrAdditionalH on RtrAdditionalH.RtrID=RtrQryJob.RtrID "
                + " where RtrQryJob.RtrQryJobId in ("
                + "Select RtrQryJobId From RtrQryJob,RtrQryDetail where RtrQryJob.RtrQryJobID=RtrQryDetail.RtrQryJobID"
                + " and RtrId in "
                + "(Select RtrId from RtrQryJob where RtrQryJobId='";
            sss[1] = SqlText(id);
            // The inner joins drop jobs that lack RtrQryDetail, Rtr or RtrAdditional rows. Jobs of
            // the same customer are kept only if their UpdateTime is at or after
            // Rtr.LastAccessTime.
            sss[2] = "')) and RtrQryJob.UpdateTime>= Rtr.LastAccessTime and RtrQryJob.RtrId in (Select RtrId from RtrQryJob where RtrQryJobId='";
            sss[3] = SqlText(id);
            // SQL gives AND precedence over OR, so the job whose ID equals id is returned even
            // when the time test fails.
            sss[4] = "') or RtrQryJob.RtrQryJobId='";
            sss[5] = SqlText(id);
            sss[6] = "'";
            string strSql = string.Concat(sss);
            return DbHelperSQL.Query(DBName, strSql).Tables[0];
        }
        /// <summary>
        /// 删除修改抓取客户信息！
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // Nothing is deleted; the job is only marked Locked='1'. It then drops out of
            // GetModifyCustomerList when that is called with uploadzt "1". The number from
            // ExecuteSql is returned unchanged.
            string strSql = string.Format(@"Update RtrQryJob Set Locked='1' Where RtrQryJob.RtrQryJobID = '{0}'", SqlText(id));
            return DbHelperSQL.ExecuteSql(DBName, strSql);
        }
        /// <summary>
        /// 获取修改抓取的客户信息！
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // The Rtr row is joined through RtrQryDetail.Modification, not through
            // RtrQryJob.RtrId. The left joins keep the job row even when no customer matches.
            // Bracketed names relabel columns in the result. Gender maps 'Male' to '男' and
            // anything else to '女'. ContractKind values other than 0 or 1 come back null.
            strSql.Append(@"Select Rtr.RtrId,Rtr.RtrName,Rtr.RtrShortName,RtrTypeID,RtrRankID,RtrValueID,SetupDate,AbateDate,Sex,Birthday,BirthdayAdd,
                             Rtr.LicenceUID As UID,GuarantorID,IDNO,BankID,ICOMID,CardNO,OFFIDUTY,LinkMan,Phone,Fax,RtrRemark,LicenceNO,
                             TaxRegistrationNO,OrganisationCodeCERT,LegalPerson,POBLicUID[进货渠道营业执照编号],POBLicBDate[进货渠道营业执照批准生效日期],
                             POBLicEDate[进货渠道营业执照批准截至日期],BankCardPhotoUID[私户收货卡号],BankCardPhotoBDate[收款帐号开户行],
                             BankCardPhotoEDate[贵重物品金额],DealerAuthUID[商品编码^商品名称^生产厂家],DealerAuthBDate[商品授权期间始期],DealerAuthEDate[商品授权期间终期],LianXiMail As Mail,
                             Address,ArPrice_Name,Price_Name,IfNULL(RtrH.AcceptAddress,RtrH.RtrName) AS AcceptAddress,RtrH.Fax AS AFax,
                             Case RtrH.Gender When 'Male' Then '男' Else '女' END as AGender,RtrH.Position,IfNULL(RtrH.BusinessAddress,RtrH.RtrName) as BusinessAddress,RtrH.BusinessPosition,
                             Case ContractKind When 0 Then '无合同' When 1 Then '有合同' End As ContractKind
                              from RtrQryJob inner join RtrQryDetail on RtrQryJob.RtrQryJobID=RtrQryDetail.RtrQryJobID
                             left join RtrAdditional On RtrAdditional.RtrId=RtrQryJob.RtrID
                          left join RtrAdditionalH On RtrAdditionalH.RtrId=RtrQryJob.RtrID
                          left join UserKey on RtrAdditional.ArTypeKey=UserKey.UserKey
                         left join UserKey2 on RtrAdditional.PriceKey=UserKey2.UserKey
                          left join Rtr on RtrQryDetail.Modification=Rtr.RtrID where RtrQryJob.RtrQryJobID=");
            // A single job is selected by exact ID, unlike the LIKE match in the list query.
            strSql.Append(string.Format(@"'{0}'", SqlText(typeid)));

            return DbHelperSQL.Query(DBName, strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 保存修改客户信息
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="newPerson"></param>
        /// <param name="newTel"></param>
        /// <param name="newPhone"></param>
        /// <param name="newAddress"></param>
        /// <param name="btypeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName)
        {
            //时间格式
            string timeStr;
            DateTime dateTime = DateTime.Now;
            // The current time is formatted to the second and written to Rtr.UpdateTime.
            timeStr = TimeHelper.StringDate(ref dateTime, "yyyy-MM-dd HH:mm:ss");
            //ERP最小系统
            string strSql = @"UPDATE Rtr SET UpdateTime='{6}', LinkMan='{0}', Phone='{4}',RtrName='{5}', Address='{2}' WHERE RtrId='{3}'";
            // Placeholders are positional, not in column order: {0} LinkMan, {2} Address, {3}
            // RtrId, {4} Phone, {5} RtrName, {6} UpdateTime. Reordering these arguments would
            // write values into the wrong columns.
            string otherStr = string.Format(strSql,
                SqlText(newPerson),//经理
                SqlText(newTel),//联系人
                SqlText(newAddress),//地址
                SqlText(typeid),//业务伙伴ID
                SqlText(newPhone),//联系电话
                SqlText(btypeName),//客户名字
                timeStr
                );
            //返回状态
            return DbHelperSQL.ExecuteSql(DBName, otherStr);
        }

        /// <summary>
        /// 新建客户修改抓取任务
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="loginId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            string timeStr;
            DateTime dateTime = DateTime.Now;
            // The job ID is "ERPA" followed by this second-resolution timestamp, so two calls
            // within the same second produce the same ID string.
            timeStr = TimeHelper.StringDate(ref dateTime, "yyyy-MM-dd HH:mm:ss");
            dateTime = DateTime.Now;
            // CreateTime comes from a second read of DateTime.Now. It can differ from the time
            // inside the ID if a second boundary passes between the two reads.
            string createTime = TimeHelper.StringDate(ref dateTime, "yyyy-MM-dd HH:mm:ss");
            string strSql = string.Format(@"Insert RtrQryJob (RtrQryJobID,CreateUserID,CreateTime,RtrId,Locked) 
                                             values('{0}','{1}','{2}','{3}','1')", "ERPA" + timeStr, SqlText(loginId), createTime, SqlText(cid));
            // New jobs start with Locked '1'. The method reports true only when the returned count
            // is positive.
            return DbHelperSQL.ExecuteSql(DBName, strSql) > 0;
        }
    }
}
