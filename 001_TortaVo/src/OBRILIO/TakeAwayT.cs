namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 电话外卖（触屏）：与 TakeAway 相同
    /// </summary>
    public class TakeAwayT : TakeAway
    {
        public TakeAwayT(string tel)
            : base(tel)
        {
        }
    }
}
