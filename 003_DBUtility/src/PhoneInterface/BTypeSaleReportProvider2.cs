namespace DBUtility.PhoneInterface
{
	internal partial class BTypeSaleReportProvider2 : PhoneReportService
	{

	}
}
