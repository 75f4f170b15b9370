namespace WelreLix.Lib.SystemLib
{
    /// <summary>
    /// 系统库
    /// </summary>
    public static class SysLib
    {
        /// <summary>
        /// 主表状态
        /// </summary>
        public enum MasterState
        {
            New,
            Edit
        }
    }
}
