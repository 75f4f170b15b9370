using System.Data;

namespace WelreLix.Interface
{
    /// <summary>
    /// 系统数据服务
    /// </summary>
    public interface ISysDataService
    {
        /// <summary>
        /// 按模式文件读取加密的数据文件
        /// </summary>
        DataSet GetXmlEncryptData(string schemaPath, string dataPath);

        /// <summary>
        /// 加密保存数据
        /// </summary>
        void SaveXmlData(DataSet ds, string path);
    }
}
