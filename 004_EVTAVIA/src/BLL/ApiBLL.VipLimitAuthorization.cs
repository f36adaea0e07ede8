using LicenceStandIns;

namespace BLL
{
    /// <summary>The dongle's terminal authorization (软件狗): no dongle can be read here, so it always refuses.</summary>
    public partial class ApiBLL
    {
        /// <summary>"" when the terminal is authorized, else why not: always the stand-in's refusal.</summary>
        public string VipLimitAuthorization(string wxPushSetType)
        {
            return new LicenceRefusedException("ApiBLL.VipLimitAuthorization " + wxPushSetType).Message;
        }
    }
}
