using System.Data;

namespace Model
{
    /// <summary>A named input parameter of a command.</summary>
    public partial class ParamEntity : IDataParameter
    {
        /// <summary>
        /// Only the name and value are set here. The type defaults to DbType.String and the
        /// direction to Input until a caller changes them.
        /// </summary>
        public ParamEntity(string parameterName, object value) { ParameterName = parameterName; Value = value; }
        public DbType DbType { get; set; } = DbType.String;
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        /// <summary>
        /// IsNullable has no setter and is fixed at true for every instance.
        /// </summary>
        public bool IsNullable => true;
        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public object Value { get; set; }
    }
}
