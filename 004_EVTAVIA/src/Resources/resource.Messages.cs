namespace Resources
{
    /// <summary>The site's global resource texts (App_GlobalResources/resource.resx). That file is not part of this source,
    /// so its texts are hidden literals: reading one stops with the exception that says so.</summary>
    public static partial class resource
    {
        public static string acccesserror { get { throw Hidden("acccesserror"); } }
        public static string serviceerror { get { throw Hidden("serviceerror"); } }
        public static string accesserrortip { get { throw Hidden("accesserrortip"); } }
        public static string denglu { get { throw Hidden("denglu"); } }

        private static Support.HiddenLiteralException Hidden(string name)
        {
            return new Support.HiddenLiteralException("The resource text resource." + name + " (App_GlobalResources/resource.resx) is not part of this source.");
        }
    }
}
