namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 顾客开单（标准界面）：与触摸版 CheckInST 为同一开台窗口
    /// </summary>
    public class CheckInS : CheckInST
    {
        public CheckInS(string id, string state)
            : base(id, state)
        {
        }
    }
}
