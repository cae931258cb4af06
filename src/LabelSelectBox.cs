/*
 * A SelectBox variant shows a caption label on its left and a text box filling the remaining
 * width. Label text changes and control resizes keep uc_txt and the inherited txtSelectBox aligned
 * at the same position and size. Pressing Space in uc_txt clears Text and starts the inherited
 * double-click selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Medical.Control.DictionarySelector
{
    public partial class LabelSelectBox : SelectBox
    {      
        [Description("Label文本内容")]
        public string LabelText
        {
            get { return uc_Label.Text; }
            set{ uc_Label.Text =value;}
        }

        public LabelSelectBox()
        {
            InitializeComponent();
        }

        private void uc_Label_TextChanged(object sender, EventArgs e)
        {
            // Each width unit is 6 pixels plus 5 of padding. For example, "Name" counts 4 and
            // gives a 29-pixel label, so the text boxes start at x=34 and, in a 144-wide control,
            // get width 144-29-5=110.
            uc_Label.Size =new Size(GetTextLength(uc_Label.Text)*6+5,12);
            uc_txt.Location = txtSelectBox.Location = new Point(uc_Label.Size.Width + 5, 0);
            uc_txt.Size = txtSelectBox.Size = new Size(this.Size.Width - uc_Label.Size.Width - 5, 21);
        }

        private void LabelSelectBox_SizeChanged(object sender, EventArgs e)
        {
            // Only the text boxes' width follows the control, and their height stays fixed at 21.
            uc_txt.Size = txtSelectBox.Size = new Size(this.Size.Width - uc_Label.Size.Width - 5, 21);
        }

        /// <summary>
        /// 根据中英文计算Label长度
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static int GetTextLength(string Text)
        {
            int TextLength = 0;
            // A character counts 2 when the system default encoding needs more than one byte for
            // it and 1 otherwise, so ASCII letters count 1. A null Text throws.
            for (int i = 0; i < Text.Length; i++)
            {
                byte[] byte_len = System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1));

                if (byte_len.Length > 1)
                    TextLength += 2;
                else
                    TextLength += 1;
            }
            return TextLength;
        }

        private void uc_txt_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // 按空格键
                if (e.KeyCode == Keys.Space)
                {
                    this.Text = "";
                    // The inherited double-click handler is reused with null sender and arguments.
                    txtSelectBox_DoubleClick(null, null);
                }
            }
            catch (Exception err)
            {
                // Any error from the selection is shown in a message box instead of propagating
                // out of the key handler.
                MessageBox.Show(err.Message, "控件LabelSelectBox错误");
            }
            
        }
    }
}
