namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 触屏收银主界面（TBSystemConfig.IsUseTouch=2）：与收银台主界面 MainC 相同
    /// </summary>
    public class MainT : MainC
    {
    }
}
