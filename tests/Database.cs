using System;
using System.Diagnostics;
using System.IO;
using Medical.Control.DictionarySelector.Data;

namespace Medical.Control.DictionarySelector.Tests
{
    /// <summary>
    /// 测试辅助：启动数据库替身（stubs/mariadb/db.sh，可重复执行），并像宿主程序一样连接
    /// </summary>
    public static class Database
    {
        /// <summary>
        /// Static flag, so the script runs and the ini is copied once per test process; tests run
        /// one at a time.
        /// </summary>
        private static bool started;

        public static void Connect()
        {
            if (!started)
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the build output until it reaches the directory that holds the
                // script.
                while (!File.Exists(Path.Combine(root, "stubs/mariadb/db.sh")))
                {
                    root = Path.GetDirectoryName(root.TrimEnd('/'));
                }
                // The script path is relative, so it runs from that directory. The script may be
                // rerun, so an already-running database does no harm.
                using (Process process = Process.Start(new ProcessStartInfo("bash", "stubs/mariadb/db.sh") { WorkingDirectory = root, UseShellExecute = false }))
                {
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        throw new InvalidOperationException("数据库替身启动失败");
                    }
                }
                // 测试宿主（testhost）就是这里的“程序”：resident.ini 放在它的目录旁
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resident.ini"), Path.Combine(System.Windows.Forms.Application.StartupPath, "resident.ini"), true);
                started = true;
            }
            // Runs on every call, so a test that edited resident.ini or closed the connection gets
            // a freshly opened one.
            Util.InitDBConnection();
            OracleDataAccess.OpenConnection();
        }
    }
}
