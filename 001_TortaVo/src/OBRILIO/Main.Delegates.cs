/*
 * Declares the nested delegate signatures of the partial Main form: three void callbacks, two
 * taking no arguments and one taking a string, plus a function of three strings returning int.
 */
#region Using



using System.Drawing.Drawing2D;
using System.Windows.Forms;


using TortaVo.Common.Controls;

using TortaVo.Common.Function;

using GPCY_Library;
using System.Web;

using TortaVo.OBRILIO;

#endregion

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// Summary description for Main.
    /// </summary>
    public partial class Main : TortaVo.GPSkin.Forms.SkinForm
    {
        private delegate void HeartbeatDelegate();
        private delegate void PacketReceivedDelegate(string data);
        private delegate void DisonnectedDelegate();
        private delegate int DelegateFunction(string TeleNo, string time, string DevID);
        /// <summary>
        /// The only public one, taking a TransmitState.
        /// </summary>
        public delegate void SetStateEventHandler(TortaVo.Common.Function.TransmitState state);
    }
}
