using System.Data.SQLite;
using System.Text.RegularExpressions;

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
        /// The provider's parameter for the same value, named as the placeholder of the SQL text
        /// that the name stands for: callers may leave out the '@' or write another case, as SQL
        /// Server allows, while SQLite matches names exactly.
        /// </summary>
        internal SQLiteParameter ToSQLiteParameter(string cmdText)
        {
            string bare = name.TrimStart('@', ':', '$');
            Match m = Regex.Match(cmdText ?? "", "[@:$]" + Regex.Escape(bare) + @"\b", RegexOptions.IgnoreCase);
            return new SQLiteParameter(m.Success ? m.Value : name, val);
        }

        internal static SQLiteParameter[] ToSQLiteParameters(GPParameter[] parameters, string cmdText)
        {
            if (parameters == null)
                return null;
            SQLiteParameter[] result = new SQLiteParameter[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                // An unset slot of a parameter array is left out, as if it weren't there.
                result[i] = parameters[i] == null ? null : parameters[i].ToSQLiteParameter(cmdText);
            }
            return System.Array.FindAll(result, p => p != null);
        }
    }
}
