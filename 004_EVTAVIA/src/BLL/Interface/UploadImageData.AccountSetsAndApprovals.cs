using System.Collections.Generic;
using System.Data;
using DBUtility.PhoneInterface;
using Newtonsoft.Json;
using Approval = BLL.Interface.GetApproved;

namespace BLL.Interface
{
    /// <summary>
    /// The account-set checks and the bill approval (签核) jobs of the phone, passed on to TestZT, GetApproved (001)
    /// and the edition's classes (003). The request's names: Zt the account set's database, Jsonmodel the edition,
    /// Sid the branch (STypeID_), UserNo the operator, Interfaceviews the bill, Moduletitle and Aftermodel the bill type.
    /// </summary>
    public partial class UploadImageData
    {
        /// <summary>Whether the account set exists (under the virtual name, when one is given).</summary>
        public bool ZtCounts(string zt, string name)
        {
            TestZT t = new TestZT();
            return string.IsNullOrEmpty(name) ? t.GetList(zt) : t.GetListvirytual(zt, name);
        }

        /// <summary>The recommended goods (推荐品) of the account set.</summary>
        public DataTable GetRecommended(string zt, string jsonmodel, string aftermodel, string interfaceviews)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(jsonmodel).ManageRecommendedGetList(zt, "");
        }

        /// <summary>The account set's unique mark.</summary>
        public string ZtUnique(string zt, string jsonmodel, string aftermodel)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(jsonmodel).ZtUnique(zt);
        }

        /// <summary>The operator's bills of the bill type, audited or not.</summary>
        public static List<Approval.Approved> GetApproved(string zt, string jsonmodel, string aftermodel, string sid, string interfaceviews, string userNo)
        {
            return new Approval().IsApproved(zt, sid, jsonmodel, userNo, "", "", "", aftermodel, "", "");
        }

        /// <summary>The entries as the answer type <typeparamref name="T"/> (field by field, by name).</summary>
        public static List<T> GetList<T>(object entries, string zt, string userNo, string jsonmodel, string sid, string interfaceviews, string aftermodel)
        {
            return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(entries));
        }

        /// <summary>The approval steps open for the bill and operator.</summary>
        public static List<Approval.Andits> GetAndits(string zt, string jsonmodel, string aftermodel, string moduletitle, string sid, string interfaceviews, string userNo)
        {
            return new Approval().IsAndits(zt, sid, jsonmodel, userNo, interfaceviews, moduletitle);
        }

        /// <summary>Saves the operator's decision (Mcname) and explanation (Abstract) on the bill.</summary>
        public static bool Review(string zt, string jsonmodel, string sid, string interfaceviews, string userNo, string aftermodel, string ip, string mcname, string @abstract, string location)
        {
            return new Approval().IsReview(zt, sid, jsonmodel, userNo, interfaceviews, mcname, @abstract, aftermodel, location);
        }

        /// <summary>Takes back the operator's check of the bill.</summary>
        public static bool Audit(string zt, string jsonmodel, string aftermodel, string moduletitle, string sid, string interfaceviews, string userNo)
        {
            return new Approval().IsAudit(zt, sid, jsonmodel, userNo, interfaceviews, moduletitle);
        }

        /// <summary>Whether the bill is audited: its audit steps.</summary>
        public static List<Approval.Split> GetSplit(string zt, string jsonmodel, string aftermodel, string moduletitle, string sid, string interfaceviews, string userNo, string jj)
        {
            return new Approval().IsSplit(zt, sid, jsonmodel, userNo, interfaceviews, moduletitle, jj);
        }

        /// <summary>When and by whom the bill was audited.</summary>
        public static List<Approval.GetDataList> GetBillDateorPerson(string zt, string jsonmodel, string aftermodel, string moduletitle, string sid, string interfaceviews, string userNo, string wdid)
        {
            return new Approval().GetData(zt, sid, jsonmodel, moduletitle, userNo, interfaceviews);
        }
    }
}
