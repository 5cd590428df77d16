/*
 * Declares the MainC form's state: its skinned buttons, panels, grids, list view and text boxes,
 * two UI timers, two background workers, two data tables and other helper objects. It also imports
 * a native wininet function that reports whether the machine has an internet connection. The
 * Dispose override releases the form's component container before the base form tears down its own
 * resources. Code in the rest of the partial class works through these private fields; only
 * CIDinfo can be reached from outside the form.
 */
using System.ComponentModel;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Threading;
using Newtonsoft.Json.Linq;
using TortaVo.GPSkin;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace TortaVo.OBRILIO
{
    public partial class MainC : TortaVo.GPSkin.Forms.SkinForm
    {

        /// <summary>
        /// Bound by name to wininet.dll. The default marshalling turns the Win32 BOOL result into a
        /// .NET bool, and the out parameter receives the connection-state flags. The declaration is
        /// private, so only MainC code can call it.
        /// </summary>
        [DllImport("wininet")]
        private extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        private PictureBox picLogo;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and has its own Timer type. An
        /// unqualified Timer would not compile as ambiguous. This Windows Forms timer raises Tick
        /// on the UI thread, so its handlers can touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Has the same UI-thread Windows Forms timer type as timer1, and is qualified for the same
        /// reason.
        /// </summary>
        private System.Windows.Forms.Timer timerLogin1;
        private Panel pnlSystem;
        private Panel panel1;
        private TortaVo.GPSkin.Buttons.GPButton linkLabel1;
        private TortaVo.GPSkin.Buttons.GPButton btnCloseSys;
        private TortaVo.GPSkin.Buttons.GPButton btnT03;
        private TortaVo.GPSkin.Buttons.GPButton btnT04;
        private TortaVo.GPSkin.Buttons.GPButton btnT02;
        private TortaVo.GPSkin.Buttons.GPButton btnT01;
        private TortaVo.GPSkin.Buttons.GPButton btnT07;
        private TortaVo.GPSkin.Buttons.GPButton btnT06;
        private TortaVo.GPSkin.Buttons.GPButton btnT05;
        private Panel pnlSysMenu;
        private Panel pnlFoot;
        private Panel panel8;
        private Label label33;
        private Panel panel7;
        private Label label32;
        private Panel pnlUser;
        private Label lbUser2;
        private Label lbUser1;
        private Panel panel2;
        private Panel pnlMain;
        private TortaVo.GPSkin.Buttons.GPButton btn3;
        private TortaVo.GPSkin.Buttons.GPButton btn6;
        private TortaVo.GPSkin.Buttons.GPButton btn9;
        private TortaVo.GPSkin.Buttons.GPButton btn10;
        private TortaVo.GPSkin.Buttons.GPButton yingxiao;
        private TortaVo.GPSkin.Buttons.GPButton btn11;
        private Label label5;
        private Panel pnlNum;
        private Label label4;
        private Label txtPrice;
        private TextBox txtID;
        private Button btnAli;
        private Button btnWX;
        private Button chkCard;
        private Button chkCoupon;
        private Label label1;
        private Panel panel9;
        private Panel panel11;
        private TortaVo.Common.Controls.NumTextBox txtPriceY;
        private Label label2;
        private Panel panel3;
        private DataGridView gvList;
        private Label lbCount;
        private Label label8;
        private Label lbYouhui;
        private Label label6;
        private TortaVo.Common.Controls.NumTextBox txtZhifu;
        private Label label9;
        private Label label12;
        private Label lbZhaoling;
        private Label label11;
        private TortaVo.Common.Controls.GpComboBox cmbDisCount;
        private Button btnOK;
        private ContextMenuStrip cMenu;
        private ToolStripMenuItem tsNum;
        private ToolStripMenuItem tsDel;
        private ToolStripMenuItem tsZeng;
        private ToolStripMenuItem tsCheng;
        private ListView gvConsum;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ImageList imageList1;
        /// <summary>
        /// These text columns are held as fields so code can refer to a specific column directly
        /// instead of looking it up by index or name.
        /// </summary>
        private DataGridViewTextBoxColumn MenuID0;
        private DataGridViewTextBoxColumn MenuName0;
        private DataGridViewTextBoxColumn UnitName0;
        private DataGridViewTextBoxColumn SPrice0;
        private DataGridViewTextBoxColumn Stock0;
        private DataGridViewTextBoxColumn IsGuqing0;
        private DataGridViewTextBoxColumn IsStock0;
        private DataGridViewTextBoxColumn CPrice0;
        private DataGridViewTextBoxColumn MPrice0;
        private DataGridViewTextBoxColumn Rate0;
        private DataGridViewTextBoxColumn MenuType0;
        private DataGridViewTextBoxColumn PlaceID0;
        private DataGridViewTextBoxColumn UnitID0;
        private DataGridViewTextBoxColumn ClassID0;
        private DataGridViewTextBoxColumn ClassName0;
        private DataGridViewTextBoxColumn IsCompo0;
        private DataGridViewTextBoxColumn IsDiscount0;
        private DataGridViewTextBoxColumn AutoCol;
        private Panel pnlCC;
        private Label txtPointCC;
        private CheckBox rdoJF;
        private Label txtMoneyCC;
        private CheckBox rdoCC;
        private Label txtFXCC;
        private Label label10;
        private Button btnCC;
        private Button btnOKCC;
        private Label lbMsgCC;
        private Label label13;
        private Label txtYSCC;
        private Label lbYSCC;
        private Label txtTypeCC;
        private Label lbTypeCC;
        private Label txtNameCC;
        private Label lbNameCC;
        private TextBox txtPWCC;
        private Label lbPW;
        private TextBox txtCardCC;
        private Label lbCardNum;
        private Panel pnlDJ;
        private TortaVo.Common.Controls.NumTextBox txtKaquan;
        private CheckBox chkKaquan;
        private ComboBox cmbType;
        private Label lbType;
        private Label xjDJ;
        private Label lbXJ;
        private Button btnOKDJ;
        private TextBox txtMemoDJ;
        private Label lbMemoDJ;
        private Label txtYSDJ;
        private Label lbYSDJ;
        private TortaVo.Common.Controls.NumTextBox txtDJ;
        private Label lbDJ;
        private Panel pnlWX;
        private PictureBox WxImg;
        private Button btnQRPrint;
        private Button WXQX;
        private TortaVo.Common.Controls.NumTextBox WXZF;
        private Label label14;
        private Label WXMSG;
        private TextBox txtTM;
        private Label lbPayTitle;
        private Label WXYS;
        private Label label15;
        private Button btnXD;
        private Button btnJD;
        private Button btnGD;
        private TortaVo.GPSkin.Buttons.GPButton btnT08;
        private TortaVo.GPSkin.Buttons.GPButton btn12;
        /// <summary>
        /// DoWork handlers on a BackgroundWorker run on a thread-pool thread. Controls on this form
        /// must only be updated from ProgressChanged or RunWorkerCompleted, or through Invoke.
        /// </summary>
        private BackgroundWorker worker1;
        private PictureBox ad_img;
        /// <summary>
        /// Fully qualified like the timers; it is the same DataTable type the System.Data import
        /// already provides.
        /// </summary>
        private System.Data.DataTable dtConsum;
        private System.Data.DataTable tbMember;
        /// <summary>
        /// Keeps one CustomerDisplay instance alive for as long as the form exists, so it is not
        /// recreated for each use.
        /// </summary>
        private CustomerDisplay disliay;
        /// <summary>
        /// CIDinfo is the only public field in the class, so it is the one value other classes can
        /// read or write directly on a MainC instance.
        /// </summary>
        public string CIDinfo;
        /// <summary>
        /// Declared static, so every MainC instance shares one delegate reference, and assigning it
        /// from one form replaces it for all of them.
        /// </summary>
        private static TortaVo.Common.Function.declareJD.JDOnKeyPress myOnKeyPress;
        /// <summary>
        /// Shares static storage across all MainC instances in the same way as myOnKeyPress.
        /// </summary>
        private static TortaVo.Common.Function.declareJD.funcTelReadNo myTelReadNo;
        private TakeAway frmTakeAway;
        private SocketManager socketManager;
        private string fileNames;
        private string safeFileNames;
        private string cip;
        /// <summary>
        /// This is a separate worker from worker1, so the two can run at the same time. Each one
        /// raises its own completion events.
        /// </summary>
        private BackgroundWorker worker;

        /// <summary>
        /// Disposing is true only when called through Dispose(). On the finalizer path it is false,
        /// and managed objects such as components must not be touched there.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check skips disposal when no component container was ever created, avoiding
            // a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs after the components are released, so the base form and its window are torn
            // down last.
            base.Dispose(disposing);
        }
    }
}
