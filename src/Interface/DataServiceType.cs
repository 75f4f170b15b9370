namespace WelreLix.Interface
{
    /// <summary>
    /// 数据服务类型
    /// </summary>
    public enum DataServiceType
    {
        WorkFlow
    }
}
