using System;
using System.Reflection;

namespace Model.JsonClass
{
    public partial class InsertP
    {
        /// <summary>The value of the named property as text ("" when it is unset or there is no such property).</summary>
        public string ValidateValue(string name)
        {
            PropertyInfo property = GetType().GetProperty(name);
            return property == null ? "" : Convert.ToString(property.GetValue(this, null)) ?? "";
        }

        /// <summary>Sets the named property to the value.</summary>
        public void Zx_setvalue(string name, string value)
        {
            PropertyInfo property = GetType().GetProperty(name);
            if (property != null)
                property.SetValue(this, value, null);
        }
    }
}
