namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Adds nothing; every query behaves exactly as in SyraNixV81.
    /// </summary>
    public class FoodPujiV81 : SyraNixV81
    {
    }
}
