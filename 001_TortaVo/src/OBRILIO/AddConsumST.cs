namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 增加消费（触摸界面）：与标准版 AddConsumS 为同一点菜窗口
    /// </summary>
    public class AddConsumST : AddConsumS
    {
        public AddConsumST(string id, string state)
            : base(id, state)
        {
        }
    }
}
