/*
 * Wraps one text box and a popup Selector form used to pick dictionary entries. KeyPress sets the
 * isValidate flag, and KeyUp reads it: when it is set, KeyUp clears the caller's ReturnObject
 * hashtable and calls ShowSelector. ShowSelector builds the Selector on first use, places it below
 * or above the box inside the primary screen's working area, and shows it. The Selector writes its
 * result into that same hashtable and raises OnValueChanged, which this control passes on unless
 * the "existflag" entry equals "1". Setting.TableName and ReturnObject must both be set before the
 * popup can open.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Medical.Control.DictionarySelector;

namespace Medical.Control.DictionarySelector
{
    /// <summary>
    /// 输入法控件
    /// </summary>
    public partial class SelectBox : UserControl
    {
        #region  定义公共事件
        /// <summary>
        /// 事件处理
        /// </summary>
        public delegate void ValueChanged(object sender, EventArgs e);
        //输入法选择操作结束后触发事件
        private EventHandler OnSelectChangedEvent;
        
        /// <summary>
        /// Delegate for OnKeyEnterDown, raised from KeyDown on each Enter key whether or not the
        /// popup opens.
        /// </summary>
        public delegate void KeyEnterDown(object sender,EventArgs e);
        //回车触发事件
        private KeyEnterDown OnKeyEnterDownEvent;
        #endregion

        #region　定义私有变量
        //输入法控件
        private Selector selector;
        //输入法控件参数
        private SelectSettingEntity setting;
        //返回数据
        private Hashtable returnObject;

        //回车的时候显示辅助输入法
        private bool isEnterShow = true;
        /// <summary>
        /// Set on every KeyPress to mean the released key should open the popup; ShowSelector, a
        /// finished selection and Leave reset it to false.
        /// </summary>
        public bool isValidate = false;
        /// <summary>
        /// Lowercase letter of the last A–Z key released while isValidate was set; it is sent to
        /// the Selector as PreInput only when the text box is blank.
        /// </summary>
        private string preinput = "";
        #endregion

        #region 控件自定义属性

        /// <summary>
        /// 回车的时候显示辅助输入法
        /// </summary>
        [Category("自定义属性")] //属性类别  
        [Description("按Enter进入控件，是否显示辅助输入法。true显示，false不显示")] //属性描述  
        public bool IsEnterShow
        {
            get { return isEnterShow; }
            set { isEnterShow = value; }
        }
        

        /// <summary>
        /// 选择器属性　
        /// </summary> 
        [Description("输入法属性设置，必须设置！")] //属性描述  
        [Category("自定义属性")] //属性种类  
        [Editor(typeof(SelectBoxSettingEditor), typeof(System.Drawing.Design.UITypeEditor))] //属性编辑器类型  
        //控件属性类定义为可读写  
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public SelectSettingEntity Setting
        {
            get { return setting; }
            set { setting = value; }
        }
       
        /// <summary>
        /// 控件背景色
        /// </summary>
        [Browsable(true)]
        public Color BoxBackColor
        {
            // Write-only, and forwards to the inner text box; the control's own BackColor is left
            // unchanged.
            set { this.txtSelectBox.BackColor = value; }
        }
        /// <summary>
        /// 输入法类型
        /// </summary>
        public ImeMode SetImeMode
        {
            // Write-only; the designer starts the text box with ImeMode.Disable.
            set { this.txtSelectBox.ImeMode = value; }
        }

        /// <summary>
        /// 返回数据
        /// </summary>
        [Category("自定义属性")]
        [Description("该参数为[HashTable]类型，用于返回数据，请在代码里面进行设置！")] //属性描述  
        public Hashtable ReturnObject
        {
            // The same instance is handed to the Selector when it is created and is cleared by
            // KeyUp before each popup, so callers read their results from it after OnValueChanged.
            get { return returnObject; }
            set { returnObject = value; }
        }

        /// <summary>
        /// 控件文本框内容
        /// </summary>
        public override string Text
        {
            get { return txtSelectBox.Text; }
            set
            {
                txtSelectBox.Text = value;
                // Moves the caret to the end so later typing appends rather than lands at the
                // start.
                txtSelectBox.SelectionStart = txtSelectBox.Text.Length;
            }
        }
        #endregion

        #region 定义控件事件
        /// <summary>
        /// 选择操作结束
        /// </summary>
        [Category("自定义事件")]
        [Description("数据字典选择操作结束后触发此事件！")] //属性描述
        public event EventHandler OnValueChanged
        {
            add
            {
                // Subscribers are kept in the private delegate, which is invoked only from
                // selector_OnValueChanged.
                this.OnSelectChangedEvent += value;
            }
            remove
            {
                this.OnSelectChangedEvent -= value;
            }
        }

        /// <summary>
        /// 按回车键选择操作
        /// </summary> 
        [Description("回车触发此事件！")] //属性描述
        [Category("自定义事件")]  
        public event KeyEnterDown OnKeyEnterDown
        {
            add
            {
                this.OnKeyEnterDownEvent += value;
            }

            remove
            {
                this.OnKeyEnterDownEvent -= value;
            }
        }

       

       

        #endregion

        #region 选择器相关的事件处理

        /// <summary>
        /// Both branches read returnObject without a null check; a Selector can only exist after
        /// ShowSelector has confirmed it is set.
        /// </summary>
        void selector_OnValueChanged(object sender, EventArgs e)
        {
            if (OnSelectChangedEvent != null)
            {
                // An existflag of "1" cancels the pick: the text is wiped, focus returns, and
                // subscribers are not notified.
                if (returnObject.ContainsKey("existflag") && (Convert.ToString(returnObject["existflag"]) == "1"))
                {
                    txtSelectBox.Text = "";
                    if (txtSelectBox.Visible)
                        txtSelectBox.Focus();
                    else
                    {
                        // A hidden text box cannot take focus, so the top-level form is selected
                        // instead.
                        this.Parent.TopLevelControl.Select();
                    }
                }
                else
                {
                    OnSelectChangedEvent(this, e);
                }
                // Reset here so the key release that ended the selection does not reopen the
                // popup.
                isValidate = false;
            }
            else
            {
                // Without subscribers the same cancel path runs, but the text is cleared after the
                // focus change, a hidden box selects the direct parent rather than the top-level
                // control, and isValidate is left as it was.
                if (returnObject.ContainsKey("existflag") && (Convert.ToString(returnObject["existflag"]) == "1"))
                {
                    if (txtSelectBox.Visible)
                        txtSelectBox.Focus();
                    else
                    {
                        this.Parent.Select();
                    }
                    txtSelectBox.Text = "";
                }
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public SelectBox()
        {
            InitializeComponent();  
            // Created here so Setting is never null, even in the designer; ReturnObject stays null
            // until the caller assigns it.
            setting = new SelectSettingEntity();

        }

        /// <summary>
        /// 显示辅助输入法
        /// </summary>
        public void ShowSelector()
        {
            try
            {
                // Both guards show an error box and return instead of throwing, so callers such as
                // KeyUp see no failure.
                if (setting.TableName == null || setting.TableName == "")
                {
                    MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (returnObject == null)
                {
                    MessageBox.Show("'ReturnObject'属性必须设置", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                bool blnClose = false;
                // The Selector is created and wired only once per control; later calls reuse it
                // and set blnClose, so setClose is called on it once it has been shown again.
                if (selector == null)
                {
                    selector = new Selector(setting, returnObject, this);
                    selector.OnValueChanged += new EventHandler(selector_OnValueChanged);
                    selector.Name = "Selector";
                }
                else {
                    blnClose = true;
                }
                System.Drawing.Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;

                Point p = this.PointToScreen(this.txtSelectBox.Location);
                int x;
                // Example: working width 1920, p.X 1800, popup width 300 leaves only 120 pixels,
                // so x = 1800 - (300 - 120) - 2 = 1618 and the right edge lands at 1918.
                if (workingArea.Width - p.X < selector.SelectorSize.Width)
                {
                    x = (p.X - (selector.SelectorSize.Width - (workingArea.Width - p.X))) - 2;
                }
                else
                {
                    x = p.X;
                }

                int y;
                // Below the box with a 3-pixel gap is preferred; if it fits neither below nor
                // above, it still goes below. Example: height 1040, p.Y 900, box 21, popup 200
                // gives 1124 > 1040 and 200 ≤ 897, so y = 897 - 200 = 697.
                if (p.Y + txtSelectBox.Height + 3 + selector.SelectorSize.Height <= workingArea.Height)
                {
                    y = p.Y + txtSelectBox.Height + 3;
                }
                else if (selector.SelectorSize.Height > p.Y - 3)
                {
                    y = p.Y + txtSelectBox.Height + 3;
                }
                else
                {
                    y = (p.Y - 3) - selector.SelectorSize.Height;
                }

                selector.Location = new Point(x, y);
                selector.StartPosition = FormStartPosition.Manual;
                // Set on every call, but overwritten below only when the form was hidden; a
                // visible popup is just moved.
                selector.PreInput = txtSelectBox.Text.Trim();
                if (!selector.Visible)
                {
                    selector.Show(this);
                    selector.TxtValue.Focus();
                    // Focus goes to the popup's box first, then its text is copied and the caret
                    // is put at the end so typing continues there.
                    selector.TxtValue.Text = txtSelectBox.Text;
                    selector.TxtValue.SelectionStart = selector.TxtValue.Text.Length; ;
                   

                    // A blank box falls back to the letter captured in KeyUp.
                    if (this.Text == null || this.Text.Trim() == "")
                    {
                        selector.PreInput = preinput;

                    }
                    else
                        selector.PreInput = this.Text;

                    if (blnClose)
                    {
                        selector.setClose();
                    }
                }
                this.isValidate = false;
            }
            catch (Exception err)
            {
                // Every exception is shown in full in a message box and not rethrown.
                System.Windows.Forms.MessageBox.Show(err.ToString(),"错误");
            }  
       }


        /// <summary>
        /// 隐藏输入法
        /// </summary>
        public void CloseSelector()
        {
            if (selector == null)
            {
            }
            else
            {
                // Only hides the form; it is kept for reuse and disposed with the control.
                selector.Visible = false;
            }
        }



        /// <summary>
        /// 输入框回车
        /// </summary>
        private void txtSelectBox_KeyDown(object sender, KeyEventArgs e)
        {
            //回车触发事件
            if (e.KeyCode == Keys.Enter)
            { 
                // KeyDown runs before KeyPress and KeyUp, so subscribers hear Enter before the
                // popup logic decides anything.
                if (OnKeyEnterDownEvent != null)
                {
                    OnKeyEnterDownEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 双击输入框
        /// </summary>
        public void txtSelectBox_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the popup no matter what isValidate holds, subject to the same setting and
                // ReturnObject checks.
                ShowSelector();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 键盘按下
        /// </summary>
        private void txtSelectBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //定义输入框内容被修改的标志
                this.isValidate = true;
                if (e != null)
                {
                    //用户键入的字符
                    int key = e.KeyChar;

                    //只能输入人名文本框的值改变
                    if (this.Tag != null && this.Tag.ToString().ToLower() == "space")
                    {
                        // With Tag "space", only the space key (32) keeps isValidate set; every
                        // other key leaves the popup closed.
                        if (key != 32)
                        {
                            this.isValidate = false;
                        }
                    }
                    //撇号控制
                    if (key == 39)
                    {
                        // Apostrophe (39) is marked handled and never reaches the text box.
                        e.Handled = true;
                    }
                    //空格，则清空文本框
                    if (key == 32)
                    {
                        // Space wipes the current text; isValidate stays set, so KeyUp opens the
                        // popup.
                        txtSelectBox.Text = "";
                    }

                    if (key == 13)
                    {
                        // Example: empty text with IsEnterShow true gives isValidate true and a
                        // popup on KeyUp; any non-blank text forces false.
                        this.isValidate = isEnterShow;
                        if (!string.IsNullOrEmpty(this.txtSelectBox.Text.Trim()))
                        {
                            this.isValidate = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }

        /// <summary>
        /// 键盘释放
        /// </summary>
        public void txtSelectBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                //文本框中按回车，且文本框中有内容的话，则不弹出辅助输入法
                if (e.KeyData == Keys.Enter && txtSelectBox.Text != "")
                {
                    return;
                }
                //删除键或Back键则清空文本框中内容
                if (e.KeyData == Keys.Delete || e.KeyData == Keys.Back)
                {
                    // Delete and Backspace clear the whole text, not one character, and return
                    // before isValidate is read, so the flag stays set for the next key.
                    txtSelectBox.Text = "";
                    return;
                }

                if (isValidate)
                {
                    // Emptied before each popup so values from an earlier pick do not remain in
                    // the shared table.
                    returnObject.Clear();

                    preinput = "";
                    if (e.KeyValue >= (int)Keys.A && e.KeyValue <= (int)Keys.Z)
                    {
                        // KeyCode names A–Z are single letters, so Keys.B gives "b".
                        preinput = e.KeyCode.ToString().ToLower();
                    }
                    this.ShowSelector();
                }


                if (selector != null && selector.Visible)
                {
                    //辅助输入法已弹出时，将焦点移到其文本框，使列表随手动修改的内容查询
                    selector.TxtValue.Focus();
                    selector.TxtValue.SelectionStart = selector.TxtValue.Text.Length; ;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 内容发生改变
        /// </summary>
        private void txtSelectBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.ShowSelector();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
       }

        /// <summary>
        /// 进入控件
        /// </summary>
        private void txtSelectBox_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry and on click makes the next keystroke replace the old value.
            txtSelectBox.SelectAll();
        }

        private void txtSelectBox_MouseClick(object sender, MouseEventArgs e)
        {
            txtSelectBox.SelectAll();
        }
        /// <summary>
        /// 离开控件
        /// </summary>
        private void txtSelectBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (selector == null)
                    return;
                // If the popup itself became the active window, the user is working inside it, so
                // it is left open.
                IntPtr intPrt = GetActiveWindow();
                if (intPrt != selector.Handle)
                { 

                    // An unchecked pick left visible loses the typed text; otherwise the one-shot
                    // isCheckItem flag is reset. The popup is hidden in both cases.
                    if (!selector.isCheckItem && selector.Visible)
                    { 
                        //check下意味着采用覆盖的形式，check时候必须传参进去，且返回值置为选择后的值，否则选择后失效
                        txtSelectBox.Text = string.Empty; 
                    }
                    else
                    {
                        selector.isCheckItem = false;
                    } 
                    selector.Visible = false;
                }
                // Cleared so that returning to the control does not open the popup by itself.
                isValidate = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }  
        } 
        #endregion

        #region 导入外部方法
        //判断当前应用程序是否获得焦点
        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        private static extern IntPtr GetActiveWindow();        
        #endregion
    }
}
