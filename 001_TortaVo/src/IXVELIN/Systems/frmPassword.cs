namespace TortaVo.IXVELIN.Systems
{
    /// <summary>
    /// 密码管理（菜单 Systems.frmPassword）：当前用户的密码修改，即 OBRILIO.PassWord
    /// </summary>
    public class frmPassword : TortaVo.OBRILIO.PassWord
    {
    }
}
