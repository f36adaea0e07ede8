using System.Data;
using DBUtility;

namespace Support
{
    public static partial class Ivy
    {
    }
}
