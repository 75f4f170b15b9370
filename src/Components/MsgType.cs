namespace WelreLix.Components
{
    /// <summary>
    /// 提示信息的类型
    /// </summary>
    public enum MsgType
    {
        YesNo
    }
}
