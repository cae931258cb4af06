using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Medical.Control.DictionarySelector.Tests
{
    public class ControlTests
    {
        [Fact]
        public void LabelSelectBox_LabelText_SizesCaptionAndMovesBoxAfterIt()
        {
            using (var box = new LabelSelectBox { Width = 200 })
            {
                box.LabelText = "药品ab";
                var label = box.Controls.Find("uc_Label", true)[0];
                var text = box.Controls.Find("uc_txt", true)[0];
                // The caption is sized to its text and the box starts 5 pixels after it, taking
                // the rest of the width. A 60-pixel caption in a 200-wide control puts the box at
                // 65, 135 wide.
                Assert.Equal(label.Width + 5, text.Left);
                Assert.Equal(200 - label.Width - 5, text.Width);
            }
        }

        [Fact]
        public void MultiSelectBox_AddKeyValue_AccumulatesAndDeleteRemovesLast()
        {
            using (var box = new MultiSelectBox())
            {
                box.AddKeyValue("1", "甲");
                box.AddKeyValue("2", "乙");
                Assert.Equal("甲;乙", box.ValueListString);
                Assert.Equal("1;2", box.KeyListString);
                // The handler is called directly, so no window or focus is needed. Delete drops
                // only the last key and the last value.
                box.txtDisplay_KeyUp(box.txtDisplay, new KeyEventArgs(Keys.Delete));
                Assert.Equal("甲", box.ValueListString);
                Assert.Equal("1", box.KeyListString);
            }
        }

        [Fact]
        public void SelectBox_ShowSelectorWithoutTable_SaysNotInitialised()
        {
            using (var box = new SelectBox())
            using (var watcher = new MessageBoxWatcher())
            {
                // With no Setting assigned, the only effect is the message. The watcher closes
                // that box so the call returns.
                box.ShowSelector();
                Assert.Equal(new[] { "辅助输入法控件参数还未初始化！" }, watcher.Texts);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Selector);
            }
        }
    }
}
