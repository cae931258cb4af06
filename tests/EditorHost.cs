using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Medical.Control.DictionarySelector.Tests
{
    /// <summary>
    /// 测试辅助：像属性表那样打开控件 Setting 的编辑器；对话框打开后由计时器执行给定的操作
    /// </summary>
    public sealed class EditorHost : ITypeDescriptorContext, IWindowsFormsEditorService
    {
        private readonly object instance;

        public EditorHost(object instance)
        {
            this.instance = instance;
        }

        /// <summary>
        /// 打开 Setting 属性的编辑器；对话框显示后执行 script
        /// </summary>
        public object EditSetting(Action<Form> script)
        {
            // The property is looked up through TypeDescriptor, the way the designer finds its
            // editor attribute.
            PropertyDescriptor property = TypeDescriptor.GetProperties(this.instance)["Setting"];
            var editor = (UITypeEditor)property.GetEditor(typeof(UITypeEditor));
            // This object serves as both context and service provider. GetService returns it as
            // the editor service, so the editor's dialog opens through ShowDialog below.
            return WhileModal(() => editor.EditValue(this, this, property.GetValue(this.instance)), script);
        }

        /// <summary>
        /// 执行 show（其中打开模态窗口），窗口显示后执行 script；script 出错时关闭窗口并抛出
        /// </summary>
        public static T WhileModal<T>(Func<T> show, Action<Form> script)
        {
            Exception failure = null;
            // A WinForms timer ticks on the UI thread, so it still fires while show() is blocked
            // in the modal loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    // Message boxes are left to MessageBoxWatcher; only the editor or selector
                    // dialog gets the script.
                    if (dialog.Modal && dialog.Visible && !dialog.GetType().Name.Contains("MessageBox"))
                    {
                        // The timer is stopped before the script runs, so the script runs once
                        // even when it pumps messages itself.
                        timer.Stop();
                        try
                        {
                            script(dialog);
                        }
                        catch (Exception error)
                        {
                            failure = error;
                            // Abort ends the modal loop, so show() returns and the error is
                            // rethrown instead of the test hanging.
                            dialog.DialogResult = DialogResult.Abort;
                        }
                        return;
                    }
                }
            };
            timer.Start();
            // The timer is disposed once show() returns, so it cannot fire into a later test.
            using (timer)
            {
                T value = show();
                if (failure != null)
                {
                    throw new InvalidOperationException("对话框操作失败", failure);
                }
                return value;
            }
        }

        public static T Find<T>(Form form, string name) where T : System.Windows.Forms.Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public object Instance { get { return this.instance; } }
        public IContainer Container { get { return null; } }
        public PropertyDescriptor PropertyDescriptor { get { return null; } }
        /// <summary>
        /// Only the editor service is provided; every other request gets null.
        /// </summary>
        public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
        public bool OnComponentChanging() { return true; }
        public void OnComponentChanged() { }
        public void CloseDropDown() { }
        public void DropDownControl(System.Windows.Forms.Control control) { }
        /// <summary>
        /// Modal, so EditValue waits for the dialog as it would in the designer.
        /// </summary>
        public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
    }
}
