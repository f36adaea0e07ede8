// A stand-in for the machine-fingerprint DLL D3HardwareUAPDll (D3Hash): it gives no fingerprint and refuses.
using LicenceStandIns;

namespace D3HardwareUAPDll
{
    public static class D3Hash
    {
        public static string CreateComputerHashID(object caller)
        {
            throw new LicenceRefusedException("D3Hash.CreateComputerHashID");
        }

        public static string CreateComputerHashID(object caller, string clientIp)
        {
            throw new LicenceRefusedException("D3Hash.CreateComputerHashID");
        }
    }
}
