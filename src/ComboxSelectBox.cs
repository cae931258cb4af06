/*
 * Lets the user pick a dictionary record in one of two ways: through a popup Selector form, or
 * through a drop-down list bound to a table loaded from Oracle. Typing in the top text box,
 * double-clicking it, or pressing space in txtCombox or the combo calls ShowSelector, which builds
 * the Selector once, places it inside the primary screen's working area and shows it. When
 * setting.BlnCheck is true, a mouse click instead calls showComboBox, which runs the query and
 * binding once and then drops the list down. Both paths share the caller-supplied ReturnObject
 * hashtable and raise OnValueChanged. Setting and ReturnObject must both be set before either
 * popup can open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using Medical.Control.DictionarySelector.Data;
using DevComponents.DotNetBar.Controls;

namespace Medical.Control.DictionarySelector
{
    /// <summary>
    /// 下拉输入框
    /// </summary>
    public partial class ComboxSelectBox : UserControl
    {
        //声明构造函数
        [Category("自定义事件")]
        [Description("选中行改变时触发此事件！")]
        public ComboxSelectBox()
        {
            // InitializeComponent has to run first, because BringToFront acts on txtSelectBox,
            // which it creates. Creating setting here gives Setting a value even if the designer
            // never assigns one.
            InitializeComponent();

            //textbox放在最上
            txtSelectBox.BringToFront();

            //初始化setting
            setting = new ComboBoxSelectSettingEntity();
        }

        /// <summary>
        /// 获取当前活动窗口的句柄
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        private static extern IntPtr GetActiveWindow();

        /// <summary>
        /// clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The Selector is a separate form that is not held in components and exists only after
            // ShowSelector has run, so it is disposed here on its own.
            if (disposing && this.selector != null)
            {
                this.selector.Dispose();
            }
            base.Dispose(disposing);
        }

        //定义变量
        /// <summary>
        /// 设置对象
        /// </summary>
        private ComboBoxSelectSettingEntity setting;
        /// <summary>
        /// 选择层
        /// </summary>
        private Selector selector;
        /// <summary>
        /// 检索出的数据表
        /// </summary>
        private DataTable globalDataTable;
        /// <summary>
        /// 设置返回对象
        /// </summary>
        private Hashtable returnObject;
        /// <summary>
        /// 设置输入法
        /// </summary>
        private bool isValidate = false;
        /// <summary>
        /// 记录字典显示字段的别名
        /// </summary>
        private string showdis = "SHOWDIS";

        private DataSet globalDataSet;

        /// <summary>
        /// Guards showComboBox so that ComboxSelectBox_Load, and with it the query, the binding and
        /// the Leave subscription, runs only on the first drop-down. It is set to true before that
        /// call.
        /// </summary>
        private bool comboxLoad = false;

        #region 定义属性

        /// <summary>
        /// 输入法属性设置
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("输入法属性设置，必须设置！")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(ComboBoxSelectBoxSettingEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public ComboBoxSelectSettingEntity Setting
        {
            get { return this.setting; }
            set { this.setting = value; }
        }

        [Browsable(true)]
        public Color BoxBackColor
        {
            // Write-only: it colors only txtSelectBox, not txtCombox or the combo.
            set { this.txtSelectBox.BackColor = value; }
        }

        /// <summary>
        /// ReturnObject
        /// </summary>
        [Category("自定义属性")]
        [Description("该参数为[HashTable]类型，用于返回数据，请在代码里面进行设置！")]
        public Hashtable ReturnObject
        {
            get { return this.returnObject; }
            // Must be non-null before ShowSelector or showComboBox, which otherwise show an error
            // and return. The same instance is handed to the Selector, and
            // cmbSelect_SelectedValueChanged clears and refills it.
            set { this.returnObject = value; }
        }

        //可能已有dataset
        [Category("自定义属性"), Description("该参数为[DataSet]类型，用于读取和填充数据，请在代码里面进行设置！")]
        public DataSet GlobalDataSet
        {
            get
            {
                return globalDataSet;
            }
            set
            {
                globalDataSet = value;
            }
        }

        /// <summary>
        /// 文本框文本
        /// </summary>
        public override string Text
        {
            // Reads and writes only txtSelectBox, not the combo's own text.
            get { return this.txtSelectBox.Text; }
            set { this.txtSelectBox.Text = value; }
        }

        #endregion

        #region 定义事件

        /// <summary>
        /// 数据字典选择操作结束后触发此事件
        /// </summary>
        [Category("自定义事件")]
        [Description("数据字典选择操作结束后触发此事件！")]
        //定义数据改变事件
        public event EventHandler OnValueChanged;
        //定义回车事件
        public delegate void KeyEnterDown(Object sender, EventArgs e);
        /// <summary>
        /// Raised by txtSelectBox_KeyDown when Return is pressed in the top text box.
        /// </summary>
        [Category("自定义事件")]
        [Description("回车触发此事件！")]
        public event KeyEnterDown OnKeyEnterDown;
        //选中行改变时触发此事件

        public delegate void ValueChanged(object sender, EventArgs e);

        #endregion

        #region 定义方法

        /// <summary>
        /// Sizes all three child controls to the control's current size. When BlnCheck is set, it
        /// also loads and binds the combo data. showComboBox calls it directly with null arguments.
        /// </summary>
        private void ComboxSelectBox_Load(object sender, EventArgs e)
        {
            this.txtCombox.Size = this.Size;
            this.txtSelectBox.Size = this.Size;

            this.cmbSelect.Size = this.Size;
            //init combox data
            if (setting.BlnCheck)
            {
                queryComboxValue();

                // Binding happens only when the query returned rows. On an empty or failed query
                // the combo stays unbound and keeps the designer's DisplayMember of "Text".
                // showdis is read after queryComboxValue, so it is either SHOWDIS or
                // DisplayField1.
                if (globalDataTable != null && globalDataTable.Rows.Count > 0)
                {
                    cmbSelect.DisplayMember = showdis;
                    cmbSelect.ValueMember = setting.HideField;
                    cmbSelect.DataSource = globalDataTable;
                }
                // The Leave handler copies txtCombox's text into txtSelectBox and brings
                // txtSelectBox back to the front.
                cmbSelect.Leave += new EventHandler(cmbSelect_Leave);
            }
        }

        /// <summary>
        /// 选择对象信息改变Selected事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selector_OnValueChanged(object sender, EventArgs e)
        {
            // Nothing happens unless OnValueChanged has a subscriber. The combo's handler is
            // detached while SelectedValue is set, so this programmatic change neither clears and
            // refills returnObject nor raises OnValueChanged a second time.
            if (OnValueChanged != null)
            {
                cmbSelect.SelectedValueChanged -= new EventHandler(cmbSelect_SelectedValueChanged);
                if (returnObject.ContainsKey(setting.HideField))
                {
                    this.cmbSelect.SelectedValue = returnObject[setting.HideField];
                }
                cmbSelect.SelectedValueChanged += new EventHandler(cmbSelect_SelectedValueChanged);

                OnValueChanged(this, e);
            }
        }

        /// <summary>
        /// 显示左边出现的树形选择层
        /// </summary>
        public void ShowSelector()
        {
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
            // Closes the combo's list so the list and the Selector are not open together.
            this.cmbSelect.DroppedDown = false;
            // The Selector is built once and reused; later calls only reposition and show it. With
            // SmallForm set, its width is fixed at 140.
            if (selector == null)
            {
                selector = new Selector(this.setting, this.returnObject, this);
                selector.OnValueChanged += new EventHandler(selector_OnValueChanged);
                selector.Name = "Selector";
                if (setting.SmallForm == true)
                {
                    selector.Width = 140;
                }
            }

            Rectangle scRectangle = Screen.PrimaryScreen.WorkingArea;

            Point screenPoint = this.PointToScreen(txtSelectBox.Location);

            int screenX;
            // Horizontal placement: if the room to the right of the box is narrower than the
            // Selector, the Selector's right edge is aligned to the working-area width. Example:
            // width 1920, box at X 1850, Selector 300 wide gives 70 < 300, so X = 1620.
            if (scRectangle.Width - screenPoint.X < selector.Width)
            {
                screenX = scRectangle.Width - selector.Width;
            }
            else
            {
                screenX = screenPoint.X;
            }

            int screenY;
            // The Selector goes 3 pixels below the box if it fits, otherwise above the box. If it
            // fits neither way, it still goes below. Example: box Y 900, height 21, Selector
            // height 200, working height 1040. Then 900+21+3+200 = 1124 > 1040, and 200 is not
            // more than 897, so Y = 900-3-200 = 697.
            if (screenPoint.Y + this.txtSelectBox.Height + 3 + selector.SelectorSize.Height <= scRectangle.Height)
            {
                screenY = screenPoint.Y + this.txtSelectBox.Height + 3;
            }
            else
            {
                if (selector.SelectorSize.Height > screenPoint.Y - 3)
                {
                    screenY = screenPoint.Y + this.txtSelectBox.Height + 3;
                }
                else
                {
                    screenY = screenPoint.Y - 3 - selector.SelectorSize.Height;
                }
            }

            selector.Location = new Point(screenX, screenY);
            // With Manual start position, Show keeps the Location computed above.
            selector.StartPosition = FormStartPosition.Manual;
            // Only a hidden Selector is shown. Focus moves to its TxtValue and PreInput is
            // emptied. An already visible one is only moved.
            if (selector.Visible == false)
            {
                selector.Show();
                selector.TxtValue.Focus();
                selector.PreInput = "";
            }

            // Reset so the next KeyUp does not reopen the Selector until another KeyPress sets the
            // flag again.
            this.isValidate = false;
        }

        private void showComboBox()
        {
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
            // The handler is removed first and added back at the end. This keeps exactly one
            // subscription and stops the programmatic selection below from clearing and refilling
            // returnObject.
            cmbSelect.SelectedValueChanged -= new EventHandler(cmbSelect_SelectedValueChanged);
            if (comboxLoad == false)
            {
                comboxLoad = true;
                ComboxSelectBox_Load(null, null);
            }
            if (returnObject.ContainsKey(setting.HideField))
            {
                this.cmbSelect.SelectedValue = returnObject[setting.HideField];
            }
            
            // If returnObject has a DisplayField1 entry, its text overrides whatever the
            // SelectedValue lookup displayed.
            if (returnObject.ContainsKey(setting.DisplayField1))
            {
                this.cmbSelect.Text = returnObject[setting.DisplayField1].ToString();
            }
            cmbSelect.SelectedValueChanged += new EventHandler(cmbSelect_SelectedValueChanged);

            // The combo is raised and dropped down, then txtCombox is placed above it.
            cmbSelect.BringToFront();
            cmbSelect.DropDownHeight = 80;
            cmbSelect.DroppedDown = true;
            this.txtCombox.BringToFront();
        }

        /// <summary>
        /// Builds a SELECT of every FieldList column. When DisplayField2 is non-empty, it adds
        /// "DisplayField2 || ' ' || DisplayField1" aliased as SHOWDIS; otherwise showdis becomes
        /// DisplayField1. Example: fields CODE, NAME with DisplayField2 CODE, DisplayField1 NAME
        /// and table T give "select CODE,NAME,( CODE||' ' ||NAME)SHOWDIS  from T".
        /// </summary>
        private void queryComboxValue()
        {
            // Without HideField or DisplayField1 no query runs, and globalDataTable keeps its
            // previous value.
            if (setting.HideField == null || setting.DisplayField1 == null )
                return;

            StringBuilder sb = new StringBuilder();
            sb.Append("select ");
            bool blnFirst = false;
            foreach (FieldEntity field in setting.FieldList)
            {
                if (blnFirst == false)
                {
                    blnFirst = true;
                }
                else
                {
                    sb.Append(",");
                }
                sb.Append(field.FieldName);
            }
            if (!setting.DisplayField2.Equals(""))
            {
                sb.Append(",( ").Append(setting.DisplayField2).Append("||' ' ||")
                    .Append(setting.DisplayField1).Append(")").Append(showdis);
            }
            else
            {
                showdis = setting.DisplayField1;
            }

            sb.Append("  from ").Append(setting.TableName);
            if (!setting.CheckWhereClause.Equals(""))
            {
                // "1=1 and" lets CheckWhereClause be appended unchanged after WHERE.
                sb.Append(" where 1=1 and ").Append(setting.CheckWhereClause);
            }
            if (!setting.CheckOrderClause.Equals(""))
            {
                sb.Append(" order by ").Append(setting.CheckOrderClause);
            }              

            DataSet ds = null;
            // Only the first table is kept. A null DataSet, or one with no tables, leaves
            // globalDataTable unchanged.
            ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                globalDataTable = ds.Tables[0];
            }
        }

        #endregion

        #region 定义控件事件

        /// <summary>
        /// 当文本框按回车键时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSelectBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (OnKeyEnterDown != null)
                {
                    this.OnKeyEnterDown(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 双击单选框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void txtSelectBox_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ShowSelector();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 定位
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        public void Locate(string field, string value)
        {
        }

        /// <summary>
        /// 文本框按键按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSelectBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //当有输入的时候开启输入法
            try
            {
                // KeyPress fires only for character keys, so the flag makes the following KeyUp
                // open the Selector only after real input. A space (char 32) also empties the box.
                this.isValidate = true;

                if (e != null)
                {
                    int keyCode = e.KeyChar;
                    if (keyCode == 32)
                    {
                        this.txtSelectBox.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 按键放开的时候显示出选择层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSelectBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete and Backspace empty the box and return before the Selector logic.
                if (e.KeyData == Keys.Delete || e.KeyData == Keys.Back)
                {
                    txtSelectBox.Text = "";
                    return;
                }

                //检查是否支持输入法
                if (isValidate)
                {
                    // Once the Selector is open, the box is emptied because typing continues in
                    // the Selector's TxtValue. The caret there is moved to the end.
                    this.ShowSelector();
                    txtSelectBox.Text = "";
                }
                if (this.selector != null && this.selector.Visible)
                {
                    this.selector.TxtValue.Focus();
                    selector.TxtValue.SelectionStart = this.selector.TxtValue.Text.Length;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 文本框文本改变时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
        /// 文本框获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSelectBox_Enter(object sender, EventArgs e)
        {
            txtSelectBox.SelectAll();
        }

        private void txtSelectBox_MouseClick(object sender, MouseEventArgs e)
        {
            txtSelectBox.SelectAll();
            // With BlnCheck set, a click opens the combo list rather than the Selector.
            if (setting.BlnCheck)
            {
                this.showComboBox();
            }

        }

        /// <summary>
        /// 文本框失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSelectBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (selector == null)
                {
                    return;
                }
                //Handle是Selector的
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

        private void cmbSelect_SelectedValueChanged(object sender, EventArgs e)
        {
            // An empty selection is ignored before the handler is detached.
            if (cmbSelect.SelectedItem == null) return;

            cmbSelect.SelectedValueChanged -= new EventHandler(cmbSelect_SelectedValueChanged);

            // The table is cleared first so keys from an earlier selection do not linger, and so
            // Add does not hit a key that already exists. It is then refilled with every column of
            // the selected row.
            returnObject.Clear();

            DataRowView row = (DataRowView)cmbSelect.SelectedItem;
            object displayValue = null;
            displayValue = row.Row[setting.DisplayField1];
            foreach (DataColumn dataColumn in globalDataTable.Columns)
            {
                returnObject.Add(dataColumn.ColumnName, row.Row[dataColumn.ColumnName]);
            }

            string text = displayValue == null ? "" : displayValue.ToString();
            this.txtCombox.Text = text;
            //事件保持一致
            if (OnValueChanged != null)
            {
                // Raised with the combo's choice just as selector_OnValueChanged raises it for a
                // choice made in the Selector.
                OnValueChanged(this, new EventArgs());
            }
            cmbSelect.SelectedValueChanged += new EventHandler(cmbSelect_SelectedValueChanged);

        }

        private void cmbSelect_Leave(object sender, EventArgs e)
        {
            this.txtSelectBox.BringToFront();
            // Carries the combo's choice back to the top text box that regains the front.
            this.txtSelectBox.Text = this.txtCombox.Text;
        }

        private void txtCombox_KeyDown(object sender, KeyEventArgs e)
        {
            // cmbSelect uses this handler too, so a space in either control opens the Selector.
            // Other keys pass through.
            if (e.KeyCode == Keys.Space)
            {
                this.ShowSelector();
            }
            else
            {
                e.Handled = false;
            }
        }

        private void txtCombox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the covering text box sends focus to the combo and opens its list.
            this.cmbSelect.Focus();
            this.cmbSelect.DroppedDown = true;
        }
    }
}
