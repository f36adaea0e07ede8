/*
 * Subclasses VipCardInserter without adding members, so it keeps its card handling.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace DBUtility.PhoneInterface {
  class ExtendedVipCardInserter : VipCardInserter {
    public ExtendedVipCardInserter() { }
  }
}
