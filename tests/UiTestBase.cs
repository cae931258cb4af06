/*
 * Base class for popup tests. The constructor connects to the database, deletes the XMLData cache
 * folder and clears system parameters. Dispose disposes every open form, restores resident.ini
 * from the base directory and clears parameters again. It also fails the test if any message box
 * appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Util;
using Xunit;

namespace Medical.Control.DictionarySelector.Tests
{
    /// <summary>
    /// 测试辅助：弹出选择器的测试都从连接好的数据库、空的 XMLData 缓存和空的系统参数开始，
    /// 结束时关掉所有窗口、还原 resident.ini，并且不应出现过任何消息框
    /// </summary>
    public abstract class UiTestBase : IDisposable
    {
        protected readonly string ini = Path.Combine(Application.StartupPath, "resident.ini");

        private readonly MessageBoxWatcher watcher = new MessageBoxWatcher();

        protected UiTestBase()
        {
            Database.Connect();
            string cache = Path.Combine(Application.StartupPath, "XMLData");
            if (Directory.Exists(cache))
            {
                Directory.Delete(cache, true);
            }
            SystemUtil.SystemParameters.Clear();
        }

        public void Dispose()
        {
            // ToArray takes a snapshot because disposing a form removes it from OpenForms during
            // enumeration.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resident.ini"), this.ini, true);
            SystemUtil.SystemParameters.Clear();
            this.watcher.Dispose();
            Assert.Empty(this.watcher.Texts);
        }
    }
}
