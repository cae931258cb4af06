/*
 * A WinForms user control that keeps parallel lists of chosen keys and display values and shows
 * the values joined by ";" in a read-only text box. Typing a character key, double-clicking or the
 * hidden add button opens a popup Selector form placed next to the box, built from Setting and
 * ReturnObject. Completion in the Selector is forwarded through OnValueChanged and focus returns
 * here. Delete or Backspace drops the last pair. Enter raises OnKeyEnterDown on key down or key
 * up, depending on a system parameter. ReturnObject must be set and Setting.TableName must be
 * non-empty before the Selector can open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.ComponentModel;
using Medical.Common.Util;

namespace Medical.Control.DictionarySelector
{
    /// <summary>
    /// 协诊单选单复选统一控件
    /// </summary>
    public class MultiSelectBox : UserControl
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private ToolTip tipInfo;
        public TextBox txtDisplay;
        /// <summary>
        /// Created on first ShowSelector, then reused for later openings, hidden rather than
        /// closed, and disposed with this control.
        /// </summary>
        private Selector selector = null;

        #region 属性设置

        /// <summary>
        /// Index-aligned with valueList: AddKeyValue and RemoveKeyValue always change both lists at
        /// the same position.
        /// </summary>
        private List<Object> keyList;
        [Browsable(false)]
        public List<Object> KeyList
        {
            get { return keyList; }
            set { keyList = value; }
        }

        /// <summary>
        /// Kept only in this field and not shown in txtDisplay; ShowSelector uses a non-blank value
        /// as the Selector's preset input instead of the typed letter.
        /// </summary>
        private System.String _text = "";
        public override System.String Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        private List<Object> valueList;
        [Browsable(false)]
        public List<Object> ValueList
        {
            get { return valueList; }
            set
            {
                // Rebuilds the display from the new values, e.g. ["A","B"] gives "A;B". keyList is
                // left untouched, so callers should assign KeyList with the same count to keep
                // indexes aligned.
                valueList = value;
                txtDisplay.Text = "";
                if (ValueList != null)
                {
                    for (int i = 0; i < valueList.Count; i++)
                    {
                        if (i > 0)
                        {
                            txtDisplay.Text += ";";
                        }
                        txtDisplay.Text += valueList[i].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 两个控件进行数据传输时使用
        /// </summary>
        [Browsable(false)]
        public string KeyListString
        {
            get
            {
                string s = "";
                // Joins keys with ";" the same way the display joins values; keyList must not be
                // null here.
                for (int i = 0; i < keyList.Count; i++)
                {
                    if (i > 0)
                    {
                        s += ";";
                    }
                    s += keyList[i].ToString();
                }
                return s;
            }
        }

        /// <summary>
        /// 两个控件进行数据传输时使用
        /// </summary>
        [Browsable(false)]
        public string ValueListString
        {
            get
            {
                // Returns the display text, which matches the value list joined by ";" as long as
                // only this class's methods have written it.
                return txtDisplay.Text;
            }
        }



        /// <summary>
        /// 输入法设置属性！
        /// </summary>
        private SelectSettingEntity setting;
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(MultiSelectBoxSettingEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("输入法属性设置，必须设置！")]
        public SelectSettingEntity Setting
        {
            get { return setting; }
            set { setting = value; }
        }

        public BorderStyle SettingBorderStyle
        {
            set
            {
                // None is ignored, so the text box keeps its current border.
                if (value != BorderStyle.None)
                {
                    txtDisplay.BorderStyle = value;
                }
            }
        }

        [Browsable(true)]
        public Color BoxBackColor
        {
            set
            {
                txtDisplay.BackColor = value;
            }
        }

        [Browsable(true)]
        public string SelText
        {
            get { return txtDisplay.Text; }
        }


        /// <summary>
        /// 返回数据
        /// </summary>
        private Hashtable returnObject;
        [Category("自定义属性")]
        [Description("该参数为[HashTable]类型，用于返回数据，请在代码里面进行设置！")]
        public Hashtable ReturnObject
        {
            get { return returnObject; }
            set { returnObject = value; }
        }

        #endregion 属性设置



        #region 自定义事件
        /// <summary>
        /// Backing delegate for the explicit event accessors; raised from selector_OnValueChanged
        /// with this control as sender.
        /// </summary>
        private System.EventHandler OnValueChangedHandler;
        [Category("自定义事件")]
        [Description("数据字典选择操作结束后触发此事件！")]
        public event System.EventHandler OnValueChanged
        {
            add { OnValueChangedHandler += value; }
            remove { OnValueChangedHandler -= value; }
        }
        public delegate void ValueChanged(Object sender, EventArgs e);

        private KeyEnterDown OnKeyEnterDownHandler;
        [Category("自定义事件")]
        [Description("回车触发此事件！")]
        public event KeyEnterDown OnKeyEnterDown
        {
            add { OnKeyEnterDownHandler += value; }
            remove { OnKeyEnterDownHandler -= value; }
        }
        /// <summary>
        /// Same shape as EventHandler; raised with either the key event args or a new EventArgs.
        /// </summary>
        public delegate void KeyEnterDown(Object sender, EventArgs e);
        #endregion 自定义事件

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The Selector is owned by this control, so it is disposed here along with the
            // designer components.
            if (disposing && this.selector != null)
            {
                this.selector.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out a split container whose fixed right panel holds the two arrow buttons, hidden
        /// by default, and whose left panel is filled by the read-only display box. It also wires
        /// the box's mouse, key and focus events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtDisplay = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.tipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtDisplay);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnAdd);
            this.splitContainer1.Panel2.Controls.Add(this.btnRemove);
            this.splitContainer1.Size = new System.Drawing.Size(109, 23);
            this.splitContainer1.SplitterDistance = 83;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // txtDisplay
            // 
            this.txtDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDisplay.Location = new System.Drawing.Point(0, 0);
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ReadOnly = true;
            this.txtDisplay.Size = new System.Drawing.Size(83, 21);
            this.txtDisplay.TabIndex = 0;
            this.txtDisplay.DoubleClick += new System.EventHandler(this.txtSelectBox_DoubleClick);
            this.txtDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDisplay_KeyDown);
            this.txtDisplay.Leave += new System.EventHandler(this.txtDisplay_Leave);
            this.txtDisplay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDisplay_KeyUp);
            this.txtDisplay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisplay_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(14, 1);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(15, 21);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "→";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(0, 1);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(15, 21);
            this.btnRemove.TabIndex = 0;
            this.btnRemove.Text = "←";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Visible = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // MultiSelectBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "MultiSelectBox";
            this.Size = new System.Drawing.Size(109, 23);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Lower-case letter of the last letter key released, or empty for digits and space; handed
        /// to the Selector as preset input.
        /// </summary>
        private string preinput = ""; //默认输入为空
        public MultiSelectBox()
        {
            InitializeComponent();
            // Both lists start non-null, so AddKeyValue and KeyListString work until a caller
            // assigns null.
            this.setting = new SelectSettingEntity();
            keyList = new List<object>();
            valueList = new List<object>();
            tipInfo.SetToolTip(btnAdd, "增加新的选择");
            tipInfo.SetToolTip(btnRemove, "删除前一选择");
        }


        /// <summary>
        /// 按键输入后为true，此时输入将弹出选择框
        /// </summary>
        private bool isValidate = false;

        /// <summary>
        /// 选择结束后触发事件并恢复焦点
        /// </summary>
        private void selector_OnValueChanged(Object sender, EventArgs e)
        {
            // Re-raises the Selector's completion with this control as sender, so subscribers see
            // the MultiSelectBox rather than the popup.
            if (OnValueChangedHandler != null)
            {
                this.OnValueChangedHandler(this, e);
            }
            // Gives focus back to the display box after a pick; if the box is hidden, the parent
            // takes focus instead.
            if (txtDisplay.Visible)
                txtDisplay.Focus();
            else
                this.Parent.Focus();
        }

        /// <summary>
        /// 双击时弹出隐藏下拉框
        /// </summary>
        public void txtSelectBox_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a result left from a previous pick is not read as the new one.
                if (returnObject != null)
                {
                    returnObject.Clear();
                }
                ShowSelector();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 弹出隐藏下拉窗口
        /// </summary>
        private void ShowSelector()
        {
            // Without a table name the Selector cannot be built, so only a message is shown.
            if (setting.TableName == null || setting.TableName == "")
            {
                MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                #region 是否有返回数据
                if (returnObject == null)
                {
                    MessageBox.Show("'ReturnObject'属性必须设置", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion
                // True when the Selector already existed; after a fresh Show this leads to
                // setClose being called on it.
                bool needClose = false;

                if (selector == null)
                {
                    selector = new Selector(setting, returnObject, this);
                    selector.OnValueChanged += new EventHandler(selector_OnValueChanged);
                    selector.Name = "Selector";
                    
                }
                else
                {
                    needClose = true;
                }

                //预先输入数据！
                selector.PreInput = preinput;
                // Coordinates are compared against the primary screen's working-area size.
                // Horizontally, the popup aligns with the box's left edge if it fits. Otherwise it
                // aligns its right edge with this control's right edge, unless that would push it
                // past the screen's left side. Example: X=1800, popup width 300, control width
                // 109, screen width 1920 gives 2100>1920 and 300<=1909, so
                // showX=1800+109-300=1609.
                Rectangle screenRect = Screen.PrimaryScreen.WorkingArea;
                System.Drawing.Point scPoint = PointToScreen(txtDisplay.Location);
                int showX, showY;

                if (scPoint.X + selector.SelectorSize.Width <= screenRect.Width)
                {
                    showX = scPoint.X;}
                else
            	{
                    if (selector.SelectorSize.Width > (scPoint.X + this.Width))
                    {
                        showX = scPoint.X;
                    }
                    else
                    {
                        showX = scPoint.X + this.Width - selector.SelectorSize.Width;
                    }
            	}

                // Vertically the popup goes 3 px below the control, or 3 px above it when below
                // overflows and above has room; otherwise it stays below. Example: Y=900, height
                // 23, popup 200, screen 1040 gives 1126>1040 and 200<=897, so showY=900-3-200=697.
                if ((scPoint.Y + this.Height + 3 + selector.SelectorSize.Height) <= screenRect.Height)
                {
                    showY = scPoint.Y + this.Height + 3;
                }
                else
                {
                    if (selector.SelectorSize.Height > (scPoint.Y - 3))
                    {
                        showY = scPoint.Y + this.Height + 3;
                    }
                    else
                    {
                        showY = scPoint.Y - 3 - selector.SelectorSize.Height;
                    }
                }

                selector.Location = new System.Drawing.Point(showX, showY);
                // Manual start position makes Show honor the computed Location.
                selector.StartPosition = FormStartPosition.Manual;
                // An already visible Selector is only moved; it is not shown again and its preset
                // input is not reset.
                if (!selector.Visible) 
                {
                    selector.Show(this);
                    selector.TxtValue.Focus();

                    // A non-blank Text wins over the typed letter as the preset input.
                    if ((Text == null || Text.Trim() == ""))
                    {
                        selector.PreInput = preinput;
                    }
                    else
                        selector.PreInput = Text;
                    if (needClose)
                    {
                        selector.setClose();
                    }
                }
                // Reset so that the next key release opens the Selector only after a new KeyPress.
                isValidate = false;
            }
        }

        /// <summary>
        /// 关闭选择框
        /// </summary>
        public void CloseSelector()
        {
            if (selector != null)
            {
                // Only hides the Selector, so ShowSelector can reuse the same instance.
                selector.Visible = false;
            }
        }

        /// <summary>
        /// 增加新的操作记录
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void AddKeyValue(object key, object value)
        {
            // Appends the pair and extends the display, e.g. "A" plus value "B" gives "A;B"; an
            // empty display gets no leading ";".
            KeyList.Add(key);
            valueList.Add(value);
            if (txtDisplay.Text != "")
            {
                txtDisplay.Text += ";";
            }
            txtDisplay.Text += value;
        }

        /// <summary>
        /// 删除前面的操作记录
        /// </summary>
        private void RemoveKeyValue()
        {
            // With no entries nothing happens. Otherwise the last pair is dropped and the display
            // is rebuilt from the remaining values.
            if (KeyList.Count > 0)
            {

                KeyList.RemoveAt(keyList.Count - 1);
                valueList.RemoveAt(valueList.Count - 1);
                txtDisplay.Text = "";
                for (int i = 0; i < valueList.Count; i++)
                {
                    if (i > 0)
                    {
                        txtDisplay.Text += ";";
                    }
                    txtDisplay.Text += valueList[i];
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveKeyValue();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (returnObject != null)
                {
                    returnObject.Clear();
                }
                // RETURNID and RETURNNAME are read right after ShowSelector returns, so an entry
                // is added only if returnObject already holds data at that point.
                ShowSelector();
                if (returnObject != null && returnObject.Count > 0)
                {
                    AddKeyValue(returnObject["RETURNID"], returnObject["RETURNNAME"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 清理数据
        /// </summary>
        public void Clear()
        {
            // Null checks are needed because the KeyList and ValueList setters accept null.
            if (keyList != null)
            {
                keyList.Clear();
            }
            if (valueList != null)
            {
                valueList.Clear();
            }
            txtDisplay.Text = "";
        }


        #region 按键事件
        /// <summary>
        /// 弹出隐藏选择框
        /// </summary>
        public void txtDisplay_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData equality means the key counts only without modifiers; each release
                // removes one pair.
                if (e.KeyData == Keys.Delete || e.KeyData == Keys.Back)
                {
                    RemoveKeyValue();
                }
                else if ((e.KeyValue >= (int)Keys.D0 && e.KeyValue <= (int)Keys.Z) || e.KeyValue == (int)Keys.Space)
                {
                    if (returnObject != null)
                    {
                        returnObject.Clear();
                    }
                    preinput = "";
                    // Only letters become preset input, e.g. releasing A gives KeyCode "A", which
                    // becomes "a"; digits and space leave it empty.
                    if (e.KeyValue >= (int)Keys.A && e.KeyValue <= (int)Keys.Z) //该字符串为字母
                    {
                        preinput = e.KeyCode.ToString().ToLower();
                    }
                    // isValidate is set by KeyPress, which fires between KeyDown and KeyUp for
                    // character keys, so non-character keys in this range do not open the
                    // Selector.
                    if (isValidate)
                    {
                        ShowSelector();
                    }
                }
                else if (e.KeyData == Keys.Return)
                {
                    // When the parameter is "9.0", Enter is handled in txtDisplay_KeyDown instead,
                    // so returning here keeps the event from firing twice.
                    if (Medical.Common.Util.SystemUtil.GetSystemParameter("XT_HISXTDBB") != null && Medical.Common.Util.SystemUtil.GetSystemParameter("XT_HISXTDBB") == "9.0")
                        return;
                    if (OnKeyEnterDownHandler != null)
                    {
                        this.OnKeyEnterDownHandler(this, e);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 回车触发事件
        /// </summary>
        private void txtDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            //XT_HISXTDBB 为 9.0 时在按下时触发，否则在抬起时触发（txtDisplay_KeyUp）
            if (e.KeyData == Keys.Return && Medical.Common.Util.SystemUtil.GetSystemParameter("XT_HISXTDBB") == "9.0")
            {
                if (OnKeyEnterDownHandler != null)
                {
                    // Raised with a fresh EventArgs rather than the key event args used on the
                    // key-up path.
                    this.OnKeyEnterDownHandler(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 设置验证属性为可用！
        /// </summary>
        public void txtDisplay_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any character key press arms the next KeyUp to open the Selector.
            isValidate = true;
        }

        /// <summary>
        /// GetActiveWindow returns the active window attached to the calling thread's message
        /// queue.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        static extern IntPtr GetActiveWindow();

        /// <summary>
        /// 失去焦点函数
        /// </summary>
        private void txtDisplay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (selector == null)
                    return;
                // Hides the Selector when focus leaves for anything other than the Selector
                // itself, so clicking into the popup keeps it open.
                if (GetActiveWindow() != selector.Handle)
                {
                    selector.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

     
    }
}
