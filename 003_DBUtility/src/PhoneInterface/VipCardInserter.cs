/*
 * Handles a VIP card request from a phone client and returns either a card number or a status
 * message. InsertVipCard packs the request into a field dictionary, passes it with a lookup to
 * DbHelperSQL.QueryDT, and takes the first CardNO returned. When that yields nothing, it looks up
 * T_VipList by mobile code and card number. If a row matches there, it can write a Base64 head
 * image to T_VipDetail before returning that number.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;

namespace DBUtility.PhoneInterface {
  class VipCardInserter : ATypeReportPhoneInterface {
    public VipCardInserter() { }
    /// <summary>
    /// Returns a card number, or 办卡失败！ when neither lookup found one, or 办卡出错！ when anything inside
    /// the outer try throws.
    /// </summary>
    public override string InsertVipCard(string DbName, Model.InsertVip back) {
      try {
        Dictionary<string, object> dic = new Dictionary<string, object>();
        DataTable dt = new DataTable();
        // Fields the request does not supply get empty strings or fixed codes; Add throws on a
        // repeated key, so each name can appear only once.
        dic.Add("GUID", "");
        dic.Add("CardNO", back.CardNO);
        dic.Add("ActivationTime", back.ActivationTime);
        dic.Add("ActivationPerson", back.ActivationPerson);
        dic.Add("TypeID", back.TypeID);
        string strhh;
        // Local time as a 14-digit yyyyMMddHHmmss string, the same format used for LastUpdateTime.
        dic.Add("CreateDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
        dic.Add("CardReaderNO", back.CardReaderNO);
        dic.Add("ActivationDate", back.ActivationDate);
        dic.Add("Comment", back.Comment);
        dic.Add("Discount", back.Price);
        dic.Add("Cruse", back.Times);
        dic.Add("ETypeID", "");
        dic.Add("CX", "");
        dic.Add("KB", "");
        dic.Add("Brachstaus", "");
        dic.Add("PassWord", CommonFun.MD5(back.PassWord, 32));
        dic.Add("LastVisitDate", "");
        dic.Add("HeadImg", "");
        dic.Add("IDNumber", "");
        dic.Add("TypeGUID", "");
        dic.Add("Creator", "");
        dic.Add("Truename", back.Truename);
        dic.Add("IcCardNO", back.MobileCode);
        dic.Add("Mobphone", back.Mobphone);
        dic.Add("LastUpdateTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
        dic.Add("ActivationFlag", "0");
        dic.Add("OsID", "3");
        dic.Add("CancelCarKey", DESEncrypt.Encrypt(back.CardNO));
        dic.Add("LastBranID", "");
        dic.Add("Occupation", "");
        dic.Add("MEMO", "");
        dic.Add("Note", "");
        dic.Add("BankName", "");
        dic.Add("BankAccount", "");
        dic.Add("LastUpdateBy", "");
        dic.Add("AccountBookId", "1");
        dic.Add("DriverLicensingDate", back.ActivationDate);
        dic.Add("SalesManName", "");
        dic.Add("SalesIDNumber", "");
        dic.Add("SalesMobphone", "");
        dic.Add("SiteID", "");
        dic.Add("SalesRemark", "");
        dic.Add("SancaiID", "");
        dic.Add("SalesType", "");
        dic.Add("ShenFeiType", "");
        dic.Add("ShenFeiBackJingYinName", "");
        dic.Add("ShenFeiBackJingYinMoblie", "");
        dic.Add("ShenFeiBackJingYinIDCard", "");
        dic.Add("SalesManSource", "");
        try {
          // A failure here is swallowed, leaving dt as the empty table created above, so the flow
          // moves on to the card lookup.
          dt = DbHelperSQL.QueryDT(DbHelperSQL.GetConnectionString(DbName), "select CardNO from T_VipList where 1=1 and isnull(MEMO,'') = '' and isnull(Note,'') = '' and ActivationPerson=''", dt, dic).Copy();
        }
        catch { }
        strhh = "";
        // The first row returned wins at once; the image update below runs only on the fallback
        // path.
        if (dt.Rows.Count > 0) {
          strhh = dt.Rows[0][0].ToString().Trim();
        }
        else {
          // Both IcCardNO and CardNO must match. Quotes are doubled and null becomes an empty
          // string, so a null MobileCode matches only rows with an empty IcCardNO.
          string[] strArrayOne = new string[5];
          strArrayOne[0] = "Select Top 1 CardNO from T_VipList where IcCardNO='";
          strArrayOne[1] = (back.MobileCode ?? "").Replace("'", "''");
          strArrayOne[2] = "' and CardNO='";
          strArrayOne[3] = (back.CardNO ?? "").Replace("'", "''");
          strArrayOne[4] = "'";
          string strWhere = string.Concat(strArrayOne);
          DataTable strTime = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), strWhere).Tables[0];
          if (strTime.Rows.Count > 0) {
            strhh = strTime.Rows[0][0].ToString();
            if (!string.IsNullOrEmpty(back.Img)) {
              // Invalid Base64 throws FormatException, which the outer catch turns into 办卡出错！ even
              // though a card was found.
              byte[] bytes = Convert.FromBase64String(back.Img);
              MemoryStream memoryStream = new MemoryStream(bytes);
              bytes = new BinaryReader(memoryStream).ReadBytes(Convert.ToInt32(memoryStream.Length));
              // Only the image goes through @fs; the card number is embedded as a quoted literal.
              string strSQL = "update T_VipDetail set HeadImg=@fs where VipCardNo='" + strhh.Replace("'", "''") + "'";
              int intReturn = DbHelperSQL.ExecuteSqlInsertImg(DbHelperSQL.GetConnectionString(DbName), strSQL, bytes);
            }
          }
          else {
            strhh = "";
          }
        }
        // Reached with an empty value when neither lookup produced a row.
        if (strhh.Trim() == "") {
          return "办卡失败！";
        }
        dt.Dispose();
        return strhh;
      }
      catch {
      }
      return "办卡出错！";
    }
  }
}
