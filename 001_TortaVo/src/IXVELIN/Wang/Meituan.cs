namespace TortaVo.IXVELIN.Wang
{
    /// <summary>
    /// 美团管理（菜单 Wang.Meituan）：美团菜品映射与菜单上传，即 MT_Caipin
    /// </summary>
    public class Meituan : MT_Caipin
    {
    }
}
