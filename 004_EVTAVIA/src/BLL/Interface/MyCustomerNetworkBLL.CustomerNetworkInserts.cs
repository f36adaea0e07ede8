namespace BLL.Interface
{
    /// <summary>A salesman's customer network and his notes of talks with customers.</summary>
    public partial class MyCustomerNetworkBLL
    {
        /// <summary>
        /// Both members take the connection string first and then the model to write. As shown,
        /// each one always throws, so no id is ever returned.
        /// </summary>
        public long InertMyCustomerNetwork(string conn, Model.MyCustomerNetwork m)
        {
            throw new Support.HiddenLiteralException("The query of MyCustomerNetworkBLL.InertMyCustomerNetwork is not part of this source.");
        }

        public long inertMyCustomerCommunicate(string conn, Model.MyCustomerCommunicate m)
        {
            throw new Support.HiddenLiteralException("The query of MyCustomerNetworkBLL.inertMyCustomerCommunicate is not part of this source.");
        }
    }
}
