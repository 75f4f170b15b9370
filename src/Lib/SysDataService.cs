/*
 * Stores DataSets as AES-encrypted XML files. Each file holds the IV followed by the encrypted
 * XML, and both directions use one fixed key. Reading loads the schema file first and then
 * decrypts the data into the tables it defines. FindFile resolves paths written with backslashes
 * or in a different letter case on case-sensitive file systems.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using WelreLix.Interface;

namespace WelreLix.Lib
{
    /// <summary>
    /// 用户数据服务: XML 数据以 AES 加密保存, 文件开头是初始向量
    /// </summary>
    public class SysDataService : ISysDataService
    {
        /// <summary>
        /// The string has 32 ASCII characters, so the key is 32 bytes and AES runs with a 256-bit
        /// key.
        /// </summary>
        static readonly byte[] _key = Encoding.ASCII.GetBytes("WelreLix.UserData.XmlEncrypt.Key");

        /// <summary>
        /// 读取模式文件, 再解密读取数据文件; 没有数据文件时返回空表
        /// </summary>
        public DataSet GetXmlEncryptData(string schemaPath, string dataPath)
        {
            DataSet _ds = new DataSet();
            // The schema is loaded first so the tables exist even when there is no data file.
            _ds.ReadXmlSchema(FindFile(schemaPath));
            dataPath = FindFile(dataPath);
            // With no data file, the caller gets the schema's tables with no rows.
            if (File.Exists(dataPath))
            {
                using (Aes _aes = Aes.Create())
                using (FileStream _fs = File.OpenRead(dataPath))
                {
                    // BlockSize is 128 bits, so the IV is 16 bytes, the same count SaveXmlData
                    // writes at the start of the file.
                    byte[] _iv = new byte[_aes.BlockSize / 8];
                    _fs.Read(_iv, 0, _iv.Length);
                    // IgnoreSchema keeps the schema loaded above and drops elements the schema
                    // does not define.
                    using (CryptoStream _cs = new CryptoStream(_fs, _aes.CreateDecryptor(_key, _iv), CryptoStreamMode.Read))
                        _ds.ReadXml(_cs, XmlReadMode.IgnoreSchema);
                }
            }
            return _ds;
        }

        /// <summary>
        /// 加密保存数据, 文件夹不存在时创建
        /// </summary>
        public void SaveXmlData(DataSet ds, string path)
        {
            path = FindFile(path);
            // The folder is created first, because File.Create does not create missing folders.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Aes _aes = Aes.Create())
            using (FileStream _fs = File.Create(path))
            {
                // Aes.Create makes a fresh random IV, so each save has a new IV, which is stored
                // unencrypted ahead of the data.
                _fs.Write(_aes.IV, 0, _aes.IV.Length);
                using (CryptoStream _cs = new CryptoStream(_fs, _aes.CreateEncryptor(_key, _aes.IV), CryptoStreamMode.Write))
                    ds.WriteXml(_cs);
            }
        }

        /// <summary>
        /// "\\" 换成本平台的分隔符; 文件不存在时, 取同一文件夹中名字只有大小写不同的文件
        /// </summary>
        static string FindFile(string path)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            string _folder = Path.GetDirectoryName(path);
            // An existing path, or one whose folder is missing, is returned unchanged. For
            // example, "UserData\\t_tasks.xml" becomes "UserData/t_tasks.xml" on Linux, and if
            // only "T_TASKS.XML" is there, that file's path is returned.
            if (File.Exists(path) || !Directory.Exists(_folder))
                return path;
            return Directory.GetFiles(_folder).FirstOrDefault(f =>
                string.Equals(Path.GetFileName(f), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase)) ?? path;
        }
    }
}
