using DBUtility.PhoneInterface;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Adds no members, so every call resolves to SyraNixV81 behaviour.
    /// </summary>
    public class SyraNixV82 : SyraNixV81
    {
        public SyraNixV82()
        {
        }
    }
}
