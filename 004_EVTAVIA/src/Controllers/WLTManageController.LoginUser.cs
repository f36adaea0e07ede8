namespace EVTAVIA.Controllers
{
    /// <summary>The WLT pages' login record, rights and time range.</summary>
    public partial class WLTManageController
    {
        /// <summary>The signed-in user's record (USER_ID, SYSTEM_ID, IS_OPERATION); where it is kept is not read anywhere in the code.</summary>
        private WLTLoginUser Login_User
        {
            get { throw new Support.HiddenLiteralException("The record that WLTManageController.Login_User reads is not part of this source."); }
        }

        /// <summary>The user's organisation (LoginName, OrganizationRoleTypeId, OrganizationId); its source is not read anywhere in the code.</summary>
        private WLTOrganizationInfo mInfo
        {
            get { throw new Support.HiddenLiteralException("The record that WLTManageController.mInfo reads is not part of this source."); }
        }

        /// <summary>The message centre that ReadDB counts the devices in; not named anywhere in the code.</summary>
        private string msgCenter
        {
            get { throw new Support.HiddenLiteralException("The source that WLTManageController.msgCenter names is not part of this source."); }
        }

        /// <summary>The alarm search's time range, from the request.</summary>
        private string startTime
        {
            get { return HttpRequestParam("startTime"); }
        }

        private string endTime
        {
            get { return HttpRequestParam("endTime"); }
        }

        /// <summary>The user's right of that name; null when the user lacks it. The rights' store is not read anywhere in the code.</summary>
        private object VerifyAuthority(string right)
        {
            throw new Support.HiddenLiteralException("The query of WLTManageController.VerifyAuthority is not part of this source.");
        }
    }

    public class WLTLoginUser
    {
        public string USER_ID { get; set; }
        public string SYSTEM_ID { get; set; }
        public int IS_OPERATION { get; set; }
    }

    public class WLTOrganizationInfo
    {
        public string LoginName { get; set; }
        public string OrganizationRoleTypeId { get; set; }
        public string OrganizationId { get; set; }
    }
}
