using System;
using System.IO;

namespace WelreLix.Lib
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class GlobalVar
    {
        /// <summary>
        /// 程序信息
        /// </summary>
        public static AppInfoData AppInfo { get; } = new AppInfoData();

        /// <summary>
        /// 模式文件夹与用户数据文件夹, 默认在程序旁边
        /// </summary>
        public class AppInfoData
        {
            /// <summary>
            /// 模式文件夹, 不以分隔符结尾
            /// </summary>
            public string XmlSchemaPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema");

            /// <summary>
            /// 用户数据文件夹, 以分隔符结尾
            /// </summary>
            public string XmlUserDataPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserData") + Path.DirectorySeparatorChar;
        }
    }
}
