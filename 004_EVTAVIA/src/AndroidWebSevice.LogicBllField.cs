namespace EVTAVIA
{
    public partial class AndroidWebSevice
    {
        /// <summary>
        /// ASMX builds a service instance per request, so each request gets its own LogicBLL.
        /// </summary>
        private readonly BLL.LogicBLL logicBll = new BLL.LogicBLL();
    }
}
