namespace Model
{
    /// <summary>The JSON answer of an Ajax action.</summary>
    public class AjaxResult
    {
        public bool success { get; set; }
        public object data { get; set; }
        public string msg { get; set; }
    }
}
