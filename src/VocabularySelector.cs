/*
 * A borderless pop-up lookup form: the user types a search code, the form filters a table into a
 * grid, and the chosen row goes back to the caller through a shared Hashtable and the
 * OnValueChanged event. A SelectSettingEntity supplies the table, the shown fields, the search
 * field, the match mode and optional where, order, colour and blob fields. Selector_Load fills the
 * hidden mode and match combos, and Selector_Shown picks items in them from user parameters, which
 * sets selectedField and selectMatch. Each key release in TxtValue runs TxtValue_KeyUp, which
 * loads the table into dsSelector through LoadData (an XML file cache, or a fresh database query
 * on every call when KeepConn is set) and binds grdList to a DataView filtered by the where clause
 * and a LIKE condition built from the text. grdList_DoubleClick copies the chosen row into
 * returnObject, raises the events, and may rewrite setting.WhereClause to step into child rows
 * instead of closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using Medical.Control.DictionarySelector.Data;
using Medical.Common.Util;

namespace Medical.Control.DictionarySelector
{
    public class VocabularySelector : Form
    {
        /// <summary>
        /// Win32 values for the drag-move in Selector_MouseDown: SC_MOVE plus HTCAPTION (0xF010 + 2
        /// = 0xF012) starts a system move as if the caption were being dragged, which lets the user
        /// move this captionless form.
        /// </summary>
        private const uint WM_SYSCOMMAND = 0x112;
        private const uint SC_MOVE = 0xF010;
        private const uint HTCAPTION = 0x0002;
        /// <summary>
        /// ReleaseCapture must run before SendMessage so that the system move loop can take over
        /// the mouse that the clicked control has captured.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        static extern int SendMessage(IntPtr hwnd, uint wMsg, uint wParam, uint lParam);
        [DllImport("user32.dll")]
        static extern int ReleaseCapture();

        /// <summary>
        /// 数据字典选择操作结束后触发该事件
        /// </summary>
        [Description(@"数据字典选择操作结束后触发此事件！")]
        public event EventHandler OnValueChanged;

        /// <summary>
        /// Holds the loaded table under the name setting.TableName. LoadData fills it, and
        /// TxtValue_KeyUp reuses it on later keystrokes unless KeepConn forces a reload.
        /// </summary>
        DataSet dsSelector = null;

        /// <summary>
        /// The search-field entities that CmbMode_SelectedIndexChanged scans by caption to choose
        /// the field used in LIKE filters.
        /// </summary>
        List<SelectFieldEntity> selectFieldList = null;

        /// <summary>
        /// Drives the comma-separated field list that LoadData queries and the column captions,
        /// visibility and width shares that TxtValue_KeyUp applies.
        /// </summary>
        List<FieldEntity> fieldList = null;

        /// <summary>
        /// The field whose name goes into every LIKE filter. If no entity is marked Selected it
        /// stays null, and building a filter then throws into the caller's catch, which shows a
        /// message box.
        /// </summary>
        SelectFieldEntity selectedField = null;

        /// <summary>
        /// Starts from setting.SelectMatch and is replaced whenever CmbMatch changes. SelectData
        /// and TxtValue_KeyUp both read it to pick front, front-and-back or per-character matching.
        /// </summary>
        SelectMatch selectMatch;

        /// <summary>
        /// The column whose value grdList_RowEnter copies into TxtName.
        /// </summary>
        private string nameField;

        /// <summary>
        /// Raised after OnValueChanged on every selection, always with null sender and arguments.
        /// </summary>
        public event EventHandler grdList_NewDoubleClick;

        /// <summary>
        /// The same object the caller passed in: grdList_DoubleClick rewrites its WhereClause and
        /// TableName, and Selector_Shown rewrites its Top, so the caller sees these changes.
        /// </summary>
        private SelectSettingEntity setting = null;
        /// <summary>
        /// 设置参数属性
        /// </summary>
        public SelectSettingEntity Setting
        {
            get { return setting; }
            set
            {
                // The assignments must happen in this order: the match mode, the name field and
                // the list copies are taken before anything reads them, and a null value throws at
                // the first member access.
                setting = value;
                selectMatch = setting.SelectMatch;
                nameField=setting.NameField;

                // The lists are new, but they hold the same entity objects as the setting.
                // Selected and Visible changes made by CmbMode_SelectedIndexChanged therefore also
                // show up in the caller's entities.
                selectFieldList = new List<SelectFieldEntity>();
                SelectFieldEntity[] sfarry = new SelectFieldEntity[setting.SelectFieldList.Count];
                setting.SelectFieldList.CopyTo(sfarry);
                selectFieldList.AddRange(sfarry);
                // FindLast keeps the last entity whose Selected flag is set. For example, if the
                // second and fourth entries are both selected, the fourth becomes the search
                // field.
                selectedField = selectFieldList.FindLast(FindSelectedFieldEntity);

                fieldList = new List<FieldEntity>();
                FieldEntity[] farry = new FieldEntity[setting.FieldList.Count];
                setting.FieldList.CopyTo(farry);
                fieldList.AddRange(farry);

                // Only the property is updated here. The two-argument constructor sizes the form
                // itself from setting.SelectorSize.
                SelectorSize = setting.SelectorSize;
            }
        }

        /// <summary>
        /// A caller-owned Hashtable that receives the result. It must be non-null: Selector_Load
        /// and Selector_Enter refuse to work without it, and the selection and close handlers write
        /// into it directly.
        /// </summary>
        private Hashtable returnObject;
        /// <summary>
        /// 获取选择结果的对象
        /// </summary>
        public Hashtable ReturnObject
        {
            get { return returnObject; }
            set { returnObject = value; }
        }

        /// <summary>
        /// 设置该初始化字符串
        /// </summary>
        public string PreInput
        {
            set
            {
                TxtValue.Text = value;

                // A call with null arguments is this form's refresh path: a null KeyEventArgs
                // skips the key handling and goes straight to filtering, so the preset text is
                // searched at once.
                TxtValue_KeyUp(null, null);
            }
        }

        private Size selectorSize;

        /// <summary>
        /// 设置选择器窗体大小
        /// </summary>
        public Size SelectorSize
        {
            get { return selectorSize; }
            set { selectorSize = value; }
        }

        #region 成员

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造体

        public VocabularySelector()
        {
            // This constructor leaves returnObject null, so Selector_Load and Selector_Enter warn
            // until ReturnObject is assigned.
            InitializeComponent();

            // With auto-generation off, a DataView bound in TxtValue_KeyUp adds no columns by
            // itself. That loop indexes grdList.Columns by table column position, so it relies on
            // columns being present in table order.
            this.grdList.AutoGenerateColumns = false;

            this.setting = new SelectSettingEntity();
        }

        /// <summary>
        /// 带控件属性的构造方法
        /// </summary>
        /// <param name="settingEntity">设置对象</param>
        /// <param name="objectReturn">返回对象</param>
        /// <param name="sltbox">SelectBox控件</param>
        public VocabularySelector(SelectSettingEntity settingEntity, Hashtable objectReturn, SelectBox sltbox)
            :this(settingEntity, objectReturn)
        { 
            // When a SelectBox is attached, grdList_DoubleClick writes the chosen name into its
            // txtSelectBox.
            Sltbox = sltbox;
        }

        SelectBox Sltbox;

        public VocabularySelector(SelectSettingEntity settingEntity, Hashtable objectReturn, MultiSelectBox mulselbox)
            : this(settingEntity, objectReturn)
        {
            // When a MultiSelectBox is attached, grdList_DoubleClick adds the chosen RETURNID and
            // RETURNNAME pair to it.
            MultiSltbox = mulselbox;
        }

        MultiSelectBox MultiSltbox;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="settingEntity">设置对象</param>
        public VocabularySelector(SelectSettingEntity settingEntity, Hashtable objectReturn)
        {
            try
            {
                // AutoGenerateColumns keeps its default here, so binding the DataView creates one
                // grid column per table column, in table order. The column loop in TxtValue_KeyUp
                // depends on that alignment.
                this.InitializeComponent();

                //初始化
                this.Setting = settingEntity;

                // Runs after the Setting assignment above, which reads the size from the setting.
                // If that assignment throws, the form keeps its designer size and returnObject
                // stays null.
                this.Width = setting.SelectorSize.Width;

                this.Height = setting.SelectorSize.Height;

                returnObject = objectReturn;
            }
            catch (Exception ex)
            {
                // Construction errors are shown rather than rethrown, so the caller still receives
                // a form, possibly half-initialised.
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 内部控件事件响应

        /// <summary>
        /// 进入列表行时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowindex = e.RowIndex;

                // The column is looked up by the upper-cased NameField, the same upper-casing
                // grdList_DoubleClick applies to returnObject keys. Errors, such as a missing
                // column, end in the message box below.
                TxtName.Text = grdList[nameField.ToUpper(), rowindex].Value.ToString();


                //设置文本框显示(funcDispName)字段的值 
                if (!string.IsNullOrEmpty(setting.BlobField))
                {
                    // TxtBlob sits in splitContainer1.Panel2, which Selector_Shown collapses when
                    // BlobField is empty. The text is only filled when that panel is shown.
                    TxtBlob.Text = grdList[setting.BlobField, rowindex].Value.ToString();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 双击列表选择后关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                //判断选择当前行是否不存在
                if (grdList.CurrentRow == null)
                {
                    // There is no row to return when the grid is empty; this also covers calls
                    // from Enter or Space before any search has run.
                    return;
                }

                //清空返回对象，准备存放新数据
                if (returnObject.Count > 0)
                {
                    // Hashtable.Add throws on a duplicate key, so the previous selection must be
                    // removed before the row's columns are added again.
                    returnObject.Clear();
                }

                int rowindex = grdList.CurrentRow.Index;

                foreach (DataGridViewColumn column in grdList.Columns)
                {
                    // Every grid column, hidden or not, is copied under its upper-cased name. For
                    // example, columns Code and Name holding "A1" and "X" become CODE→"A1" and
                    // NAME→"X".
                    returnObject.Add(column.Name.ToUpper(), grdList[column.Index, rowindex].Value);
                }

               

                //设置ID返回值
                if (setting.IdField != null && setting.IdField != "")
                {
                    // An explicit IdField wins. Otherwise the first search field with FieldType
                    // "1" supplies RETURNID, and if there is neither, no RETURNID key is added.
                    returnObject.Add("RETURNID", returnObject[setting.IdField.ToUpper()]);
                }
                else
                {
                    foreach (SelectFieldEntity field in setting.SelectFieldList)
                    {
                        if (field.FieldType == "1")
                        {
                            returnObject.Add("RETURNID", returnObject[field.FieldName.ToUpper()]);
                            break;
                        }
                    }
                }


                //设置名称返回值
                returnObject.Add("RETURNNAME", returnObject[setting.NameField.ToUpper()]);
                // MultiSltbox only gets a pair when the name value is present. RETURNID may be
                // null there when no id field was resolved above.
                if (returnObject[setting.NameField.ToUpper()] != null)
                {

                    if (MultiSltbox != null)
                    {
                        if (returnObject.Count > 0)
                        {
                            MultiSltbox.AddKeyValue(returnObject["RETURNID"],returnObject["RETURNNAME"]);

                        }
                    }
                }




                if (returnObject[setting.NameField.ToUpper()] != null)
                {

                    if (Sltbox != null)
                    {
                        // The attached SelectBox shows the name text. If the name value is null,
                        // the box keeps its old text.
                        Sltbox.txtSelectBox.Text = returnObject[setting.NameField.ToUpper()].ToString();
                    }
                }

                

                //触发完成选择事件
                if (OnValueChanged != null)
                {
                    // Subscribers read returnObject at this point. A close through BtnClose_Click
                    // raises the same event but adds "existflag"="1", which lets the two cases be
                    // told apart.
                    this.OnValueChanged(this, new EventArgs());
                }
                // The result stays None, so the selection by itself ends no modal session. Only
                // the child-row lookup below decides whether the form closes or stays to show the
                // next level.
                this.Visible = true;

                DialogResult = DialogResult.None;

                if (grdList_NewDoubleClick != null)
                {
                    // Raised with null arguments, after OnValueChanged.
                    grdList_NewDoubleClick(null, null);
                }


                // dz receives the first lookup, and tableno records which one ran: 1 = ZNCHID from
                // vw_zs_chgxb0 by XSNR00, 2 = chbh00 from ZS_ZNCHB0 by XSNR00, 3 = the
                // vw_zs_chgxb0 row by ID0000. The branch below uses it to build the next filter.
                DataTable dz = null;

                int tableno = 0;

                // The parameter must be present and equal "y", ignoring case. When it is set and
                // the table is neither of the two named views, dz stays null and the form stays
                // open.
                if ((Medical.Common.Util.SystemUtil.SystemParameters.ContainsKey("ZS_SFKQXZNCH")) && (Medical.Common.Util.SystemUtil.SystemParameters["ZS_SFKQXZNCH"].ToLower() == "y"))
                {
                    if (this.setting.TableName.ToLower() == "vw_zs_chgxb0")
                    {
                        // Single quotes in the value are doubled so the text stays inside the SQL
                        // literal. A missing XSNR00 key makes ToString throw, and the error ends
                        // in the catch below.
                        dz = OracleDataAccess.ExecuteDataSet("select ZNCHID from vw_zs_chgxb0  where XSNR00='" + this.returnObject["XSNR00"].ToString().Replace("'", "''") + "'").Tables[0];

                        tableno = 1;

                        if (dz == null || dz.Rows.Count == 0)
                        {
                            // This fallback runs only when the view gave no ZNCHID row for this
                            // XSNR00.
                            dz = OracleDataAccess.ExecuteDataSet("select chbh00 from ZS_ZNCHB0 where XSNR00='" + this.returnObject["XSNR00"].ToString().Replace("'", "''") + "'").Tables[0];

                            tableno = 2;
                        }


                    }
                    else if (this.setting.TableName.ToUpper() == "VW_ZS_ZNCHFJB")
                    {
                        dz = OracleDataAccess.ExecuteDataSet("select * from vw_zs_chgxb0 t  where t.ID0000='" + this.returnObject["ID0000"].ToString().Replace("'", "''") + "'").Tables[0];

                        tableno = 3;
                    }


                }
                else
                {
                    // Convert.ToString turns a missing XSNR00 entry into an empty string instead
                    // of throwing, so this lookup runs for any table.
                    dz = OracleDataAccess.ExecuteDataSet("select chbh00 from ZS_ZNCHB0 where XSNR00='" + Convert.ToString(this.returnObject["XSNR00"]).Replace("'", "''") + "'").Tables[0];

                    tableno = 2;
                }



                // An empty lookup closes the form only for VW_ZS_ZNCHFJB (the else below). For
                // other tables the form stays open on the current list.
                if (dz != null && dz.Rows.Count > 0)
                {


                    DataTable dz1 = null;

                    if (tableno == 1)
                    {
                        // The search text is cleared so that the refresh below lists the whole
                        // next level, not just rows that match the old code.
                        TxtValue.Text = "";

                        // The new WhereClause is written into the shared setting. Later refreshes
                        // filter by the found ZNCHID until something assigns WhereClause again.
                        this.setting.WhereClause = " ID0000='" + dz.Rows[0]["ZNCHID"].ToString().Replace("'", "''") + "' ";

                        // Checks whether any ZS_CHGXB0 row has this id as its fjchid. Rows found
                        // mean the refreshed list has something to show.
                        dz1 = OracleDataAccess.ExecuteDataSet("select * from ZS_CHGXB0 where fjchid='" + dz.Rows[0]["ZNCHID"].ToString().Replace("'", "''") + "'").Tables[0];


                    }
                    else if (tableno == 3)
                    {
                        TxtValue.Text = "";

                        // The setting is switched to vw_zs_chgxb0 and filtered to the chosen
                        // ID0000. The next LoadData therefore works on that view rather than on
                        // the original table.
                        this.setting.WhereClause = " ID0000='" + this.returnObject["ID0000"].ToString().Replace("'", "''") + "' ";

                        this.setting.TableName = "vw_zs_chgxb0";

                        dz1 = OracleDataAccess.ExecuteDataSet("select * from vw_zs_chgxb0 t  where t.ID0000='" + this.returnObject["ID0000"].ToString().Replace("'", "''") + "'").Tables[0];

                    }
                    else
                    {
                        // The filter selects codes exactly five characters longer than the chosen
                        // one. For example, CHBH00 "0102" gives " chbh00 like '0102%'  and
                        // len(chbh00)=9 ". "length" is the SQL function used when KeepConn sends
                        // the clause to the database; "len" is the DataView expression function
                        // used when it becomes a RowFilter.
                        this.setting.WhereClause = " chbh00 like '" + dz.Rows[0]["CHBH00"].ToString().Replace("'", "''") + "%'  and  " + (this.setting.KeepConn ? "length" : "len") + "(chbh00)=" + (dz.Rows[0]["CHBH00"].ToString() + "_____").Length + " ";

                        // Five "_" wildcards match exactly five more characters, so "0102_____"
                        // asks whether any child code of length 9 exists below "0102".
                        dz1 = OracleDataAccess.ExecuteDataSet("select chbh00 from ZS_ZNCHB0 where chbh00 like '" + dz.Rows[0]["CHBH00"].ToString().Replace("'", "''") + "_____' ").Tables[0];

                    }



                    if (dz1 != null && dz1.Rows.Count > 0)
                    {

                        // When children exist, the form stays open and refreshes with the new
                        // WhereClause, so the user picks again one level down.
                        this.TxtValue_KeyUp(null,null);  //触发相关下拉事件使下拉列表不消失
                    }
                    else
                    {
                        // No child rows means the chosen row is a leaf, so the selection is final
                        // and the form closes.
                        this.Close();

                    }
                }
                else
                {
                    if (this.setting.TableName.ToUpper() == "VW_ZS_ZNCHFJB")
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 根据输入条件检索数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtValue_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Repeats the check from Selector_Load because PreInput and CmbMatch can call this
                // method directly.
                if (setting== null || setting.TableName == "")
                {
                    MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                // A null event marks a programmatic refresh, which skips the key handling
                // entirely.
                if (e != null)
                {
                    Keys key = e.KeyCode;

                    if (key == Keys.Escape)
                    {
                        Visible = false;
                        // Visible is set to false first, then Ignore is answered so that the
                        // caller can tell a cancel from a selection.
                        this.DialogResult = DialogResult.Ignore; //模态显示时自己隐藏：回答 Ignore 结束对话框（Mono 中隐藏的模态窗体不结束对话框）
                        return;
                    }
                    else if (key == Keys.Delete)
                    {
                        // Delete clears the result and answers OK, which reports an empty
                        // selection to a modal caller.
                        returnObject.Clear();
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (key == Keys.Return)
                    {
                        // Enter selects the current row exactly as a double-click does.
                        grdList_DoubleClick(null, null);

                        return;
                    }
                    else if (key == Keys.Down)
                    {
                        // The current cell has to be a visible cell, so the loop takes the first
                        // visible column of the next row. Nothing happens on the last row.
                        if (grdList.CurrentRow != null && grdList.CurrentRow.Index < (grdList.Rows.Count - 1))
                        {
                            for (int n = 0; n < grdList.Columns.Count; n++)
                            {
                                if (grdList[n, grdList.CurrentRow.Index + 1].Visible)
                                {
                                    grdList.CurrentCell = grdList[n, grdList.CurrentRow.Index + 1];

                                    break;
                                }
                            }
                        }
                        // Navigation keys return early so that they neither reload nor refilter
                        // the grid.
                        return;
                    }
                    else if (key == Keys.Up)
                    {
                        // This mirrors the Down handling, moving to the first visible cell of the
                        // previous row; nothing happens on row 0.
                        if (grdList.CurrentRow != null && grdList.CurrentRow.Index > 0)
                        {
                            for (int n = 0; n < grdList.Columns.Count; n++)
                            {
                                if (grdList[n, grdList.CurrentRow.Index - 1].Visible)
                                {
                                    grdList.CurrentCell = grdList[n, grdList.CurrentRow.Index - 1];

                                    break;
                                }
                            }
                        }

                        //使光标置于输入框的最右边
                        TxtValue.SelectionStart = TxtValue.Text.Length;
                        return;
                    }
                    else if (key == Keys.Left || key == Keys.Right)
                    {
                        // Left and Right only move the caret, so the list is left as it is.
                        return;
                    }
                }
                // searchValue feeds the per-character conditions and SelectData, which doubles
                // only quotes. The escaped likeValue is used in the DataView front and
                // front-and-back filters.
                string searchValue = TxtValue.Text.Trim().ToLower();
                string likeValue = Util.EscapeLikeValue(searchValue); //like 条件中的通配符与引号按原字符匹配
                // The data is loaded when there is no dataset or no table of this name. With
                // KeepConn it is reloaded on every call, because SelectData builds the search
                // condition into the database query itself.
                if (dsSelector == null || dsSelector.Tables[setting.TableName] == null || setting.KeepConn)
                {
                    //加载数据到内存
                    LoadData();
                }

                DataTable table = dsSelector.Tables[setting.TableName];

                // LoadData throws when the table is missing, so this return is only reached if the
                // table disappears between the two lookups.
                if (table == null)
                {
                    return;
                }

                // 创建表数据视图
                DataView dataView = new DataView(table);

                //生成查询语句（保持连接时条件已在数据库查询中）
                if (setting.WhereClause != null && setting.WhereClause != "" && !setting.KeepConn)
                {
                    // With KeepConn the where clause is already in the SQL, so it is not repeated
                    // as a RowFilter.
                    dataView.RowFilter = setting.WhereClause;
                }
                if (setting.OrderClause != null && setting.OrderClause != "")
                {
                    // OrderClause is used as a DataView sort expression, e.g. "code ASC".
                    dataView.Sort = setting.OrderClause;
                }

                //搜索匹配
                if (selectMatch == SelectMatch.FrontMatch) //向后匹配
                {
                    // Front match: for the text "ab" on a field PY this yields "PY like 'ab%'",
                    // and it is appended with "and" to any existing filter.
                    if (dataView.RowFilter != "")
                    {
                        dataView.RowFilter = dataView.RowFilter + " and " + selectedField.FieldName + " like '" + likeValue + "%'";
                    }
                    else
                    {
                        dataView.RowFilter = selectedField.FieldName + " like '" + likeValue + "%'";
                    }
                }
                else if (selectMatch == SelectMatch.FrontBehindMatch) //前后匹配
                {
                    // Front-and-back match: "ab" yields "PY like '%ab%'", which matches the text
                    // anywhere in the field.
                    if (dataView.RowFilter != "")
                    {
                        dataView.RowFilter = dataView.RowFilter + " and " + selectedField.FieldName + " like '%" + likeValue + "%'";
                    }
                    else
                    {
                        dataView.RowFilter = selectedField.FieldName + " like '%" + likeValue + "%'";
                    }
                }
                else if (selectMatch == SelectMatch.DimMatch)  //隔字匹配
                {
                    // Per-character match: each character must occur somewhere in the field, in
                    // any order. For "ab" the filter is "PY  like '%a%' and PY  like '%b%'". Empty
                    // text adds no condition.
                    StringBuilder dimCondition = new StringBuilder();
                    for (int icount = 0; icount < searchValue.Length; icount++)
                    {
                        if (dimCondition.ToString() == "")
                        {
                            dimCondition.Append(selectedField.FieldName);
                            dimCondition.Append("  like '");
                        }
                        else
                        {
                            dimCondition.Append(" and ");
                            dimCondition.Append(selectedField.FieldName);
                            dimCondition.Append("  like '");
                        }
                        dimCondition.Append("%");
                        dimCondition.Append(Util.EscapeLikeValue(searchValue.Substring(icount, 1)));
                        dimCondition.Append("%'");
                    }
                    // When both the base filter and the character conditions are empty, the filter
                    // stays empty and every row is listed.
                    if (dataView.RowFilter != "")
                    {
                        if (dimCondition.ToString() != "")
                        {
                            dataView.RowFilter = dataView.RowFilter + " and " + dimCondition.ToString();
                        }
                    }
                    else
                    {
                        dataView.RowFilter = dimCondition.ToString();
                    }
                }

                // Binding a new DataView on each refresh fires RowEnter for the new current row,
                // which updates TxtName and TxtBlob.
                grdList.DataSource = dataView;

                grdList.ColumnHeadersVisible = true;

                int totalwidth = 0;

                List<FieldEntity> showcolumns = new List<FieldEntity>();

                // Grid column i is taken to be table column i. A column with no matching
                // FieldEntity, compared without case, is hidden.
                for (int columni = 0; columni < table.Columns.Count; columni++)
                {
                    bool isSelected = false;

                    foreach (FieldEntity field in fieldList)
                    {
                        if (field.FieldName.ToLower() == table.Columns[columni].ColumnName.ToLower())
                        {
                            grdList.Columns[columni].HeaderText = field.FieldCaption;

                            // Only a column that is still visible can take the field's Visible
                            // flag. Columns that end up visible are collected and their
                            // DisplayWidth summed for the width shares below.
                            if (grdList.Columns[columni].Visible)
                            {
                                grdList.Columns[columni].Visible = field.Visible;

                                if(field.Visible)
                                {
                                    showcolumns.Add(field);

                                    totalwidth += field.DisplayWidth;
                                }

                            }

                            isSelected = true;

                            break;
                        }
                    }

                    if (!isSelected)
                    {
                        grdList.Columns[columni].Visible = false;
                    }
                }

                // 设置单元格显示宽度
                for (int i = 0; i < showcolumns.Count; i++)
                {
                    foreach (DataGridViewColumn column in grdList.Columns)
                    {
                        if (column.Visible && column.HeaderText == showcolumns[i].FieldCaption)
                        {
                            // Each visible column gets its share of the form width. For example,
                            // DisplayWidth 80 and 120 on a 400-pixel form give totalwidth 200 and
                            // widths 80/200*400 = 160 and 120/200*400 = 240. Columns are matched
                            // by header caption.
                            column.Width = Convert.ToInt32((Convert.ToDecimal(showcolumns[i].DisplayWidth)) / (Convert.ToDecimal(totalwidth)) * this.Width);

                            break;

                        }
                    }
                }

                // The colour is read from the current row only and applied as the background of
                // every row.
                if (grdList.Rows.Count > 0 && setting.ColorField != null && setting.ColorField != "" && grdList.CurrentRow != null)
                {   
                    string hexColor = Convert.ToString(grdList.CurrentRow.Cells[this.setting.ColorField].Value);


                    // Values shorter than seven characters are ignored; "#RRGGBB" is expected. For
                    // example, "#FF8000" gives red 255, green 128 and blue 0.
                    if (hexColor.Length >= 7)
                    {
                        int red = int.Parse(hexColor.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                        int green = int.Parse(hexColor.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                        int blue = int.Parse(hexColor.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);

                        grdList.RowsDefaultCellStyle.BackColor = Color.FromArgb(red, green, blue);
                    }
                }

                if (grdList.Rows.Count == 0)
                {
                    // With no rows, RowEnter does not fire, so the name box is cleared here
                    // instead.
                    TxtName.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {

            // Only when someone listens is "existflag" set to "1" and the event raised. It is set
            // whether or not the key exists, so listeners can tell a close from a selection.
            if (OnValueChanged != null)
            {
                if (returnObject.ContainsKey("existflag"))
                {
                    returnObject["existflag"] = "1";
                }
                else
                {
                    returnObject.Add("existflag","1");
                }

                OnValueChanged(this, new EventArgs());
            }

            this.Visible = false;
            // Ignore tells a modal caller that the form was dismissed without a choice.
            this.DialogResult = DialogResult.Ignore; //模态显示时自己隐藏：回答 Ignore 结束对话框（Mono 中隐藏的模态窗体不结束对话框）
        }

        #endregion

        #region 自定义函数

        /// <summary>
        /// 加载数据到内存
        /// </summary>
        private void LoadData()
        {
            //先从缓存中取要显示的表数据，如果没有，则从数据库中读取
            string tableName = setting.TableName;
            // LoadData fills dsSelector. With KeepConn it always queries the database. Otherwise
            // it reads a per-table XML cache and rebuilds the cache when the file is missing or
            // has fewer columns than fieldList. It throws when no table of the configured name
            // results.
            string whereClause = setting.WhereClause;
            bool keepconn = setting.KeepConn;
            
            // The cache directory sits under the startup folder and is created on first use.
            string xmlDir = Application.StartupPath + "/XMLData/";
            
            bool exists = System.IO.Directory.Exists(xmlDir);
            
            if (!exists)
            {
                System.IO.Directory.CreateDirectory(xmlDir);
            }

            // Field names are lower-cased and joined with commas. For example, Code and Name
            // become "code,name".
            string fields = "";

            //获取要查询的字段
            foreach (FieldEntity field in fieldList)
            {
                if (fields == "")
                {
                    fields = field.FieldName.ToLower();
                }
                else
                {
                    fields = fields + "," + field.FieldName.ToLower();
                }
            }

            // One cache file per table name: for table T the path is <startup>/XMLData/T.xml.
            string path = xmlDir + tableName + ".xml";

            if (keepconn)
            {
                dsSelector = SelectData(fields, whereClause);

                if (dsSelector != null)
                {
                    // The first table is renamed so that the dsSelector.Tables[tableName] lookups
                    // in TxtValue_KeyUp find it.
                    dsSelector.Tables[0].TableName = tableName;
                }
            }
            else
            {
                if (!System.IO.File.Exists(path)) //xml数据文件不存在则重新生成
                {
                    // A new cache file holds the result of the where-filtered query. Later reads
                    // return that saved data instead of querying the database.
                    dsSelector = SelectData(fields, whereClause);

                    if (dsSelector != null)
                    {
                        dsSelector.Tables[0].TableName = tableName;

                        dsSelector.WriteXml(path);
                            
                    }
                }
                else
                {
                    dsSelector = new DataSet();

                    // ReadXml restores the saved table, including the name given to it before it
                    // was written.
                    dsSelector.ReadXml(path);

                    //如果查询导出来的DataSet的列数小于查询参数设置列数就重新查询
                    if (dsSelector.Tables.Count == 0 || dsSelector.Tables[0].Columns.Count < fieldList.Count)
                    {
                        // A cache with no table, or with fewer columns than are configured, is
                        // replaced. The fresh query uses no where clause before the file is
                        // rewritten.
                        dsSelector.Clear();

                        dsSelector = SelectData(fields, "");

                        if (dsSelector != null)
                        {
                            dsSelector.Tables[0].TableName = tableName;

                            dsSelector.WriteXml(path);
                        }
                    }
                }
            }

            // A null dataset here means SelectData failed and has already shown its own message.
            // The exception goes on to TxtValue_KeyUp's catch.
            if (dsSelector == null || dsSelector.Tables[tableName] == null)
            {
                throw new Exception("表信息错误或该表没有数据！");
            }
        }

        /// <summary>
        /// 查询数据库中的数据
        /// </summary>
        /// <param name="fields">查询的字段</param>
        /// <param name="whereclause">参数设置中的条件</param>
        private DataSet SelectData(string fields, string whereclause)
        {
            // SelectData returns one query result as a DataSet, or null after showing an error.
            // With KeepConn the query carries a row limit, the configured where clause and the
            // search condition; otherwise it selects every row of the table.
            DataSet ds = new DataSet();

            try
            {
                string sqlText = "";

                string condition = "";

                // Top is the row limit. Selector_Shown sets it from the RTNRUM user parameter and
                // uses "100" when that parameter is empty.
                string top = setting.Top;

                string tname = setting.TableName;

                bool keepconn =this.setting.KeepConn;

                if (keepconn)
                {
                    // The condition uses the raw lower-cased text with only quotes doubled, so "%"
                    // and "_" typed by the user act as SQL wildcards here. The DataView filters in
                    // TxtValue_KeyUp escape them.
                    string searchValue = TxtValue.Text.Trim().ToLower();

                    //取第一定条件
                    if (selectMatch == SelectMatch.FrontMatch) //前匹配
                    {
                        // For "ab" on field PY this gives "(PY  like 'ab%') ".
                        condition = "(" + selectedField.FieldName + "  like '" + searchValue.Replace("'", "''") + "%') ";
                    }
                    else if (selectMatch == SelectMatch.FrontBehindMatch)  //前后匹配
                    {
                        condition = "(" + selectedField.FieldName + " like '%" + searchValue.Replace("'", "''") + "%' ) ";
                    }
                    else if (selectMatch == SelectMatch.DimMatch)  //隔字匹配
                    {
                        // As in TxtValue_KeyUp, each character becomes its own parenthesised LIKE
                        // term, joined with "and". For "ab": "(PY  like '%a%') and (PY  like
                        // '%b%') ".
                        StringBuilder dim = new StringBuilder();

                        for (int icount = 0; icount < searchValue.Length; icount++)
                        {
                            if (dim.ToString() == "")
                            {
                                dim.Append("(" + selectedField.FieldName);
                                dim.Append("  like '");
                            }
                            else
                            {
                                dim.Append(" and ");
                                dim.Append("(" + selectedField.FieldName);
                                dim.Append("  like '");
                            }
                            dim.Append("%");
                            dim.Append(searchValue.Substring(icount, 1).Replace("'", "''"));
                            dim.Append("%') ");
                        }

                        condition = dim.ToString();
                    }

                    


                    // Example: fields "code,name", table T, Top "100", where "x=1" and condition
                    // "(PY  like 'ab%') " give "select code,name from T where rownum <= 100 and
                    // x=1 and (PY  like 'ab%') ".
                    sqlText = "select " + fields + " from " + tname + " where rownum <= " + top;


                    if (whereclause != "") //参数限制条件
                    {
                        sqlText = sqlText + " and " + whereclause;
                    }
                    if (condition != "")
                    {
                        sqlText = sqlText + " and " + condition;
                    }
                    
                }
                else
                {
                    // Without KeepConn the full table is read and filtered later in memory, so the
                    // whereclause argument is not used in this branch.
                    sqlText = "select " + fields + " from " + tname;
                }
                ds = OracleDataAccess.ExecuteDataSet(sqlText);
            }
            catch (Exception ex)
            {
                 System.Windows.Forms.MessageBox.Show(ex.Message);

                // Callers treat null as failure: LoadData skips renaming and writing the cache,
                // then throws.
                return null;
            }

            return ds;
        }

        /// <summary>
        /// 将数据写到XML文件中
        /// </summary>
        private void WriteDataToXML()
        {
            //绑定数据
            DataTable dt = new DataTable("DrugInfo");

            DataColumn column = new DataColumn(" ", typeof(int));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;

            DataColumn drugCode = new DataColumn("编码", typeof(string));
            DataColumn pinyinCode = new DataColumn("拼音码", typeof(string));
            DataColumn wubiCode = new DataColumn("五笔码", typeof(string));
            DataColumn drugName = new DataColumn("药品名称", typeof(string));
            DataColumn specification = new DataColumn("药品规格", typeof(string));
            DataColumn retailPrice = new DataColumn("零售价", typeof(string));
            DataColumn stockAmount = new DataColumn("库存数量", typeof(int));
            DataColumn medicareType = new DataColumn("医保类型", typeof(string));
            DataColumn selfExpend = new DataColumn("自付", typeof(float));

            dt.Columns.AddRange(new DataColumn[] { column, drugCode, pinyinCode, wubiCode, drugName, specification, retailPrice, stockAmount, medicareType, selfExpend });

            for (int i = 1; i < 10001; i++)//产生10000行
            { 
                DataRow nRow = dt.NewRow();
                nRow["编码"] = "code" + Convert.ToString(i);

                string pre = "";

                if (i % 3 == 0)
                {
                    pre = "a";
                }
                else if (i % 3 == 1)
                {
                    pre = "b";
                }
                else if (i % 3 == 2)
                {
                    pre = "c";
                }


                nRow["拼音码"] = pre +  Convert.ToChar((64+i)).ToString();
                nRow["五笔码"] = "五笔码" + Convert.ToString(i);
                nRow["药品名称"] = "药品名称" + Convert.ToString(i);
                nRow["药品规格"] = "药品规格" + Convert.ToString(i);
                nRow["零售价"] = "零售价" + Convert.ToString(i);
                nRow["库存数量"] = i;
                nRow["医保类型"] = "医保类型" + Convert.ToString(i);
                nRow["自付"] = i;

                dt.Rows.Add(nRow);
            }

            dsSelector.Tables.Add(dt);

            dsSelector.WriteXml("../../XmlData/DrugData.xml");
        }

        /// <summary>
        /// 将数据生成到数据库
        /// </summary>
        private void WriteDataToDB()
        {
            for (int i = 100; i < 10001; i++)
            {
                string drugCode = "code" + Convert.ToString(i);

                string pre = "";

                if (i % 3 == 0)
                {
                    pre = "a";
                }
                else if (i % 3 == 1)
                {
                    pre = "b";
                }
                else if (i % 3 == 2)
                {
                    pre = "c";
                }

                string pinyinCode = pre + Convert.ToChar((64 + i)).ToString();

                string wubiCode = "五笔码" + Convert.ToString(i);
                string drugName = "药品名称" + Convert.ToString(i);
                string specification = "药品规格" + Convert.ToString(i);
                string retailPrice = "零售价" + Convert.ToString(i);
                int stockAmount = i;
                string medicareType = "医保类型" + Convert.ToString(i);
                float selfExpend = Convert.ToSingle((i % 100 / 100.0));

                OracleDataAccess.ExecuteNoneQuery("insert into DrugInfo(DrugCode,PinYinCode,WuBiCode,DrugName,Specification,RetailPrice,StockAmount,MedicareType,SelfExpend) values('" + drugCode + "','" + pinyinCode + "','" + wubiCode + "','" + drugName + "','" + specification + "','" + retailPrice + "'," + stockAmount + ",'" + medicareType + "'," + selfExpend + ")");
                
            }
        }

        /// <summary>
        /// 查找选择的字段
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private bool FindSelectedFieldEntity(SelectFieldEntity field)
        {
            // Predicate for the FindLast call in the Setting setter.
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
        /// 选择匹配
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbMatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The indexes follow the order in which Selector_Load adds the items: 0 向后匹配, 1 前后匹配,
            // 2 完全模糊. Any other index leaves selectMatch unchanged.
            if (CmbMatch.SelectedIndex == 0)
            {
                selectMatch = SelectMatch.FrontMatch;
            }
            else if (CmbMatch.SelectedIndex == 1)
            {
                selectMatch = SelectMatch.FrontBehindMatch;
            }
            else if (CmbMatch.SelectedIndex == 2)
            {
                selectMatch = SelectMatch.DimMatch;
            }

            TxtValue.Focus();

            // The list is refiltered only when there is text to match.
            if (TxtValue.Text.Trim() != "")
            {
                TxtValue_KeyUp(null, null);
            }
        }

        /// <summary>
        /// 选择检索方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entities are matched by caption against the chosen item text, so Selector_Load's
            // items such as "拼音码" take effect only if a search field has that FieldCaption. Every
            // other entity loses Selected; with no match, selectedField keeps its old value.
            foreach (SelectFieldEntity field in selectFieldList)
            {
                if (field.FieldCaption == (string)CmbMode.SelectedItem)
                {
                    field.Selected = true;

                    field.Visible = true;

                    selectedField = field;

                    // The display field of the same name is made visible, so the searched column
                    // appears in the grid on the next refresh.
                    foreach (FieldEntity fielditem in fieldList)
                    {
                        if (fielditem.FieldName.ToLower() == selectedField.FieldName.ToLower())
                        {
                            fielditem.Visible = true;
                        }
                    }
                }
                else
                {
                    field.Selected = false;
                }
            }

            TxtValue.Focus();

            // Index 1, the "名称" item, sets ImeMode.Hangul on the search box; every other item sets
            // Disable.
            if (CmbMode.SelectedIndex == 1)
            {
                TxtValue.ImeMode = ImeMode.Hangul;
            }
            else
            {
                TxtValue.ImeMode = ImeMode.Disable;
            }
        }

        /// <summary>
        /// 判断指定的列是否需要显示
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private bool IsSelectedColumn(DataColumn column)
        {
            bool isSelectedColumn = false;
            foreach (FieldEntity fieldEntity in fieldList)
            {
                if (column.ColumnName.ToLower() == fieldEntity.FieldName.ToLower())
                {
                    isSelectedColumn = true;

                    column.Caption = fieldEntity.FieldCaption;

                    break;
                }
            }

            if (!isSelectedColumn)
            {
                //判断显示字段
                if (setting.BlobField != null && column.ColumnName.ToLower() == setting.BlobField.ToLower())
                {
                    isSelectedColumn = true;
                }
                //判断颜色字段
                else if (setting.ColorField != null && column.ColumnName.ToLower() == setting.ColorField.ToLower())
                {
                    isSelectedColumn = true;
                }
            }

            return isSelectedColumn;
        }

        /// <summary>
        /// 获取默认的参数
        /// </summary>
        /// <returns></returns>
        private SelectSettingEntity GetDefaultSetting()
        {
            SelectSettingEntity setting = new SelectSettingEntity();
            setting.TableName = "DrugInfo";
            setting.NameField = "DrugName";

            //显示检索方式
            List<SelectFieldEntity> slist = new List<SelectFieldEntity>();

            SelectFieldEntity s1 = new SelectFieldEntity();
            s1.FieldCaption = "药品编码";
            s1.FieldName = "DrugCode";
            s1.DisplayWidth = 80;
            s1.Selected = false;
            s1.Visible = false;
            SelectFieldEntity s2 = new SelectFieldEntity();
            s2.FieldCaption = "拼音码";
            s2.FieldName = "PinYinCode";
            s2.DisplayWidth = 80;
            s2.Selected = true;
            s2.Visible = false;
            SelectFieldEntity s3 = new SelectFieldEntity();
            s3.FieldCaption = "五笔码";
            s3.FieldName = "WuBiCode";
            s3.DisplayWidth = 80;
            s3.Selected = false;
            s3.Visible = false;
            SelectFieldEntity s4 = new SelectFieldEntity();
            s4.FieldCaption = "药品名称";
            s4.FieldName = "DrugName";
            s4.DisplayWidth = 90;
            s4.Selected = false;
            s4.Visible = true;

            slist.Add(s1);
            slist.Add(s2);
            slist.Add(s3);
            slist.Add(s4);


            //辅助属性
            if (!string.IsNullOrEmpty(setting.BlobField)
               && !string.IsNullOrEmpty(setting.Displayname))
            {
                SelectFieldEntity s5 = new SelectFieldEntity();
                s5.FieldCaption = setting.Displayname;
                s5.FieldName = "Dec";
                s5.DisplayWidth = 90;
                s5.Selected = false;
                s5.Visible = true;
                slist.Add(s5);
            }

            setting.SelectFieldList = slist;


            //显示结果类
            List<FieldEntity> flist = new List<FieldEntity>();

            FieldEntity f4 = new FieldEntity();
            f4.FieldCaption = "药品规格";
            f4.FieldName = "Specification";
            f4.DisplayWidth = 90;
            f4.Visible = true;

            flist.Add(s1);
            flist.Add(s2);
            flist.Add(s3);
            flist.Add(s4);
            flist.Add(f4);


            setting.FieldList = flist;
            setting.SelectMatch = SelectMatch.FrontMatch;

            return setting;
        }


        #endregion

        #region 窗体控件事件

        /// <summary>
        /// 光标定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selector_Enter(object sender, EventArgs e)
        {
            //检查控件属性设置
            if (setting == null || setting.TableName == "")
            {
                // Without a table the search box is made read-only, so no keystroke reaches the
                // filtering code.
                MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);

                TxtValue.ReadOnly = true;

                return;
            }
            if (returnObject == null)
            {
                MessageBox.Show("'ReturnObject'属性必须设置", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtValue.ReadOnly = true;
                return;
            }
            // A result left over from an earlier use is cleared whenever the form gets focus.
            if (returnObject.Count > 0)
            {
                returnObject.Clear();
            }

            //输入光标定位
            if (TxtValue.Text != "")
            {
                TxtValue.SelectionStart = TxtValue.Text.Length;
            }
        }
        
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selector_Load(object sender, EventArgs e)
        {
            // Fills the hidden mode and match combos; Selector_Shown then picks items in them,
            // which runs their change handlers. This does not load any data itself.
            try
            {
                //检查控件属性设置
                if (setting == null || setting.TableName == "")
                {
                    MessageBox.Show("辅助输入法控件参数还未初始化！", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                if (returnObject == null)
                {
                    MessageBox.Show("'ReturnObject'属性必须设置", "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //输入光标定位
                if (TxtValue.Text != "")
                {
                    TxtValue.SelectionStart = TxtValue.Text.Length;
                }

                #region 检索方式
                // These four captions are what CmbMode_SelectedIndexChanged compares with
                // SelectFieldEntity.FieldCaption.
                this.CmbMode.Items.Clear();

                CmbMode.Items.Add("编码");
                CmbMode.Items.Add("名称");
                CmbMode.Items.Add("拼音码");
                CmbMode.Items.Add("五笔码");

                // The extra item is added only when both BlobField and Displayname are set.
                if (!string.IsNullOrEmpty(setting.BlobField) && !string.IsNullOrEmpty(setting.Displayname))
                {
                    CmbMode.Items.Add(setting.Displayname);
                }
                #endregion

                #region 匹配方式

                // The item order must match the index mapping in CmbMatch_SelectedIndexChanged.
                CmbMatch.Items.Clear();
                //添加匹配方式

                CmbMatch.Items.Add("向后匹配");
                CmbMatch.Items.Add("前后匹配");
                CmbMatch.Items.Add("完全模糊");
                #endregion

                TxtValue.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 初始化选择列表列
        /// </summary>
        private void InitGrdListControl()
        {
            foreach (FieldEntity field in setting.FieldList)
            {
                DataGridViewColumn column = new DataGridViewColumn();
                column.Name = field.FieldName;
                column.HeaderText = field.FieldCaption;
                column.Width = field.DisplayWidth;
                column.Visible = field.Visible;

                grdList.Columns.Add(column);
            }
        }

        /// <summary>
        /// 选择列表主键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                this.grdList_DoubleClick(null, null);
            }
        }

        /// <summary>
        /// 窗体显示指定默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selector_Shown(object sender, EventArgs e)
        {
            this.TxtValue.Focus();

            try
            {
                // The lower panel holding TxtBlob is collapsed when no blob field is configured,
                // giving the grid the full height.
                if (setting.BlobField==null ||  setting.BlobField == "")
                {
                    this.splitContainer1.Panel2Collapsed = true;
                }
                else
                {
                    this.splitContainer1.Panel2Collapsed = false;
                }


                // The search mode comes from the FZSRF0 user parameter, with "拼音码" as the default.
                string SRFS = SystemUtil.GetSystemUserParameter("FZSRF0");

                if (SRFS == null || SRFS == "")
                {
                    SRFS = "拼音码";
                }


                string SHS = SystemUtil.GetSystemUserParameter("RTNRUM");

                if (SHS == null || SHS=="")
                {
                    SHS = "100";
                }


                // IPTDRT is mapped to a match item: empty or "Y" gives 向后匹配, "N" gives 前后匹配, and
                // any other value gives 完全模糊.
                string PPFS = SystemUtil.GetSystemUserParameter("IPTDRT");

                if (PPFS == null || PPFS == "" || PPFS=="Y")
                {
                    PPFS = "向后匹配";
                }
                else if (PPFS == "N")
                {
                    PPFS = "前后匹配";
                }
                else
                {
                    PPFS = "完全模糊";
                }

                // Setting these items runs the combos' change handlers, which set selectedField
                // and selectMatch. The match handler also searches when text is already present,
                // and that search runs before Top is assigned below.
                this.CmbMode.SelectedItem = SRFS;

                this.CmbMatch.SelectedItem = PPFS;

                setting.Top = SHS;



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 窗体鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selector_MouseDown(object sender, MouseEventArgs e)
        {
            // This drags the borderless form. The handle passed is the sender's, so every caller
            // passes the form itself.
            ReleaseCapture();
            SendMessage((sender as System.Windows.Forms.Control).Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// 输入框鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtValue_MouseDown(object sender, MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// 显示框鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtBlob_MouseDown(object sender, MouseEventArgs e)
        {
           
        }


        /// <summary>
        /// 键盘释放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selector_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this runs before the focused control's own KeyUp. Escape goes
            // through BtnClose_Click, which raises OnValueChanged with "existflag" before hiding
            // the form.
            if (e != null)
            {
                Keys key = e.KeyCode;
                if (key == Keys.Escape)
                {
                    BtnClose_Click(null, null);
                    return;
                }
            }
        }

        #endregion

        #region 界面操作

        //关闭窗口
        private void button1_Click(object sender, EventArgs e)
        {
            // The close button behaves exactly like Escape at the form level.
            BtnClose_Click(null, null);
        }

        private void grdList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        { 
           
            
        }

        private void grdList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        private void grdList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
          

            // Draws every grid cell by hand: row text colour from a COLOUR column, background, a
            // grey border and the text. Setting e.Handled at the end stops the default painting.
            SolidBrush foreBrush = new SolidBrush(e.CellStyle.ForeColor);

            Color defColor = System.Drawing.Color.Empty;
            if (e.ColumnIndex >= 0)
            {
                #region 安装字体颜色
                if (e.RowIndex != -1)
                {
                    try
                    {
                        // A missing COLOUR column or a null value throws here, and the catch
                        // paints the row black.
                        var colour = this.grdList.Rows[e.RowIndex].Cells["COLOUR"].Value.ToString();
                        if (colour != ""
                            && colour != "null"
                            && colour != "0")
                        {
                            #region 兼容之前dll的判断

                            // A value containing "$" is read as "$BBGGRR" and reordered to
                            // "#RRGGBB". For example, "$0080FF" becomes "#FF8000".
                            if (colour.Contains("$"))
                            {
                                string blue = colour.Substring(1, 2);
                                string red = colour.Substring(colour.Length - 2, 2);
                                string green = colour.Substring(3, 2);
                                colour = "#" + red + green + blue;
                            }
                            else
                            {
                                // Other values are decimal integers, turned into six hex digits
                                // and read with blue first. For example, 255 becomes "0000ff",
                                // then blue "00", green "00", red "ff", giving "#ff0000".
                                colour = System.Convert.ToString(System.Convert.ToInt64(colour), 16).PadLeft(6, '0');
                                string blue = colour.Substring(0, 2);
                                string red = colour.Substring(colour.Length - 2, 2);
                                string green = colour.Substring(2, 2);
                                colour = "#" + red + green + blue;
                            }
                            Color colors = ColorTranslator.FromHtml(colour);
                            // The colour is made fully opaque and kept in defColor, so a selected
                            // row keeps its text colour instead of the selection colour.
                            defColor = this.grdList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.FromArgb(255, colors);
                            #endregion
                        }
                        else
                        {
                            this.grdList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.grdList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
                #endregion

                SolidBrush backBrush = new SolidBrush(e.CellStyle.BackColor);
                Pen gridLinePen = new Pen(Color.FromArgb(255, 170, 170, 170));

                // Selected rows use the selection background. Their text uses the COLOUR-derived
                // colour when one was found.
                if (e.RowIndex != -1 && this.grdList.Rows[e.RowIndex].Selected)
                {
                    foreBrush.Color = defColor != Color.Empty ? defColor : e.CellStyle.SelectionForeColor;
                    backBrush.Color = e.CellStyle.SelectionBackColor;
                }

                //紧凑表格单元格拥有特殊的边框
                Rectangle cellBounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                //绘制单元格边框（因为网表控件比较特殊，进行自定义绘制）
                if (e.RowIndex == -1)
                {
                    // Header cells (RowIndex -1) are filled with the row-header background colour.
                    backBrush.Color = this.grdList.RowHeadersDefaultCellStyle.BackColor;
                    e.Graphics.FillRectangle(backBrush, cellBounds);
                }
                else
                {
                    e.Graphics.FillRectangle(backBrush, cellBounds);
                }
                e.Graphics.DrawRectangle(gridLinePen, cellBounds);

                // The measured height is used to place the text vertically. For a 12-pixel text
                // height it is drawn at the cell top plus 4 pixels.
                SizeF size = e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font);

                //绘制文本
                e.Graphics.DrawString(e.FormattedValue.ToString(), e.CellStyle.Font, foreBrush, new RectangleF(e.CellBounds.X, e.CellBounds.Y + size.Height / 2 - 2, size.Width + 2, size.Height));
                backBrush.Dispose();
                gridLinePen.Dispose();
            }
            foreBrush.Dispose();

            // This also suppresses default painting for row-header cells (ColumnIndex -1), which
            // the branch above does not draw.
            e.Handled = true;
            
        }

        private void grdList_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Enter as handled stops the grid from moving to the next row, so
            // grdList_KeyUp selects the row the user saw.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void grdList_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

       

        private void TxtValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Space in the search box selects the current row. This runs on KeyDown, before
            // TxtValue_KeyUp sees the key release.
            if (e.KeyCode == Keys.Space)
            {
                grdList_DoubleClick(null, null);
            }
            else if (e.KeyCode == Keys.Back && this.TxtValue.Text.Trim() == string.Empty)
            {
                // KeyDown runs before the text changes, so this fires only when Backspace is
                // pressed in a box that is already empty. It dismisses the form like Escape.
                this.Visible = false;
                this.DialogResult = DialogResult.Ignore; //模态显示时自己隐藏：回答 Ignore 结束对话框（Mono 中隐藏的模态窗体不结束对话框）
            }
        }

        private void splitContainer2_Panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The top panel forwards presses so that the form is dragged even when the user grabs
            // the panel instead of the form.
            this.Selector_MouseDown(this, e);
        }


        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Disposes the designer's component container, then lets the form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a top strip (splitContainer2.Panel1, fixed at 35 pixels) holds the search box,
        /// the name box, the hidden mode and match combos and the close button. Below it,
        /// splitContainer1 stacks the read-only full-row grid over the multiline blob box.
        /// KeyPreview is turned on so that Selector_KeyUp sees keys first.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.panelEx1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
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
            this.splitContainer2.Panel1.Controls.Add(this.TxtName);
            this.splitContainer2.Panel1.Controls.Add(this.TxtValue);
            this.splitContainer2.Panel1.Controls.Add(this.labelX2);
            this.splitContainer2.Panel1.Controls.Add(this.labelX1);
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
            this.TxtValue.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.TxtValue.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.TxtValue.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtValue.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.Class = "TextBoxBorder";
            this.TxtValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TxtValue.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtValue.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.TxtValue.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.TxtValue.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtValue.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.TxtValue.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtValue.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TxtValue.Location = new System.Drawing.Point(53, 6);
            this.TxtValue.Name = "TxtValue";
            this.TxtValue.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.TxtValue.Size = new System.Drawing.Size(90, 21);
            this.TxtValue.TabIndex = 13;
            this.TxtValue.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.TxtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtValue_KeyDown);
            this.TxtValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TxtValue_MouseDown);
            this.TxtValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtValue_KeyUp);
            // 
            // TxtName
            // 
            this.TxtName.AcceptsTab = true;
            this.TxtName.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.TxtName.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.TxtName.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtName.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.Class = "TextBoxBorder";
            this.TxtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TxtName.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtName.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.TxtName.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.TxtName.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtName.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.TxtName.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtName.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtName.Location = new System.Drawing.Point(184, 6);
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
            this.CmbMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CmbMode.TabIndex = 10;
            this.CmbMode.Visible = false;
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
            this.button1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.CmbMatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CmbMatch.TabIndex = 10;
            this.CmbMatch.Visible = false;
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
            this.splitContainer1.SplitterDistance = 201;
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
            this.grdList.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.grdList.HighlightSelectedColumnHeaders = false;
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.Name = "grdList";
            this.grdList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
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
            this.grdList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdList.Size = new System.Drawing.Size(410, 199);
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
            this.TxtBlob.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.TxtBlob.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.TxtBlob.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtBlob.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtBlob.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtBlob.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.TxtBlob.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.Class = "TextBoxBorder";
            this.TxtBlob.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TxtBlob.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtBlob.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtBlob.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtBlob.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.TxtBlob.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.TxtBlob.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.TxtBlob.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.TxtBlob.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.TxtBlob.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtBlob.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.TxtBlob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtBlob.Location = new System.Drawing.Point(0, 0);
            this.TxtBlob.Multiline = true;
            this.TxtBlob.Name = "TxtBlob";
            this.TxtBlob.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.TxtBlob.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtBlob.Size = new System.Drawing.Size(410, 47);
            this.TxtBlob.TabIndex = 12;
            this.TxtBlob.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.TxtBlob.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TxtBlob_MouseDown);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labelX1.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX1.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labelX1.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labelX1.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX1.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX1.Location = new System.Drawing.Point(3, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.labelX1.Size = new System.Drawing.Size(57, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX1.TabIndex = 13;
            this.labelX1.Text = "检索码：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.labelX2.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.labelX2.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX2.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX2.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX2.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.labelX2.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.labelX2.BackgroundStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.labelX2.BackgroundStyle.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.labelX2.BackgroundStyle.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.All;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.None;
            this.labelX2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.labelX2.Location = new System.Drawing.Point(149, 7);
            this.labelX2.Name = "labelX2";
            this.labelX2.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.labelX2.Size = new System.Drawing.Size(34, 23);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX2.TabIndex = 13;
            this.labelX2.Text = "标题";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.labelX2.TextOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            // 
            // VocabularySelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 287);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VocabularySelector";
            this.ShowInTaskbar = false;
            this.Text = "辅助输入法";
            this.Load += new System.EventHandler(this.Selector_Load);
            this.Shown += new System.EventHandler(this.Selector_Shown);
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
            this.ResumeLayout(false);

        }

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
        /// The search box, the only public control; PreInput writes into it and the key handlers
        /// read it.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX TxtValue;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;

        #endregion
    }
}
