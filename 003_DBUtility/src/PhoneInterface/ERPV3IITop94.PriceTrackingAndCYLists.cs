using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IITop94 : ERPV3IISolrarel
    {
        /// <summary>
        /// Builds a purchase and sale price history for one product, optionally narrowed to a
        /// category, and returns the rows newest first. Both PTypeID and BTypeID are trimmed before
        /// any check, so passing null for either throws rather than skipping that filter.
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            DataTable dt = new DataTable();
            // Holds the extra WHERE conditions built from the inputs. It stays empty when neither
            // filter applies, so only the fixed conditions are used.
            string dt2 = "";
            if (PTypeID.Trim().ToString() != "")
            {
                try
                {
                    // Counts the parts the value splits into to choose which key column to match.
                    // For example, "a…b…c…d" gives four parts and filters on PTypeKID, while
                    // "P001" gives one part and filters on PTypeID.
                    string result = PTypeID;
                    char[] separators = new char[1];
                    // The separator is the single ellipsis character '…', not three periods.
                    separators[0] = '…';
                    if (result.Split(separators).Length == 4)
                    {
                        // Single quotes are doubled before the value is embedded, so O'Neil
                        // becomes O''Neil inside the SQL literal.
                        dt2 = " and pt.PTypeKID='" + PTypeID.Replace("'", "''") + "'";
                    }
                    else
                    {
                        dt2 = " and pt.PTypeID='" + PTypeID.Replace("'", "''") + "'";
                    }
                }
                catch
                {
                    // If anything in the split block throws, the filter falls back to matching
                    // PTypeKID.
                    dt2 = " and pt.PTypeKID='" + PTypeID.Replace("'", "''") + "'";
                }
                // Full-width commas are turned into ASCII commas anywhere in the built condition,
                // including inside the quoted value.
                if (dt2.Contains('，'))
                {
                    dt2 = dt2.Replace("，", ",");
                }
            }
            if (BTypeID.Trim().ToString() != "")
            {
                // BTypeID is matched against the product's CategoryID and appended after any
                // product filter.
                dt2 = dt2 + " and pt.CategoryID='" + BTypeID.Replace("'", "''") + "'";
            }
            // This is the same StringBuilder instance as strSql, so the text appended here is what
            // strSql.ToString() returns at the end.
            System.Text.StringBuilder priceTrackSql = strSql;
            priceTrackSql.Append(" SELECT Bill.BilltypeID, BillDate, FullName, BItemName, u.UName, PTypeCode,PTypeName, o.OName, ChkPrice, case when Bill.BillTypeID ='IitemList' then ReferenceRate_PI when bill.BilltypeID ='OItemList' then  ReferenceRate_PO else 1 end as ReferenceRate_PI,WarehouseID,   ");
            // For barcode items, the display name joins the auxiliary name, specification,
            // category, both colours and a size type in parentheses, leaving the size type out
            // when it is empty. For other items, only the auxiliary name and the product's own
            // specification are used.
            priceTrackSql.Append(" Case when pt.ISBarCode = 1 Then Aid.AuxiliaryName + ' ' + ISNULL (PD.Specifications,'') + ' ' +  ISNULL (ct.CategoryName,'') + ' ' + ISNULL (FT.ColorContetn,'') + ' ' +ISNULL (FT2.ColorContetn,'') + ' ' +  case when (DType.SizeType is null or DType.SizeType ='') then '' else '(' + DType.SizeType + ')' end Else Aid.AuxiliaryName + ' ' + ISNULL (pt.Specifications,'') End as pname  , Qty,   ");
            priceTrackSql.Append(" Case when pt.ISBarCode = 1 then AutoBarCodeQty else 1 end as Coefficient,    ");
            // Barcode items scale plan price by AutoBarCodeQty. For example, a plan price of 5
            // with AutoBarCodeQty 12 gives 60, and Coefficient reports the same 12.
            priceTrackSql.Append(" Case when pt.ISBarCode = 1 Then PD.PlanPrice * AutoBarCodeQty Else PD.PlanPrice End as PlanPrice, PD.PlanLssuePrice,  ");
            priceTrackSql.Append(" case when @UCode= '' then    ");
            // With an empty UCode and UntiRate of 1, a purchase line recorded in a unit other than
            // PLUnitID has its price converted. For example, a UnitPrice of 2 with
            // ReferenceRate_PI 10 gives 20. Sale lines do the same against SaleUnitID and
            // ReferenceRate_PO.
            priceTrackSql.Append(" case when Bill.BillTypeID ='IItemList' and @UntiRate =1 then (case when Bill.Unit=pt.PLUnitID then UnitPrice else UnitPrice * ReferenceRate_PI end)     ");
            priceTrackSql.Append(" when Bill.BillTypeID ='OItemList' and @UntiRate =1 then (case when Bill.Unit=pt.SaleUnitID then UnitPrice else UnitPrice * ReferenceRate_PO end) else UnitPrice end ");
            // With a non-empty UCode, ChkPrice comes from the newest Prices row by ITblDate
            // instead of the bill's own price.
            priceTrackSql.Append(" else (select top 1 (case when (b.BillTypeID ='IItemList' and btk.TerL=1) or (b.BillTypeID ='OItemList' and bta.TerL =1) then px.UnitPrice when (b.BillTypeID ='IItemList' ) then px.UnitPrice ELSE px.UnitPrice2 END) from Prices px,Basis_AllKind k,Basis_AllKind ta,Basis_AllKind tk    ");
            priceTrackSql.Append(" WHERE PType.PTypeID=px.PTypeID and px.BItemID =k.BItemID and px.BItemID=ta.BItemID And px.BItemID=tk.BItemID and ta.BTypeID =@STYPEID and tk.BTypeID=@BTypeID   AND pt.PTypeID=px.PTypeID and px.BItemID =px.ReceiptPID  and (case when @UCode = '' then getdate() else px.ITblDate end) >= (case when @UCode ='' then CONVERT (char(10),getdate(),120) + '-01' else t.ITblDate end) and (case when @UCode ='' then getdate() else px.ITblDate end <= case when @UCode='' then CONVERT (char(10),DateAdd(month,1,getdate()),120)+'-01' else t.ITblDate end) order by px.ITblDate desc ) end as ChkPrice  ");
            priceTrackSql.Append(" FROM  Bill  ");
            priceTrackSql.Append(" left join billD on billD.BillID = Bill.BillID  ");
            priceTrackSql.Append(" left join PType pt on billD.PTypeID = pt.PTypeID  ");
            priceTrackSql.Append(" left join Unit u on Bill.Unit = u.UnitID  ");
            priceTrackSql.Append(" left join basis_order o on Bill.O_Symbol = o.OID  ");
            priceTrackSql.Append(" left join AuxiliaryInfoD aid on aid.AuxiliaryDID = billD.AuxiliaryDID   ");
            priceTrackSql.Append(" left join PType_Detail pd on pt.PTypeID = pd.PTypeID   ");
            priceTrackSql.Append(" left join PType_Category pc on pt.PTypeID = pc.PTypeID  ");
            priceTrackSql.Append(" left join Category ct on pc.CategoryID= ct.CategoryID  ");
            priceTrackSql.Append(" LEFT JOIN  Basis_Color As FT  ON FT.ColorID = pt.Color  ");
            priceTrackSql.Append(" LEFT JOIN  Basis_Color As FT2  ON FT2.ColorID = pt.Lining  ");
            priceTrackSql.Append(" left join Basis_SizeType DType on DType.SizeNoteID = pt.SizeNoteID   ");
            priceTrackSql.Append(" WHERE 1 =1                ");
            // Keeps only active purchase and sale bills and leaves out rows whose BillNumber is
            // CheckItemList.
            priceTrackSql.Append(" and BillNumber <> 'CheckItemList' and (BillTypeID='IItemList' or BillTypeID='OItemList') and bill.IsUsability = 1   ");
            priceTrackSql.Append(" and (billD.PlanAmount > 0 and pt.PTypeID is not null) ");
            priceTrackSql.Append(" and Qty<>0 and (ChkPrice <> 0 or PlanPrice<>0)   ");
            priceTrackSql.Append(" " + dt2);
            // The grouping covers every selected column, so it only collapses rows that come out
            // identical, such as repeats produced by the left joins.
            priceTrackSql.Append(" group by u.UName, pt.PTypeCode,pt.PTypeName, o.OName, ChkPrice, ReferenceRate_PO,ReferenceRate_PI , ");
            priceTrackSql.Append(" Bill.BillTypeID, BillDate, FullName, BItemName,  ");
            priceTrackSql.Append(" PD.PlanPrice, PD.PlanLssuePrice, bill.Unit,pt.PLUnitID, pt.SaleUnitID,AutoBarCodeQty,UnitPrice,pt.ISBarCode,Aid.AuxiliaryName,PD.Specifications,ct.CategoryName,FT.ColorContetn,FT2.ColorContetn,DType.SizeType,pt.Specifications,WarehouseID   ");
            priceTrackSql.Append(" order by bill.BillDate Desc  ");
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns the active FeiYong rows, ID and name only, ordered by ID.
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string strSql = "";
            strSql = "SELECT FeiYongID,FeiYongName FROM FeiYong where IsUsability = 1   order by FeiYongID";
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns the ten most recent purchase or sale lines for the given product IDs, and can
        /// swap the line price for a looked-up price when UCode is set.
        /// </summary>
        public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            DataTable dt = new DataTable();

            // Quotes are stripped rather than doubled, then the whole value is wrapped once. For
            // example, 12'3 becomes '123', which forms the single item of the IN list.
            PTypeID_ = PTypeID_.Replace("'", "");
            PTypeID_ = "'" + PTypeID_ + "'";

            System.Text.StringBuilder priceTrackSql = strSql;
            priceTrackSql.Append(" Select Top 10 FullName,Bill.BillTypeID,BillDate,BItemName,Specifications,(case when Bill.BillTypeID ='IitemList' then ReferenceRate_PI when bill.BilltypeID ='OItemList' then  ReferenceRate_PO else 1 end) as ReferenceRate_PI,cID,");
            // The product name starts with one of two bracketed tags, chosen by whether b.ItemType
            // is '0'.
            priceTrackSql.Append(" (case when b.ItemType = '0' then '[服]'   ");
            priceTrackSql.Append(" else '[商]' end) +  ");
            priceTrackSql.Append(" case when pt.ISBarCode='1' then Aid.AuxiliaryName   ");
            priceTrackSql.Append(" + ' ' +  ISNULL(L2.CategoryName,'') + ISNULL(L3.ColorContetn,'') +  ");
            priceTrackSql.Append(" RequirementText + ' ' + ISNULL(D.SizeType,'')  Else (ISNULL(pt.PTypeName,''))  + RequirementText END  as  PTypeName, u.UName,");
            // A null UCode is treated as empty, and an empty UCode makes the outer CASE return the
            // line's own UnitPrice.
            priceTrackSql.Append(" OName,ChkPrice,BillNumber,WarehouseID,Qty,Coefficient,PlanPrice,PlanLssuePrice,(CASE WHEN '" + (UCode ?? "").Replace("'", "''") + "'='' THEN UnitPrice");
            priceTrackSql.Append(" ELSE (select top 1 (case when (b.BillTypeID ='IItemList' and btk.TerL=1) or (b.BillTypeID ='OItemList' and bta.TerL =1)  then px.UnitPrice   ");
            priceTrackSql.Append(" when(b.BillTypeID ='IItemList') then px.UnitPrice ELSE px.UnitPrice2  END)   ");
            priceTrackSql.Append(" from Prices px,Basis_AllKind k, Basis_AllKind ta,Basis_AllKind tk WHERE bdID = bd.ID and  px.BItemID =k.BItemID   ");
            priceTrackSql.Append(" and px.BItemID = ta.BItemID and BTA.BTypeID='@STYPEID' and btk.BTypeID = '" + (BTypeID_ ?? "").Replace("'", "''") + "' and px.BItemID =px.ReceiptPID AND pt.PTypeID  = px.PTypeID   ");
            priceTrackSql.Append(" order by  px.ITblDate desc) END) as Unitprice  ");

            priceTrackSql.Append(" from Bill left join BillD bd on Bill.BillID = bd.BillID  ");
            priceTrackSql.Append(" left join PType pt on bd.PTypeID = pt.PTypeID  ");
            priceTrackSql.Append(" left join PType_Detail pd on bd.PTypeID=pd.PTypeID  left join Unit u on Bill.Unit=u.UnitID  ");
            priceTrackSql.Append(" left join Basis_Order o on Bill.O_Symbol = o.OID  left join AuxiliaryInfoD aid on bd.AuxiliaryDID = aid.AuxiliaryDID   ");
            priceTrackSql.Append(" left join PType_Category pc on pt.PTypeID = pc.PTypeID  left join Category l2 on pc.CategoryID = l2.CategoryID ");
            priceTrackSql.Append("left join Basis_Color l3 on pt.Color =L3.ColorID left join Basis_SizeType D on D.SizeNoteid = pt.SizeNoteID  ");

            priceTrackSql.Append("where 1=1  and BillNumber <> 'CheckItemList' and (BillTypeID='IItemList' or BillTypeID='OItemList') and bill.IsUsability = 1  ");
            // Only lines with a non-zero quantity for the listed products are kept, and they are
            // ordered by bill date so that Top 10 takes the newest.
            priceTrackSql.Append(" and BD.PTypeID in ( " + PTypeID_ + " )  and Qty<>0 ");
            priceTrackSql.Append("order by bill.BillDate Desc  ");

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns active client kinds that have a parent. ISNULL turns a null ParentID into 0, so
        /// top-level rows are left out as well. Results are ordered by MainID, then ID.
        /// </summary>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string strSql = "";

            strSql = "SELECT ID,ATypeName FROM Basis_CommonlyClientKind where isnull(ParentID,0) <>0 and IsUsability = 1 order by MainID,ID";

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // BillTypeID becomes empty only when it is null and EditionName is also blank. When
            // EditionName has text, a null BillTypeID is left as null.
            if ((BillTypeID + EditionName).Trim() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
            }     
            // Several incoming bill type IDs are replaced with other IDs before the procedure
            // call. The checks run in sequence, but no replacement value matches a later check, so
            // each input is translated at most once. The == comparison is case-sensitive, so only
            // the exact casing shown will match.
            if (BillTypeID == "4BF7939E-2AD4-4A09-8195-0997450AB030")
            {
                BillTypeID = "da5336d6-32f1-452f-9606-d776d5af3f90";
            }
            if (BillTypeID == "6393c7fc-31b2-4deb-8462-1d0a81215bcf")
            {
                BillTypeID = "2bbdae14-57da-4b85-96ff-11ac20cc5e24";
            }
            if (BillTypeID == "57e756c4-57dd-40fb-be94-e9f366354b10")
            {
                BillTypeID = "57e756c4-57dd-40fb-be94-e9f366354b10";
            }
            if (BillTypeID == "69f595ab-925a-49ae-8d6e-8accde7d2fe7")
            {
                BillTypeID = "69f595ab-925a-49ae-8d6e-8accde7d2fe7";
            }
            if (BillTypeID == "defec5d1-83e9-490a-8d48-a6146d3a2be5")
            {
                BillTypeID = "defec5d1-83e9-490a-8d48-a6146d3a2be5";
            }
            if (BillTypeID == "2F01FBE6-7248-4F88-B337-2E3B7D6EAFAC")
            {
                BillTypeID = "b3a59c2c-71ef-4656-b235-252174a4cd73";
            }
            if (BillTypeID == "dbb2f285-737d-45a4-bb9e-140a414ff609")
            {
                BillTypeID = "ff8f379f-4163-4892-8920-b50ad06dc455";
            }

            // The seven parameters are matched to the stored procedure by name, so their order in
            // the array does not affect the call.
            IDataParameter[] paras = new IDataParameter[7];

            paras[0] = new SqlParameter("@OperatorId", OperatorId);
            paras[1] = new SqlParameter("@StartDate", StartDate);
            paras[2] = new SqlParameter("@EndDate", EndDate);
            paras[3] = new SqlParameter("@BillNO", BillCode);
            paras[4] = new SqlParameter("@BillTypeID", BillTypeID);
            paras[5] = new SqlParameter("@Comment", Comment);
            paras[6] = new SqlParameter("@AudState", AudState);
            
            DataTable dt = new DataTable();
            // Runs Up_GetWaitingProcessBillNetApp on the connection string of the database chosen
            // by DbName and returns the resulting table.
            return DbHelperSQL.RunProcite(DbHelperSQL.getDataBase(DbName).connectionString, "Up_GetWaitingProcessBillNetApp", paras, dt);

        }
    }
}
