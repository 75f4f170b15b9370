/*
 * Turns a database cell into a bool: null and DBNull give false, and any other value goes to
 * Convert.ToBoolean, which throws on text other than "true" or "false".
 */
using System;

namespace WelreLix.Lib.CommonLib
{
    /// <summary>
    /// 数据转换
    /// </summary>
    public static class DataLib
    {
        /// <summary>
        /// 转为布尔值, 空值为假
        /// </summary>
        public static bool ObjectToBoolean(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return false;
            return Convert.ToBoolean(obj);
        }
    }
}
