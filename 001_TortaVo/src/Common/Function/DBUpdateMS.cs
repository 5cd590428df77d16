/*
 * Holds a database check that does no querying and always reports success by returning true.
 */
#region

using System.Data.SqlClient;
using System.Windows.Forms;
using TortaVo.Common.Function;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

#endregion

namespace TortaVo.Common.Function {
    public class DBUpdateMS {
        public bool checkDB() {
            return true;
        }
    }
}
