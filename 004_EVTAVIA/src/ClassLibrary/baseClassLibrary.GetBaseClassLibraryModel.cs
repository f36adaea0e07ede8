namespace ClassLibrary
{
    public static partial class baseClassLibrary
    {
        /// <summary>The rights model that an encrypted value of the app stands for.</summary>
        public static object getBaseClassLibraryModel(string encrypted)
        {
            throw new Support.HiddenLiteralException("The decoding of baseClassLibrary.getBaseClassLibraryModel is not part of this source.");
        }
    }
}
