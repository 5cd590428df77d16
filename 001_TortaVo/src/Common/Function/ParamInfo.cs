using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// Process-wide settings and hand-off values. All are static, so every form reads and writes
    /// the same copy for the life of the process. Most flags are strings compared as text, so "1"
    /// and "01" differ. AddMemoS writes ADD_MEMO and BACK_NUM for its caller, and CaiwuS stamps
    /// USER_NAME into each record it saves. LANGUAGE_FLAG must stay an integer string, because
    /// AddMemoS converts it and splices it into a column name.
    /// </summary>
    public class ParamInfo
    {
        /// <summary>
        /// A static reference keeps the form object reachable until this field is reassigned or
        /// cleared.
        /// </summary>
        public static Form FRM_CHECKOUT;
        /// <summary>
        /// 语言选择的值  0-中文 1-英文 2-日文 
        /// </summary>
        public static string LANGUAGE_FLAG = "0";
        /// <summary>
        /// 连接字符串
        /// </summary>
        public static string STR_COM="";
        /// <summary>
        /// 用户
        /// </summary>
        public static string USER_ID = "0001";
        /// <summary>
        /// 用户名
        /// </summary>
        public static string USER_NAME = "";

        /// <summary>
        /// Kept as text so the leading zero in "01" survives.
        /// </summary>
        public static string PLACE_ID = "01";
        public static string PLACE_NM = "";
        /// <summary>
        /// 工位
        /// </summary>
        public static string COUNTER_ID = "1";

        /// <summary>
        /// 是否显示ID_计数
        /// </summary>
        public static string PING_YN = "1";

        /// <summary>
        /// 登陆类型 0：桌面版 1：触屏版 2：服务器管理
        /// </summary>
        public static int LOGIN_GUBUM = 0;
         /// <summary>
        /// 本机 服务器ip
        /// </summary>
        public static string SERVER_IP = "";
        /// <summary>
        /// vpn用户id
        /// </summary>
        public static string VPN_ID = "";
        /// <summary>
        /// vpn用户密码
        /// </summary>
        public static string VPN_PW = "";

        /// <summary>
        /// 统一餐厅id
        /// </summary>
        public static string SHOP_ID = "";
        /// <summary>
        /// 统一餐厅id
        /// </summary>
        public static string SHOP_ID1 = "";
        /// <summary>
        /// 统一餐厅名
        /// </summary>
        public static string SHOP_NM = "";

        /// <summary>
        /// 是否是连锁店 false：不是 true：是
        /// </summary>
        public static bool CHAIN_MEM = false;
        /// <summary>
        /// 压金单是否打印
        /// </summary>
        public static int YAJIN_PRINT = 0;
        /// <summary>
        /// 是否营业 false:未营业 true：营业中
        /// </summary>
        public static bool YINGYE = false;
        /// <summary>
        /// 摄像头权限
        /// </summary>
        public static bool CAMERA = false;

        /// <summary>
        /// 系统时间
        /// </summary>
        public static string SYS_DATE = "";

        /// <summary>
        /// These start empty, so a check against "0" or "1" matches neither until they are
        /// assigned.
        /// </summary>
        public static string PHONE = "";
        public static string ADDRESS = "";
        public static string ISPOINT = "";
        public static string ISCOUPON = "";
        public static string ISPOINTSETTLE = "";
        public static string WRITECARDID = "";
        public static string ISROUNDING = "";
        public static string COUNTERPRINTWIDTH = "";
        public static string COOKPRINTWIDTH = "";
        public static string CHUANPRINTWIDTH = "";

        public static string PRINTPAGE0 = "";

        
        public static string PRINTBACK = "";

        public static string PRINTPAGE1 = "";

        public static string PRINTTYPE1 = "";

        public static string ISPRINTSEND = "";

        public static string PRINTTYPE2 = "";

        public static string ISUSEPOS = "";

        public static string ISUSETOUCH = "";

        public static string PRINTNUMTYPE = "";

        public static string ISDIRECTLY = "";

        public static string STOCKSALE = "";

        public static string PRINTCOOK = "";

        public static string PRINTTAG = "";

        /// <summary>
        /// 下单备注
        /// </summary>
        public static string ADD_MEMO = "";

        /// <summary>
        /// 退菜或赠送数量
        /// </summary>
        public static string BACK_NUM = "0";

        /// <summary>
        /// 转台标识
        /// </summary>
        public static string CHANGE_TABLE = "";
        /// <summary>
        /// 是否是负责人账号 0:是   1:否
        /// </summary>
        public static string ADMIN_CHANGE = "0";

        #region V1.0.0.9 快餐版改高峰期出餐号
        /// <summary>
        /// 食物出餐号
        /// </summary>
        public static string KEXIAN = "0";
        #endregion

        #region V1.0.1.0 称端口
        /// <summary>
        /// 称端口
        /// </summary>
        public static string CHENG_PORT = "0";

        #endregion

        #region V1.0.1.1
        /// <summary>
        /// 称是否有重量
        /// </summary>
        public static string ZHONG_LIANG = "0";
        #endregion

        #region v1.0.2.0 微信支付
        /// <summary>
        /// Like ALI_PAY this starts empty, so it equals neither "0" nor "1" until assigned.
        /// </summary>
        public static string WEIXIN_PAY = "";
        /// <summary>
        /// 支付宝支付开关
        /// </summary>
        public static string ALI_PAY = "";
        #endregion

        #region v1.0.2.1强行结账控制
        /// <summary>
        /// 强行结账控制 0：打开 1：关闭
        /// </summary>
        public static string QIANXIANG = "0";
        #endregion

        #region v1.0.2.8条形码设定
        /// <summary>
        /// 菜单打印条形码
        /// </summary>
        public static string PRINT_BARCODE ="0";

        #endregion

        #region v1.0.3.2 修改餐道相关
        /// <summary>
        /// 美团门店账户
        /// </summary>
        public static string MEITUAN_ID = "";
        /// <summary>
        /// 美团门店key
        /// </summary>
        public static string MEITUAN_KEY = "";
        /// <summary>
        /// 美团外卖授权码
        /// </summary>
        public static string MEITUAN_WAIMAI = "";
        /// <summary>
        /// 美团团购授权码
        /// </summary>
        public static string MEITUAN_TUANGOU = "";
        /// <summary>
        /// 美团闪惠授权码
        /// </summary>
        public static string MEITUAN_SHANHUI = "";
        /// <summary>
        /// 饿了么订单前缀
        /// </summary>
        public static string CHEDAN_CD = "";
        /// <summary>
        /// 饿了么订单名称
        /// </summary>
        public static string CHEDAN_NM = "";

        /// <summary>
        /// 饿了么key
        /// </summary>
        public static string ELEME_KEY = "";
        /// <summary>
        /// 饿了么secret
        /// </summary>
        public static string ELEME_SECRET = "";
        /// <summary>
        /// 饿了么token
        /// </summary>
        public static string ELEME_TOKEN = "";
        /// <summary>
        /// 饿了么E代码
        /// </summary>
        public static string ELEME_SHOPID = "";

        /// <summary>
        /// 配送人员电话
        /// </summary>
        public static string SONGCAN_TEL = "";
        /// <summary>
        /// 配送人员姓名
        /// </summary>
        public static string SONGCAN_NM = "";

        /// <summary>
        /// 考勤开关
        /// </summary>
        public static string KAOQIN = "0";
        /// <summary>
        /// 标签字号 0：28 1：22
        /// </summary>
        public static string TAG_FONT = "0";
        /// <summary>
        /// 后厨单打印会员价 0：不打印 1：打印
        /// </summary>
        public static string PRINT_MEM_PRICE = "0";

        #endregion

        /// <summary>
        /// 广告语
        /// </summary>
        public static string GUANGGAOYU = "";

        #region v1.0.3.3
        /// <summary>
        /// 声音
        /// </summary>
        public static System.Media.SoundPlayer player = new System.Media.SoundPlayer(TortaVo.Properties.Resources.美食网订餐);
        #endregion

        /// <summary>
        /// 订单号
        /// </summary>
        public static string ORDERS = "";

        #region v1.0.3.6 修改
        /// <summary>
        /// 打印前厅传菜单 0:正反桌号 1：区域+台号
        /// </summary>
        public static string PRINT_CHUANCAI = "0";
        /// <summary>
        /// 非美团外卖后厨单是否打印备菜
        /// </summary>
        public static string PRINT_BEICAI = "";
        #endregion

        /// <summary>
        /// 打印客户单与后厨单二维码打印
        /// </summary>
        public static string PRINT_QRCODE = "1";
        /// <summary>
        /// 预约确认时间范围 时间:10
        /// </summary>
        public static string DATA_DATE = "1";

        /// <summary>
        /// 客户帐单上是否打印二维码
        /// </summary>
        public static string JIEZHANG_QRCODE = "0";

        /// <summary>
        /// 1:微硕、 2：腾讯
        /// </summary>
        public static string WEIXIN_TYPE = "0";

        /// <summary>
        /// 好餐饮年费
        /// </summary>
        public static string HAOCANYIN_NIANFEI = "500";

        /// <summary>
        /// 甜点出菜号
        /// </summary>
        public static string CHAN_NUM = "0";

        /// <summary>
        /// 会员已点菜是否可打印
        /// </summary>
        public static string MEM_ID = "0";

        /// <summary>
        /// 不集中特价计入会员折扣
        /// </summary>
        public static string MEM_DIS = "1";
        public static string imgUrl = "[45/*YUIdse..e;]";
        public static string HTTPS = "http://www.";
    }
}
