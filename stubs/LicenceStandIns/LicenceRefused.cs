// A stand-in for the vendor's licence DLLs: the exception that every stand-in of this folder throws, since
// no licence, dongle or machine fingerprint can be had here.
using System;

namespace LicenceStandIns
{
    public class LicenceRefusedException : InvalidOperationException
    {
        public LicenceRefusedException(string what)
            : base(what + ": refused (a stand-in: the licence service is not part of this build).")
        {
        }
    }
}
