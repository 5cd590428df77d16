using System;
using System.Data;

namespace TortaVo.Common.Reports
{
    /// <summary>
    /// 单据打印数据集：入库单（Purchase）、退货单（Returns）的商品明细
    /// </summary>
    public class dsReport : DataSet
    {
        private DataTable purchase;
        private DataTable returns;

        public dsReport()
        {
            this.DataSetName = "dsReport";
            purchase = CreateListTable("Purchase");
            returns = CreateListTable("Returns");
            this.Tables.Add(purchase);
            this.Tables.Add(returns);
        }

        /// <summary>
        /// 入库单明细
        /// </summary>
        public DataTable Purchase
        {
            get { return purchase; }
        }

        /// <summary>
        /// 退货单明细
        /// </summary>
        public DataTable Returns
        {
            get { return returns; }
        }

        private static DataTable CreateListTable(string name)
        {
            DataTable dt = new DataTable(name);
            dt.Columns.Add("商品编码", typeof(string));
            dt.Columns.Add("商品名称", typeof(string));
            dt.Columns.Add("单价", typeof(string));
            dt.Columns.Add("数量", typeof(string));
            dt.Columns.Add("金额", typeof(string));
            return dt;
        }
    }
}
