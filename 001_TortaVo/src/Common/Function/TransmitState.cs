namespace TortaVo.Common.Function
{
    /// <summary>
    /// 表示传输状态 (the state SocketManager reports through its SetState event)
    /// </summary>
    public enum TransmitState
    {
        Sending,
        SendCompleted,
        SendError,
        Receiving,
        ReceiveError
    }
}
