namespace Holders
{
    public static partial class InstanceHolder0408
    {
        /// <summary>
        /// This always throws, whatever controller is passed, so no object is ever returned.
        /// </summary>
        public static object Invoke(System.Web.Mvc.Controller controller) { throw new Support.HiddenLiteralException("The member that Holders.InstanceHolder0408 stands for is hidden; it is not part of this source."); }
    }
}
