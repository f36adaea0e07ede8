/*
 * Declares an internal subclass that adds nothing to ERPV3IITop98.
 */
namespace DBUtility.PhoneInterface
{
	internal class ERPV3IITop981 : ERPV3IITop98
{
}
}
