/*
 * Keeps one process-wide dictionary of system parameters that the host fills at startup and other
 * code reads by name with an optional fallback. It also reads per-user values from the [user]
 * section of resident.ini in the program directory.
 */
using System;
using System.Collections.Generic;

namespace Medical.Common.Util
{
    /// <summary>
    /// 系统参数与用户参数
    /// </summary>
    public class SystemUtil
    {
        #region 系统参数
        /// <summary>
        /// Static, so every caller in the process sees the same entries.
        /// </summary>
        private static Dictionary<string, string> systemParameters = new Dictionary<string, string>();

        /// <summary>
        /// 系统参数（由宿主程序登录时填入）
        /// </summary>
        public static Dictionary<string, string> SystemParameters
        {
            // Returns the live dictionary rather than a copy, which is how Main writes values into
            // it.
            get { return systemParameters; }
        }

        /// <summary>
        /// 取系统参数，不存在时返回null
        /// </summary>
        /// <param name="name">参数名</param>
        /// <returns>参数值</returns>
        public static string GetSystemParameter(string name)
        {
            return GetSystemParameter(name, null);
        }

        /// <summary>
        /// 取系统参数，不存在时返回默认值
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns>参数值</returns>
        public static string GetSystemParameter(string name, string defaultValue)
        {
            string value;
            // The default applies only when the key is missing. A key stored with a null value
            // returns null, and a null name makes TryGetValue throw ArgumentNullException.
            return systemParameters.TryGetValue(name, out value) ? value : defaultValue;
        }
        #endregion

        #region 用户参数
        /// <summary>
        /// 取用户参数（程序目录下resident.ini的[user]节），不存在时返回空串
        /// </summary>
        /// <param name="name">参数名</param>
        /// <returns>参数值</returns>
        public static string GetSystemUserParameter(string name)
        {
            // The path is StartupPath with "/resident.ini" appended, so the file is looked up
            // beside the executable, not in the current directory.
            return Medical.Control.DictionarySelector.Util.ReadValueFromIniFile("user", name, System.Windows.Forms.Application.StartupPath + "/resident.ini");
        }
        #endregion
    }
}
