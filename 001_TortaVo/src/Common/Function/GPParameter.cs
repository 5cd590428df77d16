using System.Data.SQLite;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// A named value for a statement run through SqlHelper (@Name in the SQL text).
    /// </summary>
    public class GPParameter
    {
        private string name;
        private object val;

        public GPParameter(string parameterName, object value)
        {
            name = parameterName;
            val = value;
        }

        public object getVal()
        {
            return val;
        }

        public void setVal(object value)
        {
            val = value;
        }

        /// <summary>
        /// The provider's parameter for the same name and value.
        /// </summary>
        internal SQLiteParameter ToSQLiteParameter()
        {
            return new SQLiteParameter(name, val);
        }

        internal static SQLiteParameter[] ToSQLiteParameters(GPParameter[] parameters)
        {
            if (parameters == null)
                return null;
            SQLiteParameter[] result = new SQLiteParameter[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                // An unset slot of a parameter array is left out, as if it weren't there.
                result[i] = parameters[i] == null ? null : parameters[i].ToSQLiteParameter();
            }
            return System.Array.FindAll(result, p => p != null);
        }
    }
}
