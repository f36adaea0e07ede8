namespace DBUtility.WEBEditionName
{
	/// <summary>
	/// Uses every query of SyraNixV81 unchanged and adds no members.
	/// </summary>
	public class SyraNixV85 : SyraNixV81
	{
	}
}
