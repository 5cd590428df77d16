using System;
using System.Data;

namespace TortaVo.Common.Files
{
    /// <summary>
    /// 程序中使用的数据集
    /// </summary>
    public class DataSetInfo : DataSet
    {
        /// <summary>
        /// 菜单表（TBProgram 的菜单项：层级、中文标题、外文标题、窗体路径、快捷键）
        /// </summary>
        public class tbMenuDataTable : DataTable
        {
            public tbMenuDataTable()
            {
                this.TableName = "tbMenu";
                this.Columns.Add("MenuTire", typeof(string));
                this.Columns.Add("MenuTitle0", typeof(string));
                this.Columns.Add("MenuTitle1", typeof(string));
                this.Columns.Add("MenuPath", typeof(string));
                this.Columns.Add("Keys", typeof(string));
                this.PrimaryKey = new DataColumn[] { this.Columns["MenuTire"] };
            }
        }
    }
}
