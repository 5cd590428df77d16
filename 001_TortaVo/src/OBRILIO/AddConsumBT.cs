namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 快餐台点单结账（触屏）：与 AddConsumB 相同
    /// </summary>
    public class AddConsumBT : AddConsumB
    {
        public AddConsumBT(string id)
            : base(id)
        {
        }
    }
}
