namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 预订开台（触摸界面）：与 CheckInB 为同一窗口
    /// </summary>
    public class CheckInBT : CheckInB
    {
        public CheckInBT(string id)
            : base(id)
        {
        }
    }
}
