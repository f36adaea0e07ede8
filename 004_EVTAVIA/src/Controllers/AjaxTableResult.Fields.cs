namespace EVTAVIA.Controllers
{
    /// <summary>A page of a table for the grids: its rows, the total row count, and whether the page holds rows.</summary>
    public partial class AjaxTableResult<T>
    {
        public object Data { get; set; }
        public int RowCount { get; set; }
        public bool isSuccess { get; set; }
    }
}
