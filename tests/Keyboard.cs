using System.Reflection;
using System.Windows.Forms;

namespace Medical.Control.DictionarySelector.Tests
{
    /// <summary>
    /// 测试辅助：像窗口系统那样给控件送一次按键（KeyDown、KeyPress 及录入的字符、KeyUp）
    /// </summary>
    public static class Keyboard
    {
        public static void Press(System.Windows.Forms.Control control, Keys key, char? typed = null)
        {
            Raise(control, "OnKeyDown", new KeyEventArgs(key));
            if (typed != null)
            {
                var press = new KeyPressEventArgs(typed.Value);
                Raise(control, "OnKeyPress", press);
                // OnKeyPress does not change Text. Only printable characters that no handler
                // marked Handled are appended, and only to editable text boxes.
                if (!press.Handled && !char.IsControl(typed.Value) && control is TextBoxBase && !((TextBoxBase)control).ReadOnly)
                {
                    // The character always goes at the end, wherever the caret is.
                    control.Text += typed.Value;
                }
            }
            Raise(control, "OnKeyUp", new KeyEventArgs(key));
            // Lets timers and queued messages run before the caller checks the result.
            Application.DoEvents();
        }

        public static void Type(System.Windows.Forms.Control control, string text)
        {
            foreach (char c in text)
            {
                // For letters and digits the upper-case character code is the Keys value: 'a'
                // becomes 65, Keys.A.
                Press(control, (Keys)char.ToUpperInvariant(c), c);
            }
        }

        /// <summary>
        /// 像窗口系统那样引发控件的事件（调用其 On… 方法）
        /// </summary>
        public static void Raise(System.Windows.Forms.Control control, string method, object args)
        {
            // The On… methods are protected on Control, so they are reached by reflection on the
            // base type.
            typeof(System.Windows.Forms.Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new[] { args });
        }
    }
}
