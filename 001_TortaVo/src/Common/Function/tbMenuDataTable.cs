namespace TortaVo.Common.Function
{
    /// <summary>
    /// 菜单表，同 TortaVo.Common.Files.DataSetInfo.tbMenuDataTable
    /// </summary>
    public class tbMenuDataTable : TortaVo.Common.Files.DataSetInfo.tbMenuDataTable
    {
    }
}
