namespace DAL
{
    /// <summary>The business classes of the push binding and of the customer network.</summary>
    public static partial class InterfaceFactory
    {
        public static BLL.Interface.Pigeon CreateBLL() { return new BLL.Interface.Pigeon(); }
        public static BLL.Interface.MyCustomerNetworkBLL MyCustomerNetwork() { return new BLL.Interface.MyCustomerNetworkBLL(); }
    }
}
