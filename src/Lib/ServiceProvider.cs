/*
 * Gives every caller the same SysDataService instance, created once when the class is first used.
 */
using WelreLix.Interface;

namespace WelreLix.Lib
{
    /// <summary>
    /// 服务提供者
    /// </summary>
    public static class ServiceProvider
    {
        static readonly ISysDataService _sysDataService = new SysDataService();

        /// <summary>
        /// 系统数据服务
        /// </summary>
        public static ISysDataService GetSysDataService()
        {
            return _sysDataService;
        }
    }
}
