
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Adds nothing to DRABEVOOrTop107, so it behaves exactly like that model.
    /// </summary>
    public class DRABEVOOrTop110 : DRABEVOOrTop107
    {
        public DRABEVOOrTop110() { }
    }
}
