/*
 * Keeps one SharpZipLib ZipEntry in a static field, null until assigned.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Holders
{
	internal sealed class ZipEntryHolder
	{
		// Fields
		internal static ZipEntry Entry;
	}
}
