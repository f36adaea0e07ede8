using DBUtility;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Adds nothing, so responses stay identical to SyraNixV85.
    /// </summary>
    public class SyraNixV94 : SyraNixV85
    {
        public SyraNixV94()
        {
        }
    }
}
