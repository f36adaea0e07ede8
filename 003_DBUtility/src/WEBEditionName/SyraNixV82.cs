namespace DBUtility.WEBEditionName
{
	/// <summary>
	/// Uses every query of SyraNixV81 unchanged and adds no members.
	/// </summary>
	public class SyraNixV82 : SyraNixV81
	{
	}
}
