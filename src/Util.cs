/*
 * Helpers for the selector. InitDBConnection reads the data source from resident.ini beside the
 * executable, opens a first connection with a preset string, and reads the stored password of the
 * fixed schema user from a table. It then passes that password through the native Decrypt import
 * and replaces OracleDataAccess.ConnectionString with a string built for that user. The file also
 * reads INI values, escapes text for DataView.RowFilter LIKE conditions, and defines a small
 * name/value pair class.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml.Serialization;
using Medical.Control.DictionarySelector.Data;

namespace Medical.Control.DictionarySelector
{
    public class Util
    {

        /// <summary>
        /// Native imports with default string marshalling; they resolve only when the DLL can be
        /// found at run time.
        /// </summary>
        [DllImport("EncryptText.dll")]
        public static extern string Encrypt(string input);

        [DllImport("EncryptText.dll")]
        public static extern string Decrypt(string input);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);


        /// <summary>
        /// 连接数据库
        /// </summary>
        public static void InitDBConnection()
        {
            string url = "";  
            string userName = "sd_hospital";
            //sd_hospital是HIS系统数据库所有者（不允许更改）
            string password = "";

            // Built with "/" after StartupPath, which Windows accepts as a path separator.
            string iniPath = System.Windows.Forms.Application.StartupPath + "/resident.ini";
            try
            {
                //判断配置文件是否存在
                if (!ExistIniFile(iniPath))
                {
                    throw new Exception("找不到配置文件！配置文件的正确路径为【" + Path.GetFullPath(iniPath) + "】！");
                }
                else
                {
                    // A missing section or key yields "", the default passed to the API, which
                    // leads to the prompt below.
                    url = ReadValueFromIniFile("main", "datasource", iniPath);
                    if (url == null || url == "")
                    {
                        if (MessageBox.Show("配置信息读取错误，是否启用默认设置？", "辅助输入法", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            url = "defaultdb.example";
                        }
                        else
                        {
                            throw new Exception("配置信息读取错误！");
                        }
                    }


                    // The connection string must be set before OpenConnection; this first
                    // connection is used only to read the password.
                    OracleDataAccess.ConnectionString = "Data Source=" + url + "; uid=<USER>; password=<PASSWORD>";

                    OracleDataAccess.OpenConnection();
                    string sql = "select SJKMM0 from sd_hospital.xt_DBMS00 where SJKYH0='" + userName + "' and SYZT00='1'";

                    DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                    // Only the first column of the first row is used; an empty result throws
                    // instead.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        //获取加密的登录密码
                        password = ds.Tables[0].Rows[0][0].ToString();
                        //解密
                        password = Decrypt(password.Trim());
                    }
                    else
                    {
                        throw new Exception("找不到指定的数据库用户名！");
                    }

                    // Only the string is replaced; this method does not reopen the connection
                    // afterwards.
                    OracleDataAccess.ConnectionString = "Data Source=" + url + "; uid=" + userName + "; password=" + password;
                }
            }
            catch (Exception err)
            {
                // Only the message is kept; the original exception type and stack trace are lost.
                throw new Exception(err.Message);
            }
        }


        /// <summary>
        /// 读取INI文件指定属性值
        /// </summary>
        /// <param name="Section">节块</param>
        /// <param name="Key">索引键</param>
        /// <param name="filePath">文件路径名</param>
        /// <returns>索引键的指定值</returns>
        public static string ReadValueFromIniFile(string Section, string Key, string filePath)
        {
            StringBuilder retVal = new StringBuilder(255);
            // The buffer holds 255 characters, so GetPrivateProfileString truncates longer values;
            // the return count is ignored.
            int rc = GetPrivateProfileString(Section, Key, "", retVal, 255, filePath);
            return retVal.ToString();
        }

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="filePath">路径文件</param>
        /// <returns>文件是否存在[true存在，false不存在]</returns>
        public static bool ExistIniFile(string filePath)
        {
            return File.Exists(filePath);
        }

        /// <summary>
        /// 转义 DataView.RowFilter 中 like 条件的值：通配符与引号按原字符匹配
        /// </summary>
        /// <param name="value">录入的检索内容</param>
        /// <returns>可直接放进 like '…' 的值</returns>
        internal static string EscapeLikeValue(string value)
        {
            // Brackets, * and % are wrapped in brackets, and single quotes are doubled. Example:
            // 50%'a becomes 50[%]''a.
            return Regex.Replace(value, @"[\[\]*%]", "[$0]").Replace("'", "''");
        }



    }


    /// <summary>
    /// Name-Value组合实体类
    /// </summary>
    class NameValueEntity
    {
        private string name;
        private object value;

        public NameValueEntity()
        {
        }

        public NameValueEntity(string name, object value)
        {
            this.name = name;
            this.value = value;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Returning the name lets list controls display the pair by its name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }


    public class SelectComponentHandler
    {
        public SelectComponentHandler()
        {
        }
    }
}
