namespace Model.JsonClass
{
    /// <summary>Which customer titles a sign query covers; the phone sends it as a number.</summary>
    public enum BtypeSetTitle { }
}
