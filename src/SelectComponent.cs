/*
 * A Windows Forms component that checks its settings and return table, then opens a dictionary
 * selector form and reports when the user is done. It creates at most one Selector and one
 * VocabularySelector, on first use, and reuses them on later calls. Before each show it refreshes
 * the form's position, PreInput and ReturnObject. The overload that takes a delegate shows the
 * form without blocking and calls the delegate on later visibility changes. The other overloads
 * block on ShowDialog and raise OnValueChanged. ShowSelectorNew also restores WhereClause and
 * TableName afterwards and passes grid double clicks on through grdList_DoubleClick.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Medical.Control.DictionarySelector
{
    public class SelectComponent : System.ComponentModel.Component
    {
        /// <summary>
        /// Callback saved by the ShowSelector overload that takes a delegate.
        /// selector_VisibleChanged calls it with the four m_ fields below, which that overload
        /// saves in the same call.
        /// </summary>
        private OnValueChangedDelegate m_ovc = null;

        /// <summary>
        /// The setting passed to the delegate overload and handed back to the callback. It is
        /// separate from the setting field behind the Setting property.
        /// </summary>
        private SelectSettingEntity m_setting;

        private string m_elementType = string.Empty;
        private string m_elementName = string.Empty;
        private string m_controlID = string.Empty;

        /// <summary>
        /// 保存暂时性内容
        /// </summary>
        private Selector selector = null;
        /// <summary>
        /// Form shown only by ShowSelectorNew. It is created lazily like selector, kept apart from
        /// it, and both are disposed in Dispose.
        /// </summary>
        private VocabularySelector Newselector = null;
        /// <summary>
        /// 接收设置
        /// </summary>
        private SelectSettingEntity setting;

        /// <summary>
        /// 返回值的内部参数
        /// </summary>
        private Hashtable returnObject = null;


        /// <summary>
        /// 释放掉掉用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Each owned object is disposed only on an explicit dispose and only if it was
            // created. Either selector form may still be null if its show method never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && this.selector != null)
            {
                this.selector.Dispose();
            }
            if (disposing && this.Newselector != null)
            {
                this.Newselector.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component 设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// Assigned by InitializeComponent, which both constructors call first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public SelectComponent()
        {
            InitializeComponent();
            // A default entity is created here, so Setting is not null after construction unless a
            // caller assigns null.
            this.setting = new SelectSettingEntity();
        }

        /// <summary>
        /// Registering with the container lets the designer's container dispose this component
        /// along with its other members.
        /// </summary>
        public SelectComponent(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            this.setting = new SelectSettingEntity();
        }

        #region 添加可视性属性
        /// <summary>
        /// 自定义设置
        /// </summary>
        [Editor(typeof(Medical.Control.DictionarySelector.SelectComponentSettingEditor), typeof(System.Drawing.Design.UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Category("自定义属性"),
        Description("输入法属性设置，必须设置！")]
        public SelectSettingEntity Setting
        {
            get { return this.setting; }
            // No null check here. A null setting makes the TableName test in a show method throw,
            // and the catch block there turns that into a message box.
            set { this.setting = value; }
        }

        /// <summary>
        /// 返回值设置
        /// </summary>
        [Description("该参数为[HashTable]类型，用于返回数据，请在代码里面进行设置！"),
        Category("自定义属性")]
        public Hashtable ReturnObject
        {
            get { return this.returnObject; }
            // Each show method refuses to open the form while this is null. The same Hashtable
            // reference is assigned to the form's ReturnObject on every show.
            set { this.returnObject = value; }
        }

        public delegate void ValueChanged(object sender, EventArgs e);

        /// <summary>
        /// 数值发生变化后自动触发事件 
        /// </summary>
        [Category("自定义事件"),
        Description("数据字典选择操作结束后触发此事件！")]
        public event EventHandler OnValueChanged;
        #endregion

        /// <summary>
        /// 大控件调用的显示数据字典选择器
        /// </summary>
        /// <param name="x">选择器显示在X坐标</param>
        /// <param name="y">选择器显示在Y坐标</param>
        public void ShowSelector(int x, int y, OnValueChangedDelegate ovc, string elementType, string elementName, string controlID, SelectSettingEntity setting)
        {
            // Validation messages, construction errors and failures while showing all end in a
            // message box, and nothing is rethrown to the caller.
            try
            {
                m_ovc = ovc;

                // This overload validates and builds the form with the setting argument, not the
                // Setting property. That argument reaches the Selector constructor only on the
                // call that first creates the form.
                m_setting = setting;
                m_elementType = elementType;
                m_elementName = elementName;
                m_controlID = controlID;

                #region 判断数据合法性

                // Only an empty string is rejected. A null TableName passes this test.
                if (setting.TableName == "")
                {
                    MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (this.returnObject == null)
                {
                    MessageBox.Show("'ReturnObject'属性必须设置", "辅助输入法",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                #endregion

                // The form is built once and kept, so its state carries over between calls; only
                // the properties set below are reset each time.
                if (this.selector == null)
                {
                    this.selector = new Selector(setting, this.returnObject);
                    this.selector.Name = "Selector";
                }

                //控制选择器显示位置
                this.selector.Location = new System.Drawing.Point(x, y);
                // Manual start position is needed for the Location set above to take effect.
                this.selector.StartPosition = FormStartPosition.Manual;

                //设置接受输入框
                this.selector.PreInput = "";
                this.selector.ReturnObject = this.returnObject;

                //显示选择框
                selector.VisibleChanged -= new EventHandler(selector_VisibleChanged); //再次调用时先移除上次添加的回调，打开时不回调
                // Show does not block, so this method returns while the form is still open.
                this.selector.Show();

                selector.TxtValue.Focus();
                // Puts the caret after any existing text in the input box.
                selector.TxtValue.SelectionStart = selector.TxtValue.Text.Length;

                // The handler is attached only after Show, so opening the form does not fire it.
                // Removing it first keeps a single subscription across repeated calls.
                selector.VisibleChanged += new EventHandler(selector_VisibleChanged);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法",
                       MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 大控件调用的显示数据字典选择器
        /// </summary>
        /// <param name="x">选择器显示在X坐标</param>
        /// <param name="y">选择器显示在Y坐标</param>
        public void ShowSelector(int x, int y)
        {
            try
            {
                #region 判断数据合法性

                if (this.setting.TableName == "")
                {
                    MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (this.returnObject == null)
                {
                    MessageBox.Show("'ReturnObject'属性必须设置", "辅助输入法",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                #endregion

                if (this.selector == null)
                {
                    this.selector = new Selector(setting, this.returnObject);
                    this.selector.Name = "Selector";
                }

                //控制选择器显示位置
                this.selector.Location = new System.Drawing.Point(x, y);
                this.selector.StartPosition = FormStartPosition.Manual;

                //设置接受输入框
                this.selector.PreInput = "";
                this.selector.ReturnObject = this.returnObject;

                //显示选择框
                if (this.selector.ShowDialog() == DialogResult.OK)
                {
                    if (this.OnValueChanged != null)
                    {
                        this.OnValueChanged(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法",
                       MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs on every visibility change after subscription, such as when the form hides. It
        /// forwards the values saved by the last call of the delegate overload.
        /// </summary>
        private void selector_VisibleChanged(object sender, EventArgs e)
        {
            if (this.m_ovc != null)
            {
                this.m_ovc(this, m_elementType, m_elementName, m_controlID, m_setting);
            }
        }

        /// <summary>
        /// 显示选择框
        /// </summary>
        public void ShowSelector()
        {
            try
            {
                #region 判断数据合法性

                if (this.setting.TableName == "")
                {
                    MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (this.returnObject == null)
                {
                    MessageBox.Show("'ReturnObject'属性必须设置", "辅助输入法",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                #endregion

                if (this.selector == null)
                {
                    this.selector = new Selector(setting, this.returnObject);
                    this.selector.Name = "Selector";
                }

                //设置选择器位置
                this.selector.StartPosition = FormStartPosition.CenterParent;

                //设置接受输入框
                this.selector.PreInput = "";
                this.selector.ReturnObject = this.returnObject;

                //显示选择框
                if (this.selector.ShowDialog() == DialogResult.OK)
                {
                    if (this.OnValueChanged != null)
                    {
                        this.OnValueChanged(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法",
                       MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 新显示选择框
        /// </summary>
        public void ShowSelectorNew(int x, int y)
        {
            try
            {
                #region 判断数据合法性

                if (this.setting.TableName == "")
                {
                    MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (this.returnObject == null)
                {
                    MessageBox.Show("'ReturnObject'属性必须设置", "辅助输入法",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                #endregion

                if (this.Newselector == null)
                {
                    this.Newselector = new VocabularySelector(setting, this.returnObject);
                    this.Newselector.Name = "Selector";
                }

                //控制选择器显示位置
                this.Newselector.Location = new System.Drawing.Point(x, y);
                this.Newselector.StartPosition = FormStartPosition.Manual;

                //设置接受输入框
                this.Newselector.PreInput = "";
                // Removing before adding keeps exactly one subscription however often this method
                // runs, so one double click raises grdList_DoubleClick once.
                this.Newselector.grdList_NewDoubleClick -= new EventHandler(Newselector_grdList_NewDoubleClick);
                this.Newselector.grdList_NewDoubleClick += new EventHandler(Newselector_grdList_NewDoubleClick);

                this.Newselector.ReturnObject = this.returnObject;

                //显示选择框（自己隐藏时回答 Ignore，见 VocabularySelector）；逐级选择改写的条件与表名在返回后还原
                string whereClause = this.setting.WhereClause;
                string tableName = this.setting.TableName;
                DialogResult result = this.Newselector.ShowDialog();
                this.setting.WhereClause = whereClause;
                this.setting.TableName = tableName;
                // The event fires on None or Ignore, for example when the form hides itself as
                // noted above. OK, Cancel and other results raise nothing.
                if (result == DialogResult.None || result == DialogResult.Ignore)
                {
                    if (this.OnValueChanged != null)
                    {
                        this.OnValueChanged(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法",
                       MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Raised from the VocabularySelector grid double-click relay while the form opened by
        /// ShowSelectorNew is in use.
        /// </summary>
        public event EventHandler grdList_DoubleClick;

        void Newselector_grdList_NewDoubleClick(object sender, EventArgs e)
        {
            if (this.grdList_DoubleClick != null)
            {
                // Both sender and event args are passed as null, so handlers cannot rely on
                // either.
                this.grdList_DoubleClick(null, null);
            }
        }


    }
}
