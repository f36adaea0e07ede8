namespace Tool
{
    /// <summary>A proxy of hidden numbers; its table is not part of this source.</summary>
    public static partial class ComparisonCodeMap
    {
        public static int Code(int index) { throw new Support.HiddenLiteralException("The member that ComparisonCodeMap.Code stands for is hidden; it is not part of this source."); }
    }
}
