/*
 * A borderless pop-up form for picking one row from a dictionary table: each key released in
 * TxtValue refilters a grid, and Enter, Space or a double-click copies the current row into the
 * caller's Hashtable, raises OnValueChanged and hides the form. Rows come from one of two places.
 * With KeepConn set they are queried from Oracle on every keystroke. Otherwise the table is loaded
 * once, cached as an XML file under the program's XMLData folder and filtered in memory with
 * DataView.RowFilter. The Setting setter must run before the form is used, because nameField,
 * selectMatch, selectedField and fieldList drive every query, filter and column layout. Hiding by
 * any route passes through Selector_VisibleChanged, which with BtnClose_Click and
 * m_isOnValueChanged reports a close without choice through an existflag entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Data.OracleClient;
using Medical.Control.DictionarySelector.Data;
using DevComponents.DotNetBar.Controls;
using Medical.Common.Util;
using System.Runtime.InteropServices;

namespace Medical.Control.DictionarySelector
{
    /// <summary>
    /// 选择器
    /// </summary>
    public class Selector : Form
    {
        /// <summary>
        /// 默认构造
        /// </summary>
        public Selector()
        {
            InitializeComponent();
            // Turned off only in this constructor; the settings constructors leave auto-generation
            // on, and the column loop in TxtValue_KeyUp relies on grid columns following the
            // table's columns by index.
            this.grdList.AutoGenerateColumns = false;
            // The Setting setter is not run here, so nameField, selectFieldList, fieldList and
            // selectedField stay null until Setting is assigned.
            setting = new SelectSettingEntity();
        }
        #region 窗口移动
        /// <summary>
        /// Win32 imports used by Selector_MouseDown so the user can drag a window that has no title
        /// bar.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern int SendMessage(IntPtr hwnd, uint wMsg, uint wParam, uint lParam);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern int ReleaseCapture();
        /// <summary>
        /// WM_SYSCOMMAND with SC_MOVE plus HTCAPTION (0xF010 + 0x0002 = 0xF012) asks Windows to
        /// start a move as if the caption had been grabbed; the form uses FormBorderStyle.None and
        /// has no caption of its own.
        /// </summary>
        private const uint WM_SYSCOMMAND = 0x0112;
        private const uint SC_MOVE = 0xF010;//移动
        private const uint HTCAPTION = 0x0002;//标题栏

        #endregion
        /// <summary>
        /// 是否关闭弹出的窗口
        /// </summary>
        public bool isCheckItem = true;
        /// <summary>
        /// 数据字典选择操作结束后触发此事件！
        /// </summary>
        [Description("数据字典选择操作结束后触发此事件！")]
        public event EventHandler OnValueChanged;
        /// <summary>
        /// Overload for a SelectBox owner: after the shared setup the box is kept so
        /// grdList_DoubleClick can write the chosen name into its txtSelectBox.
        /// </summary>
        public Selector(SelectSettingEntity settingEntity,Hashtable objectReturn, SelectBox sltbox)
            : this(settingEntity, objectReturn)
        {

            Sltbox = sltbox;
        }


        /// <summary>
        /// ComboxSelectBox variant; on selection both its txtSelectBox and its txtCombox receive
        /// the chosen name.
        /// </summary>
        public Selector(SelectSettingEntity settingEntity, Hashtable objectReturn, ComboxSelectBox sltbox)
            : this(settingEntity, objectReturn)
        {
            Comsltbox = sltbox;
        }
        /// <summary>
        /// MultiSelectBox variant; on selection the RETURNID and RETURNNAME pair is appended
        /// through AddKeyValue rather than replacing any text.
        /// </summary>
        public Selector(SelectSettingEntity settingEntity, Hashtable objectReturn, MultiSelectBox mulselbox)
            :this(settingEntity,objectReturn)
        {
            MultiSltbox = mulselbox;
        }
        /// <summary>
        /// 构造方法（完成选择器的初始化）
        /// </summary>
        /// <param name="settingEntity">初始化设置信息实体</param>
        public Selector(SelectSettingEntity settingEntity, Hashtable objectReturn)
        {
            // Any exception here, such as one from a null settingEntity, is shown in a message box
            // and swallowed, so the form still exists with setting, size or returnObject possibly
            // unset.
            try
            {
                InitializeComponent();

                // Runs the setter, which copies the field lists and picks the search field; it has
                // to follow InitializeComponent and precede reading the size from setting.
                Setting = settingEntity;
                // The designer size is replaced by SelectorSize; Selector_Load may later widen the
                // form by panDcxm's width.
                this.Width = setting.SelectorSize.Width;
                this.Height = setting.SelectorSize.Height;

                // Kept by reference: selections are written into and cleared from the caller's own
                // Hashtable, so the caller reads results from the same object.
                returnObject = objectReturn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region windows form designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TxtValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.TxtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.CmbMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.button1 = new DevComponents.DotNetBar.ButtonX();
            this.CmbMatch = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grdList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.TxtBlob = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panDcxm = new DevComponents.DotNetBar.PanelEx();
            this.dgvDcxm = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.panDcxm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDcxm)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.splitContainer2);
            this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(412, 287);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top)
                        | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseDown.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top)
                        | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panelEx1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseOver.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top)
                        | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panelEx1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.TabIndex = 9;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.TxtValue);
            this.splitContainer2.Panel1.Controls.Add(this.TxtName);
            this.splitContainer2.Panel1.Controls.Add(this.CmbMode);
            this.splitContainer2.Panel1.Controls.Add(this.button1);
            this.splitContainer2.Panel1.Controls.Add(this.CmbMatch);
            this.splitContainer2.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer2_Panel1_MouseDown);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(412, 287);
            this.splitContainer2.SplitterDistance = 35;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 16;
            // 
            // TxtValue
            // 
            this.TxtValue.AcceptsTab = true;
            // 
            // 
            // 
            this.TxtValue.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.TxtValue.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.TxtValue.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.Class = "TextBoxBorder";
            this.TxtValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TxtValue.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.TxtValue.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.TxtValue.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtValue.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.TxtValue.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtValue.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TxtValue.Location = new System.Drawing.Point(5, 7);
            this.TxtValue.Name = "TxtValue";
            this.TxtValue.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.TxtValue.Size = new System.Drawing.Size(90, 21);
            this.TxtValue.TabIndex = 13;
            this.TxtValue.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.TxtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtValue_KeyDown);
            this.TxtValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TxtValue_MouseDown);
            this.TxtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.TxtValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtValue_KeyUp);
            // 
            // TxtName
            // 
            this.TxtName.AcceptsTab = true;
            // 
            // 
            // 
            this.TxtName.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.TxtName.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.TxtName.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.Class = "TextBoxBorder";
            this.TxtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TxtName.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.TxtName.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.TxtName.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtName.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.TxtName.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtName.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtName.Location = new System.Drawing.Point(103, 7);
            this.TxtName.Name = "TxtName";
            this.TxtName.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.TxtName.Size = new System.Drawing.Size(91, 21);
            this.TxtName.TabIndex = 12;
            this.TxtName.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            // 
            // CmbMode
            // 
            this.CmbMode.DisplayMember = "Text";
            this.CmbMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CmbMode.FormattingEnabled = true;
            this.CmbMode.ItemHeight = 15;
            this.CmbMode.Location = new System.Drawing.Point(200, 7);
            this.CmbMode.Name = "CmbMode";
            this.CmbMode.Size = new System.Drawing.Size(80, 21);
            this.CmbMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.CmbMode.TabIndex = 10;
            this.CmbMode.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.CmbMode.SelectedIndexChanged += new System.EventHandler(this.CmbMode_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.button1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.button1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.button1.Location = new System.Drawing.Point(362, 6);
            this.button1.Name = "button1";
            this.button1.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.button1.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.button1.Size = new System.Drawing.Size(45, 23);
            this.button1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.button1.TabIndex = 9;
            this.button1.Text = "关闭";
            this.button1.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // CmbMatch
            // 
            this.CmbMatch.DisplayMember = "Text";
            this.CmbMatch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CmbMatch.FormattingEnabled = true;
            this.CmbMatch.ItemHeight = 15;
            this.CmbMatch.Location = new System.Drawing.Point(281, 7);
            this.CmbMatch.Name = "CmbMatch";
            this.CmbMatch.Size = new System.Drawing.Size(80, 21);
            this.CmbMatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.CmbMatch.TabIndex = 10;
            this.CmbMatch.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.CmbMatch.SelectedIndexChanged += new System.EventHandler(this.CmbMatch_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.grdList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TxtBlob);
            this.splitContainer1.Size = new System.Drawing.Size(412, 251);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 14;
            // 
            // grdList
            // 
            this.grdList.AllowUserToAddRows = false;
            this.grdList.AllowUserToDeleteRows = false;
            this.grdList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdList.BackgroundColor = System.Drawing.Color.White;
            this.grdList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdList.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.grdList.HighlightSelectedColumnHeaders = false;
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.Name = "grdList";
            this.grdList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdList.RowHeadersWidth = 10;
            this.grdList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdList.RowTemplate.Height = 23;
            this.grdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdList.Size = new System.Drawing.Size(410, 214);
            this.grdList.TabIndex = 12;
            this.grdList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdList_RowEnter);
            this.grdList.DoubleClick += new System.EventHandler(this.grdList_DoubleClick);
            this.grdList.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grdList_RowPrePaint);
            this.grdList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdList_RowsAdded);
            this.grdList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdList_CellPainting);
            this.grdList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdList_KeyDown);
            this.grdList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdList_KeyPress);
            this.grdList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdList_KeyUp);
            // 
            // TxtBlob
            // 
            // 
            // 
            // 
            this.TxtBlob.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.TxtBlob.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.TxtBlob.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtBlob.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtBlob.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtBlob.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtBlob.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.Class = "TextBoxBorder";
            this.TxtBlob.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TxtBlob.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtBlob.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtBlob.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtBlob.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtBlob.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.TxtBlob.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.TxtBlob.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.TxtBlob.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.TxtBlob.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtBlob.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtBlob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtBlob.Location = new System.Drawing.Point(0, 0);
            this.TxtBlob.Multiline = true;
            this.TxtBlob.Name = "TxtBlob";
            this.TxtBlob.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.TxtBlob.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtBlob.Size = new System.Drawing.Size(410, 32);
            this.TxtBlob.TabIndex = 12;
            this.TxtBlob.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.TxtBlob.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TxtBlob_MouseDown);
            // 
            // panDcxm
            // 
            this.panDcxm.CanvasColor = System.Drawing.SystemColors.Control;
            this.panDcxm.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panDcxm.Controls.Add(this.dgvDcxm);
            this.panDcxm.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panDcxm.Dock = System.Windows.Forms.DockStyle.Right;
            this.panDcxm.Location = new System.Drawing.Point(412, 0);
            this.panDcxm.Name = "panDcxm";
            this.panDcxm.Size = new System.Drawing.Size(214, 287);
            this.panDcxm.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panDcxm.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panDcxm.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panDcxm.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panDcxm.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panDcxm.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panDcxm.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panDcxm.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top)
                        | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panDcxm.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panDcxm.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panDcxm.Style.GradientAngle = 90;
            this.panDcxm.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panDcxm.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panDcxm.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panDcxm.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panDcxm.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panDcxm.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panDcxm.StyleMouseDown.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top)
                        | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panDcxm.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panDcxm.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panDcxm.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panDcxm.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panDcxm.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panDcxm.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panDcxm.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panDcxm.StyleMouseOver.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top)
                        | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panDcxm.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panDcxm.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panDcxm.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panDcxm.TabIndex = 10;
            this.panDcxm.Text = "panelEx2";
            this.panDcxm.Visible = false;
            // 
            // dgvDcxm
            // 
            this.dgvDcxm.AllowUserToAddRows = false;
            this.dgvDcxm.AllowUserToDeleteRows = false;
            this.dgvDcxm.BackgroundColor = System.Drawing.Color.White;
            this.dgvDcxm.ColumnHeadersHeight = 20;
            this.dgvDcxm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDcxm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDcxm.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDcxm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDcxm.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvDcxm.Location = new System.Drawing.Point(0, 0);
            this.dgvDcxm.Name = "dgvDcxm";
            this.dgvDcxm.ReadOnly = true;
            this.dgvDcxm.RowHeadersVisible = false;
            this.dgvDcxm.RowTemplate.Height = 23;
            this.dgvDcxm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDcxm.Size = new System.Drawing.Size(214, 287);
            this.dgvDcxm.TabIndex = 0;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Xmmc00";
            this.Column2.HeaderText = "材料";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 160;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Sfje00";
            this.Column3.HeaderText = "金额";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 50;
            // 
            // Selector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 287);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panDcxm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Selector";
            this.ShowInTaskbar = false;
            this.Text = "辅助输入法";
            this.Deactivate += new System.EventHandler(this.Selector_Deactivate);
            this.Load += new System.EventHandler(this.Selector_Load);
            this.Shown += new System.EventHandler(this.Selector_Shown);
            this.VisibleChanged += new System.EventHandler(this.Selector_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Selector_MouseDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Selector_KeyUp);
            this.panelEx1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.panDcxm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDcxm)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-created controls; their layout and event wiring are set in InitializeComponent.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx CmbMatch;
        private DevComponents.DotNetBar.Controls.ComboBoxEx CmbMode;
        private DevComponents.DotNetBar.ButtonX button1;
        private DevComponents.DotNetBar.Controls.TextBoxX TxtName;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.Controls.TextBoxX TxtBlob;
        private DevComponents.DotNetBar.Controls.DataGridViewX grdList;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// The only control field declared public, so code outside the form can reach the search
        /// text box directly.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX TxtValue;
        private DevComponents.DotNetBar.PanelEx panDcxm;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvDcxm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        #endregion
        #region 成员变量
        /// <summary>
        /// 设计器组件
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 是否选择成功
        /// </summary>
        private bool m_isOnValueChanged = false;
        #endregion
        #region 属性
        /// <summary>
        /// 数据集
        /// </summary>
        private DataSet dsSelector;

        /// <summary>
        /// 检索的字段的列表对象
        /// </summary>
        private List<SelectFieldEntity> selectFieldList;

        /// <summary>
        /// 显示字段列表
        /// </summary>
        private List<FieldEntity> fieldList;

        /// <summary>
        /// 当前选择的字段
        /// </summary>
        private SelectFieldEntity selectedField;

        /// <summary>
        /// 匹配方式
        /// </summary>
        private SelectMatch selectMatch;

        /// <summary>
        /// 显示的字段的列名
        /// </summary>
        private string nameField;

        /// <summary>
        /// 设置的实体
        /// </summary>
        private SelectSettingEntity setting;

        /// <summary>
        /// Caller-owned result table: upper-cased column name to cell value of the chosen row, plus
        /// RETURNID, RETURNNAME and existflag entries.
        /// </summary>
        private Hashtable returnObject;

        /// <summary>
        /// Backing field for SelectorSize, copied from the settings by the Setting setter.
        /// </summary>
        private Size selectorSize;

        /// <summary>
        /// At most one of these three owner boxes is set, by whichever constructor was used; the
        /// others stay null and are skipped on selection.
        /// </summary>
        private SelectBox Sltbox;

        private ComboxSelectBox Comsltbox;

        private MultiSelectBox MultiSltbox;

        /// <summary>
        /// Unpacks a settings entity into the working fields. The search and display lists are
        /// copied into new List objects, so adding or removing entries here leaves the entity's
        /// lists alone. The entries themselves are the same objects, so
        /// CmbMode_SelectedIndexChanged changing Selected or Visible also changes them inside the
        /// entity.
        /// </summary>
        public SelectSettingEntity Setting
        {
            set
            {
                setting = value;
                selectMatch = setting.SelectMatch;
                nameField = setting.NameField;
                selectFieldList = new List<SelectFieldEntity>();
                SelectFieldEntity[] temp = new SelectFieldEntity[setting.SelectFieldList.Count];
                setting.SelectFieldList.CopyTo(temp);
                selectFieldList.AddRange(temp);
                // The last entry with Selected set becomes the search field; if none is flagged,
                // selectedField stays null until CmbMode_SelectedIndexChanged assigns one.
                selectedField = selectFieldList.FindLast(this.FindSelectedFieldEntity);
                fieldList = new List<FieldEntity>();
                FieldEntity[] temp1 = new FieldEntity[setting.FieldList.Count];
                setting.FieldList.CopyTo(temp1);
              
                fieldList.AddRange(temp1);       
                //窗口大小
                SelectorSize=setting.SelectorSize;
            }
            get
            {
                return setting;
            }
        }

        /// <summary>
        /// Replaces the result table; Selector_Load and Selector_Enter stop with a message while it
        /// is null.
        /// </summary>
        public Hashtable ReturnObject
        {
            set
            {
                returnObject = value;
            }
            get
            {
                return returnObject;
            }
        }

        /// <summary>
        /// 预先录入
        /// </summary>
        public string PreInput
        {
            // Seeds the search text, puts the caret after it and filters at once. Passing null
            // KeyEventArgs makes TxtValue_KeyUp skip its key dispatch and go straight to the
            // query.
            set
            {
                this.TxtValue.Text = value;
                if (value != null) this.TxtValue.SelectionStart = value.Length;
                this.TxtValue_KeyUp(null, null);
            }
        }
        /// <summary>
        /// 窗口大小
        /// </summary>
        public Size SelectorSize
        {
            get
            {
                return selectorSize;
            }
            set
            {
                selectorSize = value;
            }
        }
        #endregion
        #region 成员方法
        /// <summary>
        /// 进入行时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the detail areas in step with the row the cursor enters: the name box, the
            // optional blob text and, when Dcxm is on, the grid of linked items. Names are looked
            // up in upper case because Oracle returns the unquoted aliases built in LoadData in
            // upper case.
            try
            {
                int index = e.RowIndex;

                // A null cell value or a missing column throws here; the catch shows the message
                // and the blob and Dcxm steps for this row are skipped.
                this.TxtName.Text = this.grdList[nameField.ToUpper(), index].Value.ToString();

                if (!string.IsNullOrEmpty(setting.BlobField))
                {
                    this.TxtBlob.Text = this.grdList[setting.BlobField, index].Value.ToString();
                }

                if (setting.Dcxm)
                {
                    // The row's YFID00 value keys the lookup, with single quotes doubled so the
                    // value stays inside the SQL string literal.
                    string yfid = Convert.ToString(this.grdList["YFID00", index].Value);
                    string sql = "select a.xmmc00,a.sfje00 from bm_yysfxm a,bq_dcxmgz b where a.sfxmid=b.dcxmid and b.csly00='0' and b.xmlb00=0 and b.lyxmid='" + yfid.Replace("'", "''") + "'";
                    // Runs on every row entered, so moving through the grid queries the database
                    // once per row while Dcxm is on.
                    DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                    this.dgvDcxm.DataSource = dt;
                    this.dgvDcxm.AutoGenerateColumns = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 列表双击触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdList_DoubleClick(object sender, EventArgs e)
        {
            // Shared commit path for double-click, Enter and Space. It rebuilds the caller's table
            // from the current row, adds RETURNID and RETURNNAME, pushes the name into whichever
            // owner box exists, raises OnValueChanged and hides the form.
            try
            {
                if (this.grdList.CurrentRow == null)
                {
                    // With no current row, as after an empty result, nothing is committed and the
                    // form stays open.
                    return;
                }

                if (returnObject.Count > 0)
                {
                    // Cleared first because Hashtable.Add throws on a key already present, and
                    // every column key is added again below.
                    returnObject.Clear();
                }
                int index = this.grdList.CurrentRow.Index;
                foreach (DataGridViewColumn dc in this.grdList.Columns)
                {
                    // Hidden columns are copied too, so the caller gets values for every column of
                    // the bound table, not only the visible ones.
                    returnObject.Add(dc.Name.ToUpper(),this.grdList[dc.Index, index].Value);
                }

                // RETURNID comes from IdField when it is set, otherwise from the first search
                // field whose FieldType is "1". If the named column is absent the value is null,
                // because Hashtable's indexer yields null for a missing key; if no field has type
                // "1" the key is not added at all.
                if(setting.IdField!=null&&setting.IdField!="")
                {
                    returnObject.Add("RETURNID", returnObject[setting.IdField.ToUpper()]);
                }
                else
                {
                    //遍历所有string 类型（设置文件定义）
                    foreach(SelectFieldEntity  sfeitem in setting.SelectFieldList)
                    {
                        if (sfeitem.FieldType == "1") //1 为string 类型
                        {
                            returnObject.Add("RETURNID", returnObject[sfeitem.FieldName.ToUpper()]);
                            break;
                        }
                    }
                }
              

                // RETURNNAME is read the same way from NameField; the same lookup then decides
                // below whether anything is written to the owner boxes.
                returnObject.Add("RETURNNAME", returnObject[setting.NameField.ToUpper()]);

                //增加多选控件选择处理
                if (returnObject[setting.NameField.ToUpper()] != null)
                {
                    if(MultiSltbox!=null)
                    {
                        if (returnObject.Count > 0)
                        {
                            MultiSltbox.AddKeyValue( returnObject["RETURNID"],returnObject["RETURNNAME"]);
                        }
                    }
                }
                if (returnObject[setting.NameField.ToUpper()] != null)
                {
                    if (Sltbox != null)
                    {
                        Sltbox.txtSelectBox.Text = returnObject[setting.NameField.ToUpper()].ToString();
                    }
                    if (Comsltbox != null)
                    {
                        Comsltbox.txtSelectBox.Text = returnObject[setting.NameField.ToUpper()].ToString();
                        Comsltbox.txtCombox.Text = returnObject[setting.NameField.ToUpper()].ToString();
                    }
                }

                // The flags are set only when someone subscribes; m_isOnValueChanged then keeps
                // Selector_Deactivate from treating the coming loss of focus as a close.
                if (this.OnValueChanged != null)
                {
                    isCheckItem = true;
                    m_isOnValueChanged = true;
                    this.OnValueChanged(this, new EventArgs());
                }

                // Hiding raises Selector_VisibleChanged; with the column entries still in
                // returnObject its Count is above 1, so no second, empty event is raised there.
                this.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 输入时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Central search routine, run on each key release in TxtValue and, with null
            // arguments, by PreInput and CmbMatch_SelectedIndexChanged. Special keys are handled
            // first. Any other key rebuilds a DataView over the current data and rebinds the grid.
            // It then applies captions, visibility, proportional widths and the optional row
            // colour.
            try
            {
                if (setting == null || setting.TableName == "")
                {
                    MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // A null e means a programmatic refresh, so the key dispatch below is skipped.
                if (e != null)
                {
                    Keys keydata = e.KeyCode;

                    if (keydata == Keys.Escape)
                    {
                        // Hiding leads to Selector_VisibleChanged, which reports a close without
                        // choice when nothing was committed.
                        this.Visible = false;
                        return;
                    }

                    if (keydata == Keys.Delete)
                    {
                        // Delete empties any earlier result and answers OK; for a modal showing
                        // this ends the dialog with an empty result table.
                        returnObject.Clear();
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    if (keydata == Keys.Return)
                    {
                        // Enter commits the current grid row through the same path as a
                        // double-click.
                        grdList_DoubleClick(null,null);
                        return;
                    }
                    if (keydata == Keys.Left ||  //向←
                        keydata == Keys.Right || //向→
                        keydata == Keys.Down ||   //向↓
                        keydata == Keys.Up)      //向↑
                    {
                        // Arrow keys only move the caret or the grid row (see TxtValue_KeyDown),
                        // so they must not refilter and reset the current row.
                        return;
                    }
                }

                // Trimmed and lowered for the in-memory filter; on the server path SelectData
                // reads TxtValue again itself and uses upper case.
                string txtValue = this.TxtValue.Text.Trim().ToLower();
                string likeValue = Util.EscapeLikeValue(txtValue); //like 条件中的通配符与引号按原字符匹配
                DataView dv = null;
                DataTable datatableSelector = null;
                // LoadData throws when the table is still missing, so in cached mode reaching the
                // next test means the table is present and the in-memory branch below runs.
                if (!setting.KeepConn && (dsSelector == null || dsSelector.Tables[setting.TableName] == null))
                {
                    LoadData(); //本地缓存数据先载入，再按录入内容过滤
                }
                // Entered when KeepConn is set: each keystroke reloads from the database with the
                // typed text already built into the SQL by SelectData. The RowFilter step below
                // requires !KeepConn, so only ordering is applied here.
                if (!(dsSelector != null && dsSelector.Tables[setting.TableName] != null && !setting.KeepConn))
                {
                    LoadData();
                    datatableSelector = dsSelector.Tables[setting.TableName];
                    if (datatableSelector == null)
                    {
                        return;
                    }
                    dv = new DataView(datatableSelector);

                    if (setting.WhereClause != null && setting.WhereClause != "" && !setting.KeepConn)
                    {
                        dv.RowFilter = setting.WhereClause;
                    }
                    // With system parameter ZS_SFXSYPTSSX set to Y and the second display field
                    // being YPSX00, a non-empty search on PYSM00 or WBSM00 is sorted by YPSX00
                    // descending instead of by OrderClause. FieldList must hold at least two
                    // entries for this check.
                    if (setting.OrderClause != null && setting.OrderClause != "")
                    {
                        //药品检索结果排序规则增加“收藏药全文拼音码”
                        if (SystemUtil.GetSystemParameter("ZS_SFXSYPTSSX", "N") == "Y" && setting.FieldList[1].FieldName == "YPSX00")
                        {
                            if (!string.IsNullOrEmpty(this.TxtValue.Text.Trim()) && (selectedField.FieldName.Trim() == "PYSM00" ||  selectedField.FieldName.Trim() == "WBSM00"))
                            {
                                dv.Sort = setting.FieldList[1].FieldName.Trim() + " desc";
                            }
                            else
                                dv.Sort = setting.OrderClause;
                        }
                        else
                            dv.Sort = setting.OrderClause;
                    }
                    else
                    {
                        //药品检索结果排序规则增加“收藏药全文拼音码”
                        if (SystemUtil.GetSystemParameter("ZS_SFXSYPTSSX", "N") == "Y" && setting.FieldList[1].FieldName == "YPSX00")
                        {
                            // Same rule when no OrderClause is configured; otherwise the view
                            // keeps the order the query returned.
                            if (!string.IsNullOrEmpty(this.TxtValue.Text.Trim()) && (selectedField.FieldName.Trim() == "PYSM00" || selectedField.FieldName.Trim() == "WBSM00"))
                            {
                                dv.Sort = setting.FieldList[1].FieldName.Trim() + " desc";
                            }
                        }
                    }
                }
                else
                {
                    // Cached mode: the whole table is in memory, and WhereClause, OrderClause and
                    // the typed text are all applied through the DataView.
                    datatableSelector = dsSelector.Tables[setting.TableName];
                    if (datatableSelector == null)
                    {
                        return;
                    }
                    dv = new DataView(datatableSelector);
                    if (setting.WhereClause != null && setting.WhereClause != "")
                    {
                        dv.RowFilter = setting.WhereClause;
                    }
                    if (setting.OrderClause != null && setting.OrderClause != "")
                    {
                        dv.Sort = setting.OrderClause;
                    }

                    // FrontMatch appends FIELD like 'text%', so for input "ab" only values
                    // starting with "ab" remain. An empty input gives like '%', which keeps every
                    // row whose field is not null.
                    if (selectMatch == SelectMatch.FrontMatch)
                    {
                        if (dv.RowFilter != "")
                        {
                            dv.RowFilter = dv.RowFilter + " and " + selectedField.FieldName + "  like '" + likeValue + "%'";
                        }
                        else
                        {
                            dv.RowFilter = selectedField.FieldName + " like '" + likeValue + "%'";
                        }
                    }
                    else if (selectMatch == SelectMatch.FrontBehindMatch)
                    {
                        // FrontBehindMatch puts % on both sides, so "ab" keeps values containing
                        // "ab" anywhere.
                        if (dv.RowFilter != "")
                        {
                            dv.RowFilter = dv.RowFilter + " and " + selectedField.FieldName + "  like '%" + likeValue + "%'";
                        }
                        else
                        {
                            dv.RowFilter = selectedField.FieldName + " like '%" + likeValue + "%'";
                        }
                    }
                    else if (selectMatch == SelectMatch.DimMatch)
                    {
                        // DimMatch adds one LIKE '%c%' per typed character joined with and. The
                        // input "ab" gives FIELD  like '%a%' and FIELD  like '%b%', keeping values
                        // that contain both letters in any order. An empty input builds no
                        // condition.
                        StringBuilder condtion = new StringBuilder();
                        for (int i = 0; i < txtValue.Length; i++)
                        {
                            if (condtion.ToString() == "")
                            {
                                condtion.Append(selectedField.FieldName );
                                condtion.Append("  like '");
                            }
                            else
                            {
                                condtion.Append(" and ");
                                condtion.Append(selectedField.FieldName );
                                condtion.Append("  like '");
                            }
                            condtion.Append("%");
                            condtion.Append(Util.EscapeLikeValue(txtValue.Substring(i, 1)));
                            condtion.Append("%'");
                        }

                        // The condition is appended only when it is non-empty; with no WhereClause
                        // an empty condition simply leaves the view unfiltered.
                        if (dv.RowFilter != "")
                        {
                            if (condtion.ToString() != "")
                            {
                                dv.RowFilter = dv.RowFilter + " and " + condtion.ToString();
                            }
                        }
                        else
                        {
                            dv.RowFilter = condtion.ToString();
                        }
                    }
                }


                this.grdList.DataSource = dv;
                this.grdList.ColumnHeadersVisible = true;

                int widthSum = 0;
                List<FieldEntity> fieldEntityLest = new List<FieldEntity>();
                // Assumes grid column i is table column i. A table column with a matching display
                // field takes that field's caption, and columns with no match are hidden. A column
                // already hidden stays hidden even when its field is marked visible.
                for (int columni = 0; columni < datatableSelector.Columns.Count; columni++)
                {
                    bool isSelected = false;
                    foreach (FieldEntity field in fieldList)
                    {
                        if (field == null)
                            continue;
                        if (field.FieldName.ToLower() == datatableSelector.Columns[columni].ColumnName.ToLower())
                        {
                            this.grdList.Columns[columni].HeaderText = field.FieldCaption;
                            if(this.grdList.Columns[columni].Visible == true)
                            {
                                this.grdList.Columns[columni].Visible = field.Visible;
                                if(field.Visible == true)
                                {
                                    fieldEntityLest.Add(field);
                                    // Only visible fields count toward widthSum, the base for the
                                    // proportional widths below.
                                    widthSum += field.DisplayWidth;
                                }
                            }
                            isSelected = true;
                            break;
                        }
                    }
                    if (!isSelected) //隐藏不显示的栏
                    {
                        this.grdList.Columns[columni].Visible = false;
                    }
                }

                //宽度的重新实现
                for (int i = 0;i < fieldEntityLest.Count;i++)
                {
                    // Columns are found again by caption, so two visible fields sharing a caption
                    // both resize the first matching column.
                    foreach (DataGridViewColumn c in this.grdList.Columns)
                    {
                        if (c.Visible == true && c.HeaderText == fieldEntityLest[i].FieldCaption)
                        {
                            try
                            {
                                // Each visible column gets its share of the panel width. Widths 80
                                // and 120 with a 412-pixel panel give 80/200*412 = 164.8, rounded
                                // to 165, and 120/200*412 = 247.2, rounded to 247. Decimal
                                // arithmetic keeps the ratio from truncating to 0, and any
                                // exception, such as widthSum being 0, leaves that width
                                // unchanged.
                                c.Width = Convert.ToInt32(Convert.ToDecimal(fieldEntityLest[i].DisplayWidth) / Convert.ToDecimal(widthSum) * this.panelEx1.Width);
                            }
                            catch (Exception)
                            { }
                            break;
                        }
                    }
                }

                // ColorField on the current row holds a "#RRGGBB" string, so "#FF8000" parses to R
                // 255, G 128, B 0. The colour becomes the default background of every row, not
                // only the current one. Shorter strings are ignored, and non-hex text throws into
                // the catch.
                if (this.grdList.Rows.Count > 0 && setting.ColorField != null && setting.ColorField != ""&& this.grdList.CurrentRow!=null)
                {
                    //设置背景颜色
                    string colour = Convert.ToString(this.grdList.CurrentRow.Cells[setting.ColorField].Value);
                    if (colour.Length >= 7)
                    {
                        int R = int.Parse(colour.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                        int G = int.Parse(colour.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                        int B = int.Parse(colour.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);

                        this.grdList.RowsDefaultCellStyle.BackColor = Color.FromArgb(R,G,B);
                    }
                }

                // With no matching rows no RowEnter fires, so the name box and the linked-item
                // grid are cleared here rather than keep showing the previous row.
                if (this.grdList.Rows.Count == 0)
                {
                    this.TxtName.Text = "";
                    this.dgvDcxm.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            //没有选择内容时由 Selector_VisibleChanged 返回，这里不再重复触发
            if (this.OnValueChanged != null && returnObject.Count > 1)
            {
                // Count above 1 means a committed row's entries are still in returnObject.
                // existflag is set on top of them and the event is raised here, after which
                // Selector_VisibleChanged sees Count > 1 and raises nothing more.
                if (returnObject.ContainsKey("existflag"))
                {
                    returnObject["existflag"] = "1";
                }
                else
                {
                    returnObject.Add("existflag", "1");
                }
                // Marks the event as raised so Selector_Deactivate does not run the close path
                // again.
                m_isOnValueChanged = true;
                this.OnValueChanged(this, new EventArgs());
            }
            this.Visible = false;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // Fills dsSelector with a table named after setting.TableName. With KeepConn it
            // queries the database using the typed text. Otherwise it reads the per-table XML
            // cache, creating or replacing the file from an unfiltered query. It throws when no
            // such table results, and the callers' catch blocks turn that into a message box.
            string tableName = setting.TableName;
            string whereClause = setting.WhereClause;
            bool isKeepConn = setting.KeepConn;

            //定义xmldata文件夹
            string xmlDataPath = Application.StartupPath + "/XMLData/";
            //如果文件夹不存在，则新建文件夹
            if (!System.IO.Directory.Exists(xmlDataPath))
            {
                System.IO.Directory.CreateDirectory(xmlDataPath);
            }

            // Builds the select list: each display field, lowered, becomes nvl(to_char(x),'') as
            // x, so every column arrives as text. A name containing "distinct" has the word
            // removed and put in front: "distinct ypmc00" becomes " distinct nvl(to_char(
            // ypmc00),'') as  ypmc00".
            string field = "";  //添加为空判断
            foreach (FieldEntity f in fieldList)
            {
                if (f == null)
                    continue;
                string loweerField = f.FieldName.ToLower();
                if (field == "")
                {
                    if (loweerField.Contains("distinct"))
                    {
                        field = string.Format(" distinct nvl(to_char({0}),'') as {0}", loweerField.Replace("distinct", ""));
                    }
                    else
                        field = string.Format(" nvl(to_char({0}),'') as {0}", loweerField);
                }
                else
                {
                    if (loweerField.Contains("distinct"))
                    {
                        field = field + "," + string.Format("distinct nvl(to_char({0}),'') as {0}",loweerField.Replace("distinct", "")) ;
                    }
                    else
                        field = field + "," + string.Format(" nvl(to_char({0}),'') as {0}", loweerField);
                }
            }

            // No display fields at all means select *.
            if (field == "")
            {
                field = "*";
            }

            //加载当前配置文件对应的XML数据
            string xmlDataFile = xmlDataPath + tableName + ".xml";

            //是否保持SQL连接
            if (isKeepConn)
            {
                // KeepConn: WhereClause goes into the SQL, and the result is not written to disk.
                dsSelector = SelectData(field, whereClause);
                // XML文件中的表名就是当前的表名
                if (dsSelector != null)
                {
                    // Renamed so callers find it by Tables[setting.TableName]. SelectData may hand
                    // back the shared static DataSet, so the rename also applies to that cached
                    // object.
                    dsSelector.Tables[0].TableName = tableName;
                }
            }
            else
            {
                //判断Ｘｍｌ的数据存在与否，如果不存在，则执行从数据库中读取相应的数据，否则读取ｘｍｌ文件
                if (!System.IO.File.Exists(xmlDataFile))
                {
                    // No cache file yet: the whole table is read without WhereClause and saved,
                    // and the filter is applied later in memory.
                    dsSelector = SelectData(field, "");
                    if (dsSelector != null)
                    {
                        //文件写入数据
                        dsSelector.Tables[0].TableName = tableName;
                        dsSelector.WriteXml(xmlDataFile);
                    }
                }
                else
                {
                    dsSelector = new DataSet();
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // With DTD processing prohibited and no resolver, a file containing a DTD
                    // makes ReadXml throw instead of being processed, and no external entities are
                    // fetched.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(xmlDataFile, readerSettings))
                    {
                        dsSelector.ReadXml(reader);
                    }
          
                    //判断表是否存在，表的行列是否对应
                    if (dsSelector.Tables.Count == 0
                        || dsSelector.Tables[0].Columns.Count < fieldList.Count)
                    {
                        //清空数据集
                        dsSelector.Clear();
                        //重新获取数据集
                        dsSelector = SelectData(field, "");
                        // Reached only when the file had no table or fewer columns than fieldList
                        // has entries; the fresh result overwrites the file. Otherwise the file is
                        // used as it stands, however old its contents.
                        if (dsSelector != null)
                        {
                            //设置每一个表的名字
                            dsSelector.Tables[0].TableName = tableName;
                            //写入到文件当中
                            dsSelector.WriteXml(xmlDataFile);
                        }
                    }

                }
            }

            // In both modes a missing table ends the load with an exception.
            if (dsSelector == null || dsSelector.Tables[tableName] == null)
            {
                throw new Exception("表信息错误或该表没有数据！");
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="fields">要查询的字段</param>
        /// <param name="whereclause">查询的条件</param>
        /// <returns>查询的结果数据集</returns>
        private DataSet SelectData(string fields, string whereclause)
        {
            // Builds the Oracle query text and runs it, reusing the last result when the text is
            // unchanged. WhereClause and the typed-text condition are added only in KeepConn mode;
            // the cached mode asks for the whole table. If the query fails it shows the error and
            // returns null.
            string tableName = setting.TableName;
            string top = setting.Top;
            DataSet ds = new DataSet();

            try
            {
                string cmdText = "";
                string txtValue = "";
                string condtion = "";
                if (setting.KeepConn)
                {
                    // Field and text are both upper-cased in SQL so matching ignores case, and
                    // quotes in the text are doubled.
                    string selectFiled = selectedField.FieldName.Replace("distinct", "");
                    txtValue = this.TxtValue.Text.Trim().ToUpper();
                    if (selectMatch == SelectMatch.FrontMatch)
                    {
                        condtion = "( upper(" + selectFiled + ")  like '" + txtValue.Replace("'", "''") + "%') ";
                    }
                    else if (selectMatch == SelectMatch.FrontBehindMatch)
                    {
                        condtion = "( upper(" + selectFiled + ") like '%" + txtValue.Replace("'", "''") + "%' ) ";
                    }
                    else if (selectMatch == SelectMatch.DimMatch)
                    {
                        // Same per-character scheme as the in-memory DimMatch: "AB" becomes (
                        // upper(f)  like '%A%')  and ( upper(f)  like '%B%') .
                        StringBuilder condtion1 = new StringBuilder();
                        for (int i = 0; i < txtValue.Length; i++)
                        {
                            if (condtion1.ToString() == "")
                            {
                                condtion1.Append("( upper(" + selectFiled);
                                condtion1.Append(")  like '");
                            }
                            else
                            {
                                condtion1.Append(" and ");
                                condtion1.Append("( upper(" + selectFiled);
                                condtion1.Append(")  like '");
                            }
                            condtion1.Append("%");
                            condtion1.Append(txtValue.Substring(i, 1).Replace("'", "''"));
                            condtion1.Append("%') ");
                        }
                        condtion = condtion1.ToString();
                    }
                    // where 1 = 1 lets each optional condition be appended with a leading and.
                    cmdText = "select " + fields + " from " + tableName + " where 1 = 1";
                    if (!string.IsNullOrEmpty(whereclause))
                    {
                        cmdText += " and " + whereclause;
                    }
                    if (!string.IsNullOrEmpty(condtion))
                    {
                        cmdText += " and " + condtion;
                    }
                }
                else
                {
                    cmdText = "select " + fields + " from " + tableName;
                }

                //排序
                if (!string.IsNullOrWhiteSpace(setting.OrderClause))
                {
                    // The ordering sits inside the subquery, so the rownum limit below keeps the
                    // first rows in that order.
                    cmdText += " Order by " + setting.OrderClause.Trim();
                }

                string sqlStrSJ = "select * from (" + cmdText + ")";
                if (!string.IsNullOrEmpty(top))
                {
                    // Top is written by Selector_Shown from the RTNRUM user parameter, 100 by
                    // default, giving "select * from (…)where rownum <= 100".
                    sqlStrSJ = sqlStrSJ + "where rownum <= " + top;
                }

                //是否更改
                if (m_sqlstr.Trim() == sqlStrSJ.Trim() && m_ds != null)
                {
                    // The static cache is keyed only on the SQL text, so identical text from any
                    // Selector instance returns the same DataSet object without another query.
                    ds = m_ds;
                }
                else
                {
                    m_ds = new DataSet();
                    ds = OracleDataAccess.ExecuteDataSet(sqlStrSJ);
                    // Text and result are stored together so the comparison above always refers to
                    // this DataSet.
                    m_sqlstr = sqlStrSJ;
                    m_ds = ds;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }

            return ds;
        }

        /// <summary>
        /// 写数据到文件中
        /// </summary>
        private void WriteDataToXML()
        {
            //试验数据
            System.Data.DataTable dt = new DataTable("DrugInfo");
            //数据包含７列，第一列为自动增列，第二列为编码，第三列为拼音码，第四列为五笔码，第五列药品名称，第六列药品规格，第七列零售价

            DataColumn dc1 = new DataColumn(" ", typeof(System.Int32));
            // Builds a 10,000-row sample DrugInfo table whose first column, named " ", numbers
            // rows from 1. It is added to dsSelector, which must already exist, and a second call
            // fails on the duplicate table name. The data is written to a path relative to the
            // working directory.
            dc1.AutoIncrement = true;
            dc1.AutoIncrementSeed = 1;
            DataColumn dc2 = new DataColumn("编码", typeof(System.String));
            DataColumn dc3 = new DataColumn("拼音码", typeof(System.String));
            DataColumn dc4 = new DataColumn("五笔码", typeof(System.String));
            DataColumn dc5 = new DataColumn("药品名称", typeof(System.String));
            DataColumn dc6 = new DataColumn("药品规格", typeof(System.String));
            DataColumn dc7 = new DataColumn("零售价", typeof(System.String));
            DataColumn dc8 = new DataColumn("库存数量", typeof(System.Int32));
            DataColumn dc9 = new DataColumn("医保类型", typeof(System.String));
            DataColumn dc10 = new DataColumn("自付", typeof(System.Single));
            dt.Columns.AddRange(new DataColumn[] { dc1, dc2, dc3, dc4, dc5, dc6, dc7, dc8, dc9, dc10 });

            //构造用于测试的数据
            for (int i = 1; i < 10001; i++)
            {
                DataRow dr = dt.NewRow();
                dr["编码"] = "code" + Convert.ToString(i);
                string pyPix = "";
                if (i % 3 == 0)
                {
                    pyPix = "a";
                }
                else if (i % 3 == 1)
                {
                    pyPix = "b";
                }
                else if (i % 3 == 2)
                {
                    pyPix = "c";
                }
                // The pinyin code is a, b or c by i % 3 plus the character with code 64 + i: i = 1
                // gives "bA", i = 3 gives "aC".
                dr["拼音码"] = pyPix + Convert.ToChar(64 + i).ToString();
                dr["五笔码"] = "五笔码" + Convert.ToString(i);
                dr["药品名称"] = "药品名称" + Convert.ToString(i);
                dr["药品规格"] = "药品规格" + Convert.ToString(i);
                dr["零售价"] = "零售价" + Convert.ToString(i);
                dr["库存数量"] = i;
                dr["医保类型"] = "医保类型" + Convert.ToString(i);
                dr["自付"] = i;
                dt.Rows.Add(dr);
            }

            dsSelector.Tables.Add(dt);
            dsSelector.WriteXml("../../XmlData/DrugData.xml");
        }
        /// <summary>
        /// WriteDataToDB
        /// </summary>
        private void WriteDataToDB()
        {
            //构造用于测试的数据
            for (int i = 100; i < 10001; i++)
            {
                // Inserts sample rows for i = 100 to 10000 into DrugInfo, one INSERT statement per
                // row, using the same code scheme as WriteDataToXML.
                string drugCode = "code" + Convert.ToString(i);
                string dialectCode = "";
                if (i % 3 == 0)
                {
                    dialectCode = "a";
                }
                else if (i % 3 == 1)
                {
                    dialectCode = "b";
                }
                else if (i % 3 == 2)
                {
                    dialectCode = "c";
                }
                string pinYinCode = dialectCode + Convert.ToChar(64 + i).ToString();
                string wuBiCode = "五笔码" + Convert.ToString(i);
                string drugName = "药品名称" + Convert.ToString(i);
                string specification = "药品规格" + Convert.ToString(i);
                string retailPrice = "零售价" + Convert.ToString(i);
                int stockAmount = i;
                string medicareType = "医保类型" + Convert.ToString(i);
                // SelfExpend cycles through 0.00 to 0.99: i = 150 gives 50 / 100.0 = 0.5.
                float selfExpend = Convert.ToSingle((i % 100) / 100.0);
                OracleDataAccess.ExecuteNoneQuery("insert into DrugInfo(DrugCode,PinYinCode,WuBiCode,DrugName,Specification,RetailPrice,StockAmount,MedicareType,SelfExpend) values('" + drugCode + "','" + pinYinCode + "','" + wuBiCode + "','" + drugName + "','" + specification + "','" + retailPrice + "'," + stockAmount + ",'" + medicareType + "'," + selfExpend + ")");
            }
        }
        /// <summary>
        /// 查找到选定字段的信息
        /// </summary>
        /// <param name="field">条件信息</param>
        /// <returns>返回一个bool 变量，用于查询下一个记录</returns>
        private bool FindSelectedFieldEntity(SelectFieldEntity field)
        {
            // Predicate for List.FindLast in the Setting setter, true for a field whose Selected
            // flag is set.
            if (field.Selected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Selector_Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selector_Enter(object sender, EventArgs e)
        {
            // Same guards as Selector_Load, but a failure also makes TxtValue read-only, so
            // nothing can be typed against a missing table or result object.
            if (setting == null || setting.TableName == "")
            {
                MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.TxtValue.ReadOnly = true;
                return;
            }
            if (returnObject == null)
            {
                MessageBox.Show("'ReturnObject'属性必须设置", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.TxtValue.ReadOnly = true;
                return;
            }

            // Each entry starts from an empty result table, so old values are not read as a new
            // selection.
            if (returnObject.Count > 0)
            {
                returnObject.Clear();
            }

            if (this.TxtValue.Text != "")
                this.TxtValue.SelectionStart = this.TxtValue.Text.Length;
        }
        /// <summary>
        /// Selector_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selector_Load(object sender, EventArgs e)
        {
            try
            {
                // The guards run first so the combo boxes are filled only when settings and result
                // table are present.
                if (setting == null || setting.TableName == "")
                {
                    MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (returnObject == null)
                {
                    MessageBox.Show("'ReturnObject'属性必须设置", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (this.TxtValue.Text != "")
                    this.TxtValue.SelectionStart = this.TxtValue.Text.Length;

                // CmbMode captions must equal the FieldCaption of search fields, since
                // CmbMode_SelectedIndexChanged picks the field by caption; index 1 also drives the
                // IME switch there.
                CmbMode.Items.Clear();
                CmbMode.Items.Add("编码");
                CmbMode.Items.Add("名称");
                CmbMode.Items.Add("拼音码");
                CmbMode.Items.Add("五笔码");
                if (!string.IsNullOrEmpty(setting.BlobField) && !string.IsNullOrEmpty(setting.Displayname))
                {
                    CmbMode.Items.Add(setting.Displayname);
                }
                // CmbMatch item order maps by index to FrontMatch, FrontBehindMatch and DimMatch
                // in CmbMatch_SelectedIndexChanged, and by text to the IPTDRT values in
                // Selector_Shown.
                CmbMatch.Items.Clear();
                CmbMatch.Items.Add("向后匹配");
                CmbMatch.Items.Add("前后匹配");
                CmbMatch.Items.Add("完全模糊");
                this.TxtValue.Focus();
                // The linked-item panel is docked right, so the form is widened by its width
                // instead of narrowing the search area.
                this.panDcxm.Visible = setting.Dcxm;
                if(setting.Dcxm)
                {
                    this.Width += this.panDcxm.Width;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// InitGrdListControl
        /// </summary>
        private void InitGrdListControl()
        {
            //初始化ＧＲＩＤ信息
            foreach (FieldEntity field in setting.FieldList)
            {
                // Adds one grid column per configured field with its name, caption, width and
                // visibility, on top of whatever columns the grid already has.
                DataGridViewColumn column = new DataGridViewColumn();
                column.Name = field.FieldName;
                column.HeaderText = field.FieldCaption;
                column.Width = field.DisplayWidth;
                column.Visible = field.Visible;
                this.grdList.Columns.Add(column);
            }
        }
        /// <summary>
        /// grdList_KeyUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdList_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter or Space released in the grid commits the current row, matching the keys
            // handled in TxtValue.
            if (e.KeyCode == Keys.Return ||
                e.KeyCode == Keys.Space)
            {
                grdList_DoubleClick(null, null);
            }
        }
        /// <summary>
        /// 窗口显示时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selector_Shown(object sender, EventArgs e)
        {
            // Applies per-user defaults each time the form is shown: FZSRF0 chooses the search
            // mode caption, RTNRUM the row cap and IPTDRT the match mode. Assigning SelectedItem
            // raises the combo handlers, which set selectedField and selectMatch.
            this.TxtValue.Focus();
            try
            {
                if (this.setting.BlobField == null || this.setting.BlobField == "")
                {
                    // Without a blob field the lower text pane is collapsed, giving the grid the
                    // full height.
                    this.splitContainer1.Panel2Collapsed = true;
                }
                else
                {
                    this.splitContainer1.Panel2Collapsed = false;
                }

                string fzsrf0 = SystemUtil.GetSystemUserParameter("FZSRF0");
                if (fzsrf0 == null || fzsrf0 == "")
                {
                    // An empty FZSRF0 falls back to the pinyin mode caption added in
                    // Selector_Load.
                    fzsrf0 = "拼音码";
                }
                string rtnrum = SystemUtil.GetSystemUserParameter("RTNRUM");
                if (rtnrum == null || rtnrum == "")
                {
                    rtnrum = "100";
                }
                string iptdrt = SystemUtil.GetSystemUserParameter("IPTDRT");
                // IPTDRT empty or Y maps to 向后匹配 (FrontMatch), N to 前后匹配 (FrontBehindMatch), and
                // anything else to 完全模糊 (DimMatch).
                if (iptdrt == null || iptdrt == "" || iptdrt == "Y")
                {
                    iptdrt = "向后匹配";
                }
                else if (iptdrt == "N")
                {
                    iptdrt = "前后匹配";
                }
                else
                {
                    iptdrt = "完全模糊";
                }

                this.CmbMode.SelectedItem = fzsrf0;
                this.CmbMatch.SelectedItem = iptdrt;
                // Written into the settings object itself, so it overrides any Top the caller set
                // and stays on that object.
                setting.Top = rtnrum;
                // VisibleChanged set the flag as the form appeared; clearing it once the form is
                // shown lets Selector_Deactivate close the form on the next loss of focus.
                m_isOnValueChanged = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Selector_MouseDown(object sender, MouseEventArgs e)
        {
            // Releases the capture taken by the click, then sends the move command to the sender's
            // handle, so the sender must be the form; splitContainer2_Panel1_MouseDown passes the
            // form itself.
            ReleaseCapture();
            SendMessage((sender as System.Windows.Forms.Control).Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            //点击界面可进行拖动
        }
        private void TxtValue_MouseDown(object sender, MouseEventArgs e)
        {

        }
        private void TxtBlob_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// KeyUp(Selector_KeyUp)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selector_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form receives Escape before the focused control and routes
            // it through BtnClose_Click, which raises OnValueChanged if a result is still present
            // and then hides the form.
            if (e != null)
            {
                Keys keydata = e.KeyCode;

                if (keydata == Keys.Escape)
                {
                    BtnClose_Click(null,null);
                    return;
                }
            }
        }
        /// <summary>
        /// 选择的方式发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbMatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0, 1 and 2 follow the item order added in Selector_Load; any other index,
            // including -1, leaves selectMatch unchanged.
            if (this.CmbMatch.SelectedIndex == 0)
            {
                this.selectMatch = SelectMatch.FrontMatch;
            }
            else if (this.CmbMatch.SelectedIndex == 1)
            {
                this.selectMatch = SelectMatch.FrontBehindMatch;
            }
            else if (this.CmbMatch.SelectedIndex == 2)
            {
                this.selectMatch = SelectMatch.DimMatch;
            }

            this.TxtValue.Focus();
            // Refilters at once only when there is text, so switching match mode on an empty box
            // does not load the grid.
            if (this.TxtValue.Text.Trim() != "")
            {
                this.TxtValue_KeyUp(null, null);
            }
        }

        /// <summary>
        /// 搜索方式发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Makes the search field whose caption equals the chosen item the only one flagged
            // Selected and shows it, along with the display field of the same name. If no caption
            // matches, every field ends up unselected and selectedField keeps its previous value.
            foreach (SelectFieldEntity field in selectFieldList)
            {
                if (field.FieldCaption == (string)this.CmbMode.SelectedItem)
                {
                    field.Selected = true;
                    field.Visible = true;
                    this.selectedField = field;

                    foreach (FieldEntity f in fieldList)
                    {
                        if (f.FieldName.ToLower() == this.selectedField.FieldName.ToLower())
                        {
                            f.Visible = true;
                        }
                    }
                }
                else
                {
                    field.Selected = false;
                }
            }

            this.TxtValue.Focus();
            // Index 1, the second item added in Selector_Load, sets ImeMode.Hangul; every other
            // index disables the input method for TxtValue.
            if (this.CmbMode.SelectedIndex == 1)
            {
                this.TxtValue.ImeMode = ImeMode.Hangul;
            }
            else
            {
                this.TxtValue.ImeMode = ImeMode.Disable;
            }
        }

        /// <summary>
        ///  判断是否是内容要被显示
        /// </summary>
        /// <param name="column"> 判断的列 </param>
        /// <returns> 布尔值 </returns>
        private bool IsSelectedColumn(DataColumn column)
        {
            // True for a data column that is a display field, whose Caption is then set from the
            // field, or that is the blob or colour field; names are compared without regard to
            // case.
            bool isSelectedColumn = false;

            foreach (FieldEntity field in fieldList)
            {
                if (column.ColumnName.ToLower() == field.FieldName.ToLower())
                {
                    isSelectedColumn = true;
                    column.Caption = field.FieldCaption;
                    break;
                }
            }
            if (!isSelectedColumn)
            {
                if (setting.BlobField != null && column.ColumnName.ToLower() == setting.BlobField.ToLower())
                {
                    isSelectedColumn = true;
                }
                else if (setting.ColorField != null && column.ColumnName.ToLower() == setting.ColorField.ToLower())
                {
                    isSelectedColumn = true;
                }
            }
            return isSelectedColumn;
        }

        /// <summary>
        /// GetDefaultSetting
        /// </summary>
        /// <returns></returns>
        private SelectSettingEntity GetDefaultSetting()
        {
            // Builds a sample DrugInfo setting. It has four search fields with pinyin selected,
            // those four plus a specification field as display fields, and front matching. The
            // locals shadow the form's fields of the same names, so the form's own state is
            // untouched.
            SelectSettingEntity setting = new SelectSettingEntity();
            setting.TableName = "DrugInfo";
            setting.NameField = "DrugName";

            List<SelectFieldEntity> selectFieldList = new List<SelectFieldEntity>();
            SelectFieldEntity selField1 = new SelectFieldEntity();
            selField1.FieldCaption = "药品编码";
            selField1.FieldName = "DrugCode";
            selField1.DisplayWidth = 80;
            selField1.Selected = false;
            selField1.Visible = false;

            SelectFieldEntity selField2 = new SelectFieldEntity();
            selField2.FieldCaption = "拼音码";
            selField2.FieldName = "PinYinCode";
            selField2.DisplayWidth = 80;
            selField2.Selected = true;
            selField2.Visible = false;

            SelectFieldEntity selField3 = new SelectFieldEntity();
            selField3.FieldCaption = "五笔码";
            selField3.FieldName = "WuBiCode";
            selField3.DisplayWidth = 80;
            selField3.Selected = false;
            selField3.Visible = false;

            SelectFieldEntity selField4 = new SelectFieldEntity();
            selField4.FieldCaption = "药品名称";
            selField4.FieldName = "DrugName";
            selField4.DisplayWidth = 90;
            selField4.Selected = false;
            selField4.Visible = true;

            selectFieldList.Add(selField1);
            selectFieldList.Add(selField2);
            selectFieldList.Add(selField3);
            selectFieldList.Add(selField4);

            // The extra search field is added only when the new entity already carries both
            // BlobField and Displayname.
            if (!(string.IsNullOrEmpty(setting.BlobField) || string.IsNullOrEmpty(setting.Displayname)))
            {
                SelectFieldEntity selFieldEx = new SelectFieldEntity();
                selFieldEx.FieldCaption = setting.Displayname;
                selFieldEx.FieldName = "Dec";
                selFieldEx.DisplayWidth = 90;
                selFieldEx.Selected = false;
                selFieldEx.Visible = true;

                selectFieldList.Add(selFieldEx);
            }
            setting.SelectFieldList = selectFieldList;

            List<FieldEntity> fieldList = new List<FieldEntity>();
            FieldEntity field = new FieldEntity();
            field.FieldCaption = "药品规格";
            field.FieldName = "Specification";
            field.DisplayWidth = 90;
            field.Visible = true;

            // The SelectFieldEntity objects go into the display list too, so the same instances
            // serve both lists.
            fieldList.Add(selField1);
            fieldList.Add(selField2);
            fieldList.Add(selField3);
            fieldList.Add(selField4);
            fieldList.Add(field);
            setting.FieldList = fieldList;

            setting.SelectMatch = SelectMatch.FrontMatch;

            return setting;
        }

        #endregion
        #region V2.11.39.09
        /// <summary>
        /// Static, so the last SQL text and its result are shared by every Selector in the process;
        /// SelectData compares new text against them.
        /// </summary>
        private static string m_sqlstr = string.Empty;
        private static DataSet m_ds = new DataSet();
        #endregion

        private void splitContainer2_Panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks on the top strip drag the form; passing the form sends the move command to
            // its handle rather than the panel's.
            Selector_MouseDown(this, e);
        }

        private void grdList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

        }

        private void grdList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        private void grdList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            // Takes over painting of every grid cell and sets Handled, so default painting never
            // runs. Each row's text colour comes from a COLOUR column, and the background,
            // selection colours, a gray border and the text are then drawn by hand.
            SolidBrush cellForeBrush = new SolidBrush(e.CellStyle.ForeColor);

            Color foreColor = Color.Empty;
            if (e.ColumnIndex >= 0)
            {
                if (e.RowIndex != -1)
                {
                    //设置字体颜色
                    try
                    {
                        // A missing COLOUR column or a null value throws into the catch, which
                        // paints the row black; "", "null" and "0" also mean black.
                        string colour = this.grdList.Rows[e.RowIndex].Cells["COLOUR"].Value.ToString();
                        if (colour != "" && colour != "null" && colour != "0")
                        {
                            // Strings containing "$" are read with blue first and red last:
                            // "$FF8000" gives blue FF, green 80 and red 00, so "#0080FF".
                            if (colour.Contains("$"))
                            {
                                string blue = colour.Substring(1, 2);
                                string red = colour.Substring(colour.Length - 2, 2);
                                string green = colour.Substring(3, 2);
                                colour = "#" + red + green + blue;
                            }
                            else
                            {
                                // Plain numbers are turned into hex with red in the low byte: 255
                                // gives "ff", padded to "0000ff", so red ff, green 00, blue 00 and
                                // "#ff0000".
                                colour = System.Convert.ToString(System.Convert.ToInt64(colour), 16).PadLeft(6, '0');
                                string blue = colour.Substring(0, 2);
                                string red = colour.Substring(colour.Length - 2, 2);
                                string green = colour.Substring(2, 2);
                                colour = "#" + red + green + blue;
                            }
                            Color css = System.Drawing.ColorTranslator.FromHtml(colour);
                            // Alpha is forced to 255. The colour is stored on the row and kept in
                            // foreColor, so a selected row keeps it instead of the selection text
                            // colour.
                            foreColor = this.grdList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(255, css);
                        }
                        else
                        {
                            this.grdList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                        }
                    }
                    catch (Exception)
                    {
                        this.grdList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                    }
                }

                SolidBrush cellBackBrush = new SolidBrush(e.CellStyle.BackColor);
                Pen gridLinePen = new Pen(Color.FromArgb(255, 170, 170, 170));

                // Selected rows use the selection background, and their text keeps the COLOUR
                // colour when one was found.
                if (e.RowIndex != -1 && this.grdList.Rows[e.RowIndex].Selected)
                {
                    cellForeBrush.Color = foreColor != Color.Empty ? foreColor : e.CellStyle.SelectionForeColor;
                    cellBackBrush.Color = e.CellStyle.SelectionBackColor;
                }

                Rectangle cellBounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                // RowIndex -1 is the column header row, which is filled with the row-header
                // background colour.
                if (e.RowIndex == -1)
                {
                    cellBackBrush.Color = this.grdList.RowHeadersDefaultCellStyle.BackColor;
                    e.Graphics.FillRectangle(cellBackBrush, cellBounds);
                }
                else
                {
                    e.Graphics.FillRectangle(cellBackBrush, cellBounds);
                }

                e.Graphics.DrawRectangle(gridLinePen, cellBounds);

                SizeF sizeValue = e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font);
                // The text is placed half its measured height minus 2 below the cell top, so a
                // 12-pixel line starts 4 pixels down. Row-header cells, with ColumnIndex -1, skip
                // all drawing but are still marked handled.
                e.Graphics.DrawString(e.FormattedValue.ToString(), e.CellStyle.Font, cellForeBrush, new RectangleF(e.CellBounds.X, e.CellBounds.Y + (sizeValue.Height / 2) - 2, sizeValue.Width + 2, sizeValue.Height));
                cellBackBrush.Dispose();
                gridLinePen.Dispose();
            }
            cellForeBrush.Dispose();
            e.Handled = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The close button shares its logic with Escape and with the loss of focus.
            BtnClose_Click(null, null);
        }

        private void grdList_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Return handled keeps the grid from moving to the next row before
            // grdList_KeyUp commits the current one.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }
       
        private void grdList_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void TxtValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Space commits the current row as soon as it is pressed.
            if (e.KeyCode == Keys.Space)
            {
                grdList_DoubleClick(null, null);
            }
            else if (e.KeyCode == Keys.Back && this.TxtValue.Text.Trim() == string.Empty)
            {
                // Backspace on an empty box hides the form, which then reports a close without
                // choice.
                this.Visible = false;
            }
            else if (e.KeyCode == Keys.Down)//向下搜索结果
            {
                // Down moves the current cell to the first visible column of the next row, since
                // CurrentCell cannot be set to a hidden cell. The move raises grdList_RowEnter for
                // the new row.
                if (this.grdList.CurrentRow != null && this.grdList.CurrentRow.Index < this.grdList.Rows.Count - 1) 
                {
                    for (int i = 0;i < this.grdList.Columns.Count;i++)
                    {
                        if (this.grdList[i, this.grdList.CurrentRow.Index + 1].Visible == true)
                        {
                            this.grdList.CurrentCell = this.grdList[i, this.grdList.CurrentRow.Index + 1];
                            break;
                        }
                    }

                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up does the same toward the previous row, then returns the caret to the end of
                // the text.
                if (this.grdList.CurrentRow != null && this.grdList.CurrentRow.Index > 0)
                {
                    for (int i = 0; i < this.grdList.Columns.Count; i++)
                    {
                        if (this.grdList[i, this.grdList.CurrentRow.Index - 1].Visible == true)
                        {
                            this.grdList.CurrentCell = this.grdList[i, this.grdList.CurrentRow.Index - 1];
                            break;
                        }
                    }
                }
                this.TxtValue.SelectionStart = this.TxtValue.Text.Length;
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
            }
        }

        private void TxtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A typed single quote is dropped before it reaches the text, so it never enters the
            // search value.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        private void Selector_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                // Count of 1 or less means no committed row is in returnObject. existflag is set
                // and OnValueChanged is raised to tell the owner the form closed without a
                // selection.
                if (this.OnValueChanged != null && returnObject.Count <= 1)//没有选择内容关闭窗口时不给返回object，这里使用无意义存储，用于返回OnValueChanged事件
                {
                    if (returnObject.ContainsKey("existflag"))
                    {
                        returnObject["existflag"] = "1";
                    }
                    else
                    {
                        returnObject.Add("existflag", "1");
                    }
                    m_isOnValueChanged = true;
                    this.OnValueChanged(this, new EventArgs());
                }
                if (this.Modal && this.DialogResult == DialogResult.None)
                {
                    //模态显示时自己隐藏：回答 Ignore 结束对话框（Mono 中隐藏的模态窗体不结束对话框，其他窗体一直不可用）
                    this.DialogResult = DialogResult.Ignore;
                }
            }
            else
            {
                // Becoming visible sets the flag so deactivation during showing does not close the
                // form; Selector_Shown clears it once the form is up.
                m_isOnValueChanged = true;
            }
        }
        private void Selector_Deactivate(object sender, EventArgs e)//用于设置失去输入焦点时关闭窗口
        {
            // Closing on loss of focus is skipped while m_isOnValueChanged is true, that is after
            // an event was raised or before Selector_Shown has cleared it.
            if (!m_isOnValueChanged)
                button1_Click(null, null);
        }
        /// <summary>
        /// 主要用于解决点击关闭时会删除多选框内内容的问题
        /// </summary>
        public void setClose()
        {
            // Lets the owner turn close-on-deactivate back on after it has handled a selection.
            m_isOnValueChanged = false;
        }

    }
}
