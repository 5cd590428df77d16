namespace TortaVo.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    internal class Resources
    {
        private static System.Globalization.CultureInfo resourceCulture;
        private static System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("TortaVo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.IO.UnmanagedMemoryStream _0
        {
            get
            {
                return ResourceManager.GetStream("_0", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream _1
        {
            get
            {
                return ResourceManager.GetStream("_1", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream _2
        {
            get
            {
                return ResourceManager.GetStream("_2", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream _3
        {
            get
            {
                return ResourceManager.GetStream("_3", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream _4
        {
            get
            {
                return ResourceManager.GetStream("_4", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream _5
        {
            get
            {
                return ResourceManager.GetStream("_5", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream _6
        {
            get
            {
                return ResourceManager.GetStream("_6", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream _7
        {
            get
            {
                return ResourceManager.GetStream("_7", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream _8
        {
            get
            {
                return ResourceManager.GetStream("_8", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream _9
        {
            get
            {
                return ResourceManager.GetStream("_9", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ad
        {
            get
            {
                object obj = ResourceManager.GetObject("ad", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap alizx
        {
            get
            {
                object obj = ResourceManager.GetObject("alizx", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap baidu
        {
            get
            {
                object obj = ResourceManager.GetObject("baidu", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnAdd0
        {
            get
            {
                object obj = ResourceManager.GetObject("btnAdd0", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnAdd1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnAdd1", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnBack0
        {
            get
            {
                object obj = ResourceManager.GetObject("btnBack0", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnBK1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnBK1", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnBK2
        {
            get
            {
                object obj = ResourceManager.GetObject("btnBK2", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnBK3
        {
            get
            {
                object obj = ResourceManager.GetObject("btnBK3", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnDel0
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDel0", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnDel00
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDel00", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnDel01
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDel01", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnDel1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDel1", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnEdit00
        {
            get
            {
                object obj = ResourceManager.GetObject("btnEdit00", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnEdit01
        {
            get
            {
                object obj = ResourceManager.GetObject("btnEdit01", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }
        
        internal static System.Drawing.Bitmap btnExcel0
        {
            get
            {
                object obj = ResourceManager.GetObject("btnExcel0", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnExcel1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnExcel1", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnFind0
        {
            get
            {
                object obj = ResourceManager.GetObject("btnFind0", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnFind00
        {
            get
            {
                object obj = ResourceManager.GetObject("btnFind00", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnFind001
        {
            get
            {
                object obj = ResourceManager.GetObject("btnFind001", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnFind01
        {
            get
            {
                object obj = ResourceManager.GetObject("btnFind01", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnFind1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnFind1", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnFind11
        {
            get
            {
                object obj = ResourceManager.GetObject("btnFind11", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnFind12
        {
            get
            {
                object obj = ResourceManager.GetObject("btnFind12", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnFind2
        {
            get
            {
                object obj = ResourceManager.GetObject("btnFind2", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnFind21
        {
            get
            {
                object obj = ResourceManager.GetObject("btnFind21", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnMin1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnMin1", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnMin2
        {
            get
            {
                object obj = ResourceManager.GetObject("btnMin2", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnNew00
        {
            get
            {
                object obj = ResourceManager.GetObject("btnNew00", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnNew01
        {
            get
            {
                object obj = ResourceManager.GetObject("btnNew01", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnNew011
        {
            get
            {
                object obj = ResourceManager.GetObject("btnNew011", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnPrice1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnPrice1", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnPrice2
        {
            get
            {
                object obj = ResourceManager.GetObject("btnPrice2", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnPrint0
        {
            get
            {
                object obj = ResourceManager.GetObject("btnPrint0", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnPrint00
        {
            get
            {
                object obj = ResourceManager.GetObject("btnPrint00", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnPrint01
        {
            get
            {
                object obj = ResourceManager.GetObject("btnPrint01", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnPrint1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnPrint1", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnPrint11
        {
            get
            {
                object obj = ResourceManager.GetObject("btnPrint11", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnPrint2
        {
            get
            {
                object obj = ResourceManager.GetObject("btnPrint2", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnQuery0
        {
            get
            {
                object obj = ResourceManager.GetObject("btnQuery0", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnQuery1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnQuery1", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap btnTagPrint0
        {
            get
            {
                object obj = ResourceManager.GetObject("btnTagPrint0", resourceCulture);
                return (System.Drawing.Bitmap)(obj);
            }
        }

        internal static System.Drawing.Bitmap ButtonBack {
            get {
                object obj = ResourceManager.GetObject("ButtonBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CancelBooking1 {
            get {
                object obj = ResourceManager.GetObject("CancelBooking1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CancelBooking2 {
            get {
                object obj = ResourceManager.GetObject("CancelBooking2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap caption {
            get {
                object obj = ResourceManager.GetObject("caption", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap caption1 {
            get {
                object obj = ResourceManager.GetObject("caption1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Chaxun1 {
            get {
                object obj = ResourceManager.GetObject("Chaxun1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap chexiao1 {
            get {
                object obj = ResourceManager.GetObject("chexiao1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap chexiao2 {
            get {
                object obj = ResourceManager.GetObject("chexiao2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap chongzhi {
            get {
                object obj = ResourceManager.GetObject("chongzhi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ComboIcon {
            get {
                object obj = ResourceManager.GetObject("ComboIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CState1
        {
            get
            {
                object obj = ResourceManager.GetObject("CState1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CState2
        {
            get
            {
                object obj = ResourceManager.GetObject("CState2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap daijia
        {
            get
            {
                object obj = ResourceManager.GetObject("daijia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dayin
        {
            get
            {
                object obj = ResourceManager.GetObject("dayin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dayin1
        {
            get
            {
                object obj = ResourceManager.GetObject("dayin1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dianhua
        {
            get
            {
                object obj = ResourceManager.GetObject("dianhua", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dzp {
            get {
                object obj = ResourceManager.GetObject("dzp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap eleme {
            get {
                object obj = ResourceManager.GetObject("eleme", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Empty1 {
            get {
                object obj = ResourceManager.GetObject("Empty1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Empty11 {
            get {
                object obj = ResourceManager.GetObject("Empty11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EndBooking1 {
            get {
                object obj = ResourceManager.GetObject("EndBooking1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EndBooking2 {
            get {
                object obj = ResourceManager.GetObject("EndBooking2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gengduo {
            get {
                object obj = ResourceManager.GetObject("gengduo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gengduo1 {
            get {
                object obj = ResourceManager.GetObject("gengduo1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ggk {
            get {
                object obj = ResourceManager.GetObject("ggk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap haocanyin {
            get {
                object obj = ResourceManager.GetObject("haocanyin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Hebing1 {
            get {
                object obj = ResourceManager.GetObject("Hebing1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap huodaofukuan {
            get {
                object obj = ResourceManager.GetObject("huodaofukuan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgB {
            get {
                object obj = ResourceManager.GetObject("imgB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Jiaoban1 {
            get {
                object obj = ResourceManager.GetObject("Jiaoban1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap jujuetuikuan {
            get {
                object obj = ResourceManager.GetObject("jujuetuikuan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap loading {
            get {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap meishiwang {
            get {
                object obj = ResourceManager.GetObject("meishiwang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap meituan {
            get {
                object obj = ResourceManager.GetObject("meituan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap meituansongcan1 {
            get {
                object obj = ResourceManager.GetObject("meituansongcan1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap meituansongcan2 {
            get {
                object obj = ResourceManager.GetObject("meituansongcan2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap msw1 {
            get {
                object obj = ResourceManager.GetObject("msw1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NewBooking1 {
            get {
                object obj = ResourceManager.GetObject("NewBooking1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewBooking2 {
            get {
                object obj = ResourceManager.GetObject("NewBooking2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NoPay {
            get {
                object obj = ResourceManager.GetObject("NoPay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NoPic {
            get {
                object obj = ResourceManager.GetObject("NoPic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OKPay {
            get {
                object obj = ResourceManager.GetObject("OKPay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap paihao {
            get {
                object obj = ResourceManager.GetObject("paihao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap paotui {
            get {
                object obj = ResourceManager.GetObject("paotui", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap qiantai {
            get {
                object obj = ResourceManager.GetObject("qiantai", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap qianxiang0 {
            get {
                object obj = ResourceManager.GetObject("qianxiang0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap qianxiang01 {
            get {
                object obj = ResourceManager.GetObject("qianxiang01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap qianxiang02 {
            get {
                object obj = ResourceManager.GetObject("qianxiang02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap QR_WEIXIN {
            get {
                object obj = ResourceManager.GetObject("QR_WEIXIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QR_WEIXIN1 {
            get {
                object obj = ResourceManager.GetObject("QR_WEIXIN1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap querendingdan1 {
            get {
                object obj = ResourceManager.GetObject("querendingdan1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap querendingdan2 {
            get {
                object obj = ResourceManager.GetObject("querendingdan2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanQR0 {
            get {
                object obj = ResourceManager.GetObject("scanQR0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanQR1 {
            get {
                object obj = ResourceManager.GetObject("scanQR1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanQR2 {
            get {
                object obj = ResourceManager.GetObject("scanQR2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SongCan1 {
            get {
                object obj = ResourceManager.GetObject("SongCan1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap subAdd0 {
            get {
                object obj = ResourceManager.GetObject("subAdd0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap subAdd1 {
            get {
                object obj = ResourceManager.GetObject("subAdd1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Table0 {
            get {
                object obj = ResourceManager.GetObject("Table0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Table1 {
            get {
                object obj = ResourceManager.GetObject("Table1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Table2 {
            get {
                object obj = ResourceManager.GetObject("Table2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Table3 {
            get {
                object obj = ResourceManager.GetObject("Table3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap titleBack {
            get {
                object obj = ResourceManager.GetObject("titleBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tongyituikuan {
            get {
                object obj = ResourceManager.GetObject("tongyituikuan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wancheng1 {
            get {
                object obj = ResourceManager.GetObject("wancheng1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wancheng2 {
            get {
                object obj = ResourceManager.GetObject("wancheng2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wenhao {
            get {
                object obj = ResourceManager.GetObject("wenhao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wxzx {
            get {
                object obj = ResourceManager.GetObject("wxzx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Yingxiao {
            get {
                object obj = ResourceManager.GetObject("Yingxiao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Yuding1 {
            get {
                object obj = ResourceManager.GetObject("Yuding1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zaixianzhifu {
            get {
                object obj = ResourceManager.GetObject("zaixianzhifu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zhengcan {
            get {
                object obj = ResourceManager.GetObject("zhengcan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Zhihui1 {
            get {
                object obj = ResourceManager.GetObject("Zhihui1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zijisongcan1 {
            get {
                object obj = ResourceManager.GetObject("zijisongcan1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zijisongcan2 {
            get {
                object obj = ResourceManager.GetObject("zijisongcan2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.IO.UnmanagedMemoryStream 准备入座
        {
            get
            {
                return ResourceManager.GetStream("准备入座", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream 取餐
        {
            get
            {
                return ResourceManager.GetStream("取餐", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream 号
        {
            get
            {
                return ResourceManager.GetStream("号", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream 呼叫
        {
            get
            {
                return ResourceManager.GetStream("呼叫", resourceCulture);
            }
        }

        internal static System.Drawing.Icon 圆16
        {
            get
            {
                object obj = ResourceManager.GetObject("圆16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon 圆16黑
        {
            get
            {
                object obj = ResourceManager.GetObject("圆16黑", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon 圆48
        {
            get
            {
                object obj = ResourceManager.GetObject("圆48", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap 圆形
        {
            get
            {
                object obj = ResourceManager.GetObject("圆形", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.IO.UnmanagedMemoryStream 确认
        {
            get
            {
                return ResourceManager.GetStream("确认", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream 美食网订餐
        {
            get
            {
                return ResourceManager.GetStream("美食网订餐", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream 订单
        {
            get
            {
                return ResourceManager.GetStream("订单", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream 请
        {
            get
            {
                return ResourceManager.GetStream("请", resourceCulture);
            }
        }
    }
}
