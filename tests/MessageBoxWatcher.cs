using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Medical.Control.DictionarySelector.Tests
{
    /// <summary>
    /// 测试辅助：模态消息框会挡住测试，用WinForms计时器找到打开的消息框，记下其文字后关闭
    /// </summary>
    public sealed class MessageBoxWatcher : IDisposable
    {
        private readonly Timer timer = new Timer();

        public List<string> Texts { get; } = new List<string>();

        public MessageBoxWatcher()
        {
            // Ticks come from the message loop that the modal message box itself runs.
            this.timer.Interval = 50;
            this.timer.Tick += this.Timer_Tick;
            this.timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name.Contains("MessageBox") && form.Visible)
                {
                    // If the form has a private msgbox_text field, that text is recorded;
                    // otherwise the window caption is.
                    var field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    this.Texts.Add(field != null ? (string)field.GetValue(form) : form.Text);
                    // Closing ends the box's modal loop so the code under test carries on.
                    form.Close();
                    // One box per tick; a following box is caught on the next tick.
                    return;
                }
            }
        }

        public void Dispose()
        {
            this.timer.Dispose();
        }
    }
}
