/*
 * Runs a modal dialog that edits a ComboBoxSelectSettingEntity for a dictionary selector. The
 * second constructor copies an existing entity into the controls, and btnSubmit_Click builds a
 * fresh entity from them. In between, the user can load a table's column names from the Oracle
 * data dictionary through btnQuery_Click and btnQuery_Tree_Click. These fill the field combo boxes
 * and, when the table name is new, pick default fields by column name. Three methods validate and
 * write the tree, query-table and drop-down settings, in that order, and the first failed check
 * stops the save. The handlers share the loading flag, the public settingEntity field and the
 * recursive ClearData, ClearCmbColData and EnableControl helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Medical.Control.DictionarySelector;

namespace Medical.Control.DictionarySelector
{
    public partial class ComboxFrmSelectorSetting : Form
    {
        /// <summary>
        /// Builds the dialog with no prior settings. After the designer layout, it selects the
        /// pinyin search field and the fully fuzzy match, then clears loading so the table query
        /// buttons respond. Unlike the other constructor, it selects nothing in the visibility
        /// combo or the two tree match combos, and it does not disable the tree or drop-down
        /// groups.
        /// </summary>
        public ComboxFrmSelectorSetting()
        {
            InitializeComponent();

            try
            {
                radPinYinField.Checked = true;
                radMatch3.Checked = true;
                loading = false;
            }
            catch (Exception ex)
            {
                // The caption field is already usable here, because field initializers run before
                // any constructor body.
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds the dialog from an existing setting, or from defaults when setting is null.
        /// Values are pushed into the controls in the same shape the Submit methods later read
        /// back, so a dialog that is opened and then confirmed without edits writes out an
        /// equivalent entity.
        /// </summary>
        public ComboxFrmSelectorSetting(ComboBoxSelectSettingEntity setting)
        {
            InitializeComponent();

            try
            {
                // While loading is true, the table query handlers return at once, so filling the
                // controls here triggers no database lookups.
                loading = true;
                // These defaults apply to both the null and non-null paths: index 0 of
                // cmbFieldVisible is the visible choice, the display width is 80, the match field
                // type is the first item, and the tree match type is the second item.
                this.cmbFieldVisible.SelectedIndex = 0;
                this.txtDisplayWidth.Text = "80";
                cmbMatchFieldType_Tree.SelectedIndex = 0;
                cmbMatchType_Tree.SelectedIndex = 1;
                //初始化数据
                if (setting == null)
                {
                    // With no setting, the search field is pinyin and the match mode is front
                    // match, which overrides the designer's fully fuzzy default. The tree and
                    // drop-down groups are disabled. The method returns before settingEntity is
                    // assigned, so the field stays null and the query buttons treat any table name
                    // as new.
                    radPinYinField.Checked = true;
                    radMatch1.Checked = true;
                    OpenTreeView(false);
                    openCheckEnable(false);
                    loading = false;
                    return;
                }

                // The query buttons compare the typed table names against this same object to
                // decide whether a lookup starts fresh or only refreshes column lists.
                settingEntity = setting;
                // The tree group is enabled or disabled before its controls are filled. Disabled
                // controls still accept Text values, so the later assignments work either way.
                this.OpenTreeView(settingEntity.BlnTree);
                if (settingEntity.BlnTree)
                {
                    chkTree.Checked = settingEntity.BlnTree;
                    txtTable_Tree.Text = settingEntity.TreeTableName;
                    txtCTable_Tree.Text = settingEntity.TreeCTableName;
                    cmbNameField_Tree.Text = settingEntity.TreeNameField;
                    cmbValueField_Tree.Text = settingEntity.TreeValueField;
                    txtWhere_Tree.Text = settingEntity.TreeWhereClause;
                    txtOrder_Tree.Text = settingEntity.TreeOrderClause;
                    // Each LEVEL constant selects one radio button, and only the fields used by
                    // that nesting type are restored. A value that matches none of the three
                    // constants leaves radLevel1_Tree, the designer default, checked.
                    if (settingEntity.TreeLevelType == SelectSettingEntity.LEVEL_1)
                    {
                        radLevel1_Tree.Checked = true;
                    }
                    else if (settingEntity.TreeLevelType == SelectSettingEntity.LEVEL_2)
                    {
                        radLevel2_Tree.Checked = true;
                        cmbLevelParentField_Tree.Text = settingEntity.TreeLevelParentField;
                        cmbLevelChildField_Tree.Text = settingEntity.TreeLevelChildField;
                    }
                    else if (settingEntity.TreeLevelType == SelectSettingEntity.LEVEL_3)
                    {
                        radLevel3_Tree.Checked = true;
                        cmbLevelField_Tree.Text = settingEntity.TreeLevelField;
                        // numLevel_Tree is bounded from 1 to 5 in the designer, and its default of
                        // 2 stays in place if this text cannot be applied.
                        numLevel_Tree.Text = Convert.ToString(settingEntity.TreeLevelNumber);
                    }
                    cmbMatchField_Tree.Text = settingEntity.TreeMatchField;
                    // The stored codes "1" and "2" map to combo indexes 0 and 1, the same mapping
                    // SubmitTreeData writes. Any other code keeps the defaults set at the top of
                    // this constructor.
                    if (settingEntity.TreeMatchFieldType =="1")
                    {
                        cmbMatchFieldType_Tree.SelectedIndex = 0;
                    }
                    else if (settingEntity.TreeMatchFieldType =="2")
                    {
                        cmbMatchFieldType_Tree.SelectedIndex = 1;
                    }
                    if (settingEntity.TreeMatchType=="1")
                    {
                        cmbMatchType_Tree.SelectedIndex = 0;
                    }
                    else if(settingEntity.TreeMatchType =="2")
                    {
                        cmbMatchType_Tree.SelectedIndex = 1;
                    }
                }

                //设置显示
                this.txtTable.Text = settingEntity.TableName;
                // The text box has already received the possibly null value. This only normalizes
                // the entity itself, so later name comparisons in the query handlers see an empty
                // string instead of null.
                if (settingEntity.TableName == null)
                    settingEntity.TableName = "";
                this.txtCTable.Text = settingEntity.CTableName;
                this.cmbIdField.Text = settingEntity.IdField;
                this.cmbBlobField.Text = settingEntity.BlobField;
                this.txtdisplayname.Text = settingEntity.Displayname;
                this.cmbColorField.Text = settingEntity.ColorField;
                List<SelectFieldEntity> selectFieldList = settingEntity.SelectFieldList;
                // The list is read by fixed position: index 0 is the code field, 1 pinyin, 2 wubi
                // and 3 name, which is the order SubmitQueryData builds. All four radios share
                // grpSelect, so checking one unchecks the others. If several entries are marked
                // Selected, the last one checked wins.
                if (selectFieldList != null && selectFieldList.Count > 0)
                {
                    SelectFieldEntity selectFieldEntity = selectFieldList[0];
                    if (selectFieldEntity.Selected)
                    {
                        radCodeField.Checked = true;
                    }
                    cmbCodeField.Text = selectFieldEntity.FieldName;

                    selectFieldEntity = selectFieldList[1];
                    this.cmbPinYinField.Text = selectFieldEntity.FieldName;
                    if (selectFieldEntity.Selected)
                    {
                        radPinYinField.Checked = true;
                    }
                    selectFieldEntity = selectFieldList[2];
                    this.cmbWuBiField.Text = selectFieldEntity.FieldName;
                    if (selectFieldEntity.Selected)
                    {
                        radWuBiField.Checked = true;
                    }
                    selectFieldEntity = selectFieldList[3];
                    this.cmbNameField.Text = selectFieldEntity.FieldName;
                    if (selectFieldEntity.Selected)
                    {
                        radNameField.Checked = true;
                    }
                }
                // Each stored FieldEntity becomes one grid row. CreateCells gives the row one cell
                // per grid column (name, caption, width, visible) before the values are set, and
                // without it the Cells indexer would have nothing to address.
                List<FieldEntity> list = settingEntity.FieldList;
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        FieldEntity fie = list[i];
                        DataGridViewRow row = new DataGridViewRow();
                        row.CreateCells(this.grdFieldList);
                        row.Cells[0].Value = fie.FieldName;
                        row.Cells[1].Value = fie.FieldCaption;
                        row.Cells[2].Value = fie.DisplayWidth;
                        row.Cells[3].Value = fie.Visible;
                        this.grdFieldList.Rows.Add(row);
                    }
                }
                // Only the first two index fields have combo boxes to show them. Entries beyond
                // the second are read past and not displayed, so they are dropped on the next
                // submit.
                List<FieldEntity> indexFieldList = settingEntity.IndexFieldList;
                if (indexFieldList != null && indexFieldList.Count > 0)
                {
                    for (int j = 0; j < indexFieldList.Count; j++)
                    {
                        if (j == 0)
                        {
                            cmbIndexField1.Text = indexFieldList[j].FieldName;
                        }
                        else if (j == 1)
                        {
                            cmbIndexField2.Text = indexFieldList[j].FieldName;
                        }
                    }
                }
                //查询条件
                this.txtWhere.Text = settingEntity.WhereClause;
                this.txtOrder.Text = settingEntity.OrderClause;
                this.keepconnection.Checked = settingEntity.KeepConn;
                this.txttop.Text = settingEntity.Top;
                // Maps the stored match mode back to one of the three radio buttons. An unmatched
                // value leaves the default checked by the designer, radMatch3.
                if (settingEntity.SelectMatch == SelectMatch.FrontMatch)
                {
                    radMatch1.Checked = true;
                }
                else if (settingEntity.SelectMatch == SelectMatch.FrontBehindMatch)
                {
                    radMatch2.Checked = true;
                }
                else if (settingEntity.SelectMatch == SelectMatch.DimMatch)
                {
                    radMatch3.Checked = true;
                }
                // A stored size is applied only when both sides are non-zero. Otherwise the
                // designer defaults of 412 by 298 remain, so a zero in either dimension never
                // reaches the text boxes.
                if (settingEntity.SelectorSize.Width != 0 && settingEntity.SelectorSize.Height != 0)
                {
                    this.txtWidth.Text = settingEntity.SelectorSize.Width.ToString();
                    this.txtHeight.Text = settingEntity.SelectorSize.Height.ToString();
                }
                this.cbSmallForm.Checked = settingEntity.SmallForm;
                // Loading is cleared before the paging flag and the drop-down group are restored.
                // Both come after the point where query handlers are blocked.
                loading = false;
                this.ckcPage.Checked = settingEntity.PageFlag;

                //获取下拉框信息
                openCheckEnable(setting.BlnCheck);
                // openCheckEnable has just set chkCom to the same flag and enabled or disabled the
                // group. The drop-down column names and clauses are copied only when the flag is
                // on.
                if (setting.BlnCheck)
                {
                    this.cmbHideName.Text = setting.HideField;
                    this.cmbDisplayName1.Text = setting.DisplayField1;
                    this.cmbDisplayName2.Text = setting.DisplayField2;
                    this.checkOrder.Text = setting.CheckOrderClause;
                    this.checkWhere.Text = setting.CheckWhereClause;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Title used for every message box this form shows with a caption.
        /// </summary>
        string caption = "辅助输入法";
        /// <summary>
        /// Starts true so nothing reacts during construction. Each constructor sets it to false
        /// once its defaults are applied.
        /// </summary>
        bool loading = true;
        /// <summary>
        /// Reads a table's comment from the Oracle data dictionary. The %tablename% marker is
        /// replaced with the lowercased name and compared against lower(table_name), so the case
        /// the user types does not matter.
        /// </summary>
        string sqlTab = "select a.table_name,b.comments from user_tables a,user_tab_comments b where a.table_name=b.table_name and lower(a.Table_Name) = '%tablename%'";
        /// <summary>
        /// Lists a table's columns with their data types and comments, in internal column order.
        /// The query handlers depend on this order, because they use the row position to select
        /// combo items.
        /// </summary>
        string sqlCol = "select a.column_name,a.data_type,b.comments from user_tab_cols a, user_col_comments b where a.table_name=b.table_name and a.column_name=b.column_name and lower(a.Table_Name) = '%tablename%'  order by a.internal_column_id";
        string tableName = "PT_JHGNHB";
        /// <summary>
        /// Holds the setting passed in at construction and, after a successful submit, the newly
        /// built entity. The caller reads it once the dialog returns OK.
        /// </summary>
        public ComboBoxSelectSettingEntity settingEntity = null;
        private string COLUMN_NAME = "COLUMN_NAME";
        private string DATA_TYPE = "DATA_TYPE";
        private string COMMENTS = "COMMENTS";
        private bool isBS = true;
        private List<NameValueEntity> tableList;
        #region


        #region 字段显示控制
        /// <summary>
        /// Adds the field described by the four editors to the display grid, or replaces a grid row
        /// that has the same field name. Each missing value stops with a message before anything is
        /// built.
        /// </summary>
        private void btnAddFiled_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbFieldName.Text == "")
                {
                    MessageBox.Show("数据不足！");
                    return;
                }
                if (cmbFieldCaption.Text == "")
                {
                    MessageBox.Show("数据不足！");
                    return;
                }
                if (txtDisplayWidth.Text == "")
                {
                    MessageBox.Show("请输入宽度");
                    return;
                }
                if (cmbFieldVisible.SelectedIndex == -1)
                {
                    MessageBox.Show("请选择是否可见！");
                    return;
                }

                // txtDisplayWidth uses the mask "99999", so it holds at most five digits and the
                // conversion fits in an int.
                FieldEntity fe = new FieldEntity();
                fe.FieldName = cmbFieldName.Text;
                fe.FieldCaption = cmbFieldCaption.Text;
                fe.DisplayWidth = Convert.ToInt32(txtDisplayWidth.Text);
                if (cmbFieldVisible.SelectedIndex == 0)
                {
                    fe.Visible = true;
                }
                else
                {
                    fe.Visible = false;
                }

                //名称不能相同
                bool blnExists = false;
                int rindex = -1;
                // The duplicate check compares column 0 by exact, case-sensitive string equality.
                // SubmitQueryData later matches names ignoring case.
                if (grdFieldList.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dgrr in grdFieldList.Rows)
                    {
                        if (dgrr.Cells[0].Value.ToString() == fe.FieldName)
                        {
                            blnExists = true;
                            rindex = grdFieldList.Rows.IndexOf(dgrr);
                            break;
                        }
                    }
                }
                if (blnExists)
                {
                    if (MessageBox.Show("该字段已存在，是否替换已有字段？", caption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        //替换旧的字段
                        this.grdFieldList.Rows.RemoveAt(rindex);
                        // Removing the row and inserting the new values at the same index keeps
                        // the field's position in the display order.
                        grdFieldList.Rows.Insert(rindex, fe.FieldName, fe.FieldCaption, fe.DisplayWidth, fe.Visible);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    this.grdFieldList.Rows.Add(fe.FieldName, fe.FieldCaption, fe.DisplayWidth, fe.Visible);

                }
                // Every change to the grid recalculates the selector width from the column widths,
                // which overwrites any width typed by hand.
                txtWidth.Text = Convert.ToString(getGridFieldListWidth());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Removes the selected grid row and recalculates the selector width.
        /// </summary>
        private void btnRemoveField_Click(object sender, EventArgs e)
        {
            try
            {
                if (grdFieldList.SelectedRows == null)
                    return;
                // The grid has MultiSelect off, so this loop removes at most one row.
                foreach (DataGridViewRow dgrvr in grdFieldList.SelectedRows)
                {
                    this.grdFieldList.Rows.Remove(dgrvr);
                }
                txtWidth.Text = Convert.ToString(getGridFieldListWidth());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Moves the current grid row one place up by removing it and inserting a copy above its
        /// old position. The first row stays where it is.
        /// </summary>
        private void btnUpField_Click(object sender, EventArgs e)
        {
            if (grdFieldList.SelectedRows == null)
                return;
            try
            {
                DataGridViewRow r = grdFieldList.CurrentRow;
                int index = r.Index;
                if (index == 0)
                {
                    return;
                }
                // Cloning a row copies its structure but not the cell values, so the loop copies
                // each value by hand.
                DataGridViewRow t = (DataGridViewRow)r.Clone();
                for (int i = 0; i < r.Cells.Count; i++)
                {
                    t.Cells[i].Value = r.Cells[i].Value;
                }
                this.grdFieldList.Rows.RemoveAt(index);
                this.grdFieldList.Rows.Insert(index - 1, t);
                // Moving the current cell onto the moved row keeps it current, so a repeated click
                // moves the same field again.
                this.grdFieldList.CurrentCell = this.grdFieldList[0, index - 1];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Mirror of btnUpField_Click: moves the current row one place down, and the last row stays
        /// where it is.
        /// </summary>
        private void btnDownField_Click(object sender, EventArgs e)
        {
            if (grdFieldList.SelectedRows == null)
                return;
            try
            {
                DataGridViewRow r = grdFieldList.CurrentRow;
                int index = r.Index;
                if (index == grdFieldList.Rows.Count - 1)
                {
                    return;
                }
                DataGridViewRow t = (DataGridViewRow)r.Clone();
                for (int i = 0; i < r.Cells.Count; i++)
                {
                    t.Cells[i].Value = r.Cells[i].Value;
                }
                this.grdFieldList.Rows.RemoveAt(index);
                this.grdFieldList.Rows.Insert(index + 1, t);
                this.grdFieldList.CurrentCell = this.grdFieldList[0, index + 1];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies the entered row back into the four editors, so the user can change a field and
        /// press add to replace it.
        /// </summary>
        private void grdFieldList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow dgrvr = grdFieldList.Rows[e.RowIndex];
                if (dgrvr.Cells[0].Value == null) return; //Mono 中 Rows.Add 在单元格填值之前就触发 RowEnter
                cmbFieldName.Text = dgrvr.Cells[0].Value.ToString();
                cmbFieldCaption.Text = dgrvr.Cells[1].Value.ToString();
                txtDisplayWidth.Text = dgrvr.Cells[2].Value.ToString();
                // Convert.ToBoolean accepts the bool stored by the add button and the rows built
                // in the constructor. Index 0 of cmbFieldVisible is the visible choice and index 1
                // the hidden one.
                if (Convert.ToBoolean(dgrvr.Cells[3].Value))
                {
                    cmbFieldVisible.SelectedIndex = 0;
                }
                else
                {
                    cmbFieldVisible.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        private void cmbFieldName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void cmbFieldCaption_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Enables or disables everything in the tree group, apart from the checkbox itself, to
        /// match the checkbox state.
        /// </summary>
        private void chkTree_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //启用树表
                OpenTreeView(this.chkTree.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Validates and collects the tree settings, then the query-table settings, then the
        /// drop-down settings. The first method that returns false stops the submit, and the dialog
        /// stays open with focus on the offending control.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh entity is built each time. A failed or abandoned submit therefore leaves
                // settingEntity as it was, and the Submit methods never write into the entity
                // passed to the constructor.
                ComboBoxSelectSettingEntity entity = new ComboBoxSelectSettingEntity();
                if (!SubmitTreeData(entity))
                {
                    return;
                }
                if (!SubmitQueryData(entity))
                    return;

                //下拉框
                if (!submitComboBox(entity))
                    return;

                // Setting DialogResult closes a form shown modally and reports OK to the caller,
                // which then reads settingEntity.
                settingEntity = entity;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Looks up a table for the tree group: it reads its comment into txtCTable_Tree and its
        /// column names into the tree field combos. For a table name not yet stored in
        /// settingEntity, it also picks a default value field and name field.
        /// </summary>
        private void btnQuery_Tree_Click(object sender, EventArgs e)
        {
            if (loading)
                return;
            try
            {
                try
                {
                    string type = "";
                    string table = txtTable_Tree.Text.Trim();
                    if (table.Length == 0)
                    {
                        return;
                    }

                    // A name that differs from the stored tree table, or a missing setting, counts
                    // as new and clears the whole tree group. The same name only clears combo item
                    // lists, so typed field names and clauses survive a refresh.
                    if (settingEntity == null || table != settingEntity.TreeTableName)
                    {
                        type = "new";
                        this.ClearData(groupTree);
                        // ClearData also empties txtTable_Tree, because it is a TextBox inside the
                        // group, so the trimmed name is written back.
                        txtTable_Tree.Text = table;
                    }
                    else
                    {
                        type = "change";
                        this.ClearCmbColData(groupTree);
                    }

                    //初始化数据链接信息
                    Medical.Control.DictionarySelector.Util.InitDBConnection();
                    // The connection is set up and opened for every lookup, and the outer finally
                    // block closes it.
                    Medical.Control.DictionarySelector.Data.OracleDataAccess.OpenConnection();

                    //查询表中文字段
                    DataSet ds = null;
                    // The name is lowercased to match lower(table_name) in the query, and single
                    // quotes are doubled to keep the name inside the SQL literal. For example,
                    // Ab'C becomes ab''c.
                    ds = Medical.Control.DictionarySelector.Data.OracleDataAccess.ExecuteDataSet(sqlTab.Replace("%tablename%", table.ToLower().Replace("'", "''")));
                    // When no comment row comes back, txtCTable_Tree keeps whatever it held
                    // before.
                    if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    {
                    }
                    else
                    {
                        this.txtCTable_Tree.Text = Convert.ToString(ds.Tables[0].Rows[0]["comments"]);
                    }
                    //查询列
                    ds = Medical.Control.DictionarySelector.Data.OracleDataAccess.ExecuteDataSet(sqlCol.Replace("%tablename%", table.ToLower().Replace("'", "''")));
                    if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show("查询表结构信息无记录返回！", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Every combo receives the columns in the same row order, so row j of the
                    // result is item j in each combo. That is why SelectedIndex = j selects the
                    // column just added.
                    for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                        DataRow dr = ds.Tables[0].Rows[j];
                        string codeName = Convert.ToString(dr["column_name"]);
                        string cName = "";
                        if (dr["comments"] != System.DBNull.Value)
                        {
                            cName = Convert.ToString(dr["comments"]);
                        }
                        this.cmbValueField_Tree.Items.Add(codeName);
                        this.cmbNameField_Tree.Items.Add(codeName);
                        this.cmbLevelParentField_Tree.Items.Add(codeName);
                        this.cmbLevelChildField_Tree.Items.Add(codeName);
                        this.cmbLevelField_Tree.Items.Add(codeName);
                        // Only a new table gets automatic picks. The first column whose name
                        // contains BH becomes the value field, and the first containing XM or MC
                        // becomes the name field. Because of the else-if, a column such as XMBH
                        // counts only as a value candidate.
                        if (type == "new")
                        {
                            if (codeName.ToUpper().Contains("BH"))
                            {
                                if (cmbValueField_Tree.SelectedIndex == -1)
                                {
                                    cmbValueField_Tree.SelectedIndex = j;
                                }
                            }
                            else if (codeName.ToUpper().Contains("XM") || codeName.ToUpper().Contains("MC"))
                            {
                                if (cmbNameField_Tree.SelectedIndex == -1)
                                {
                                    cmbNameField_Tree.SelectedIndex = j;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the lookup asks whether to go on. Answering No cancels the
                    // whole dialog.
                    if (MessageBox.Show("出现错误，错误信息：" + ex.Message + "；是否继续？", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
            }
            finally
            {
                // This runs even on the early returns above, including when the name is empty and
                // no connection was opened.
                Medical.Control.DictionarySelector.Data.OracleDataAccess.CloseConnection();
            }
        }
        /// <summary>
        /// Looks up the query table: it fills txtCTable and every field combo in the table group,
        /// plus the tree match field combo. For a new table it also pre-fills the search fields and
        /// adds starter rows to the display grid.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (loading)
                return;
            try
            {
                try
                {
                    string type = "";
                    string table = txtTable.Text.Trim();
                    if (table.Length == 0)
                    {
                        return;
                    }

                    if (settingEntity == null || table != settingEntity.TableName)
                    {
                        type = "new";
                        // ClearData on groupTable also empties cmbMatchField_Tree, which sits in
                        // the tree group but is filled from this table's columns below. It also
                        // clears the display grid rows and every plain text box, including
                        // txtTable, which is then restored.
                        this.ClearData(groupTable);
                        txtTable.Text = table;
                    }
                    else
                    {
                        type = "change";
                        // Re-querying the stored table only reloads combo item lists. Grid rows,
                        // clauses and the chosen field texts stay as they are.
                        this.ClearCmbColData(groupTable);
                    }

                    //初始化数据链接信息
                    Medical.Control.DictionarySelector.Util.InitDBConnection();
                    Medical.Control.DictionarySelector.Data.OracleDataAccess.OpenConnection();

                    //查询表中文字段
                    DataSet ds = null;
                    ds = Medical.Control.DictionarySelector.Data.OracleDataAccess.ExecuteDataSet(sqlTab.Replace("%tablename%", table.ToLower().Replace("'", "''")));
                    if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    {
                    }
                    else
                    {
                        this.txtCTable.Text = Convert.ToString(ds.Tables[0].Rows[0]["comments"]);
                    }
                    //查询列
                    ds = Medical.Control.DictionarySelector.Data.OracleDataAccess.ExecuteDataSet(sqlCol.Replace("%tablename%", table.ToLower().Replace("'", "''")));
                    if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show("查询表结构无记录返回！", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                        DataRow dr = ds.Tables[0].Rows[j];
                        string codeName = Convert.ToString(dr["column_name"]);
                        string cName = "";
                        if (dr["comments"] != System.DBNull.Value)
                        {
                            cName = Convert.ToString(dr["comments"]);
                        }
                        this.cmbCodeField.Items.Add(codeName);
                        this.cmbNameField.Items.Add(codeName);
                        this.cmbPinYinField.Items.Add(codeName);
                        this.cmbWuBiField.Items.Add(codeName);
                        this.cmbIdField.Items.Add(codeName);
                        this.cmbBlobField.Items.Add(codeName);
                        this.cmbColorField.Items.Add(codeName);
                        this.cmbFieldName.Items.Add(codeName);
                        // The caption combo receives the column comment at the same index as the
                        // column name. A column without a comment adds an empty string, so the
                        // indexes of the two combos stay aligned.
                        this.cmbFieldCaption.Items.Add(cName);
                        this.cmbIndexField1.Items.Add(codeName);
                        this.cmbIndexField2.Items.Add(codeName);
                        this.cmbMatchField_Tree.Items.Add(codeName);
                        // Automatic picks for a new table are tried in order, and each column
                        // takes the first rule it meets. PYSM00 and WBSM00 match by exact name.
                        // The first column containing BH becomes the code, first index and tree
                        // match field. The first containing XM or MC becomes the name field. For
                        // columns ABH, BBH and CMC, only ABH and CMC are picked.
                        if (type == "new")
                        {
                            if (codeName.ToUpper() == "PYSM00")
                            {
                                cmbPinYinField.SelectedIndex = j;
                                // The width cell receives the txtDisplayWidth text as a string.
                                // Later readers convert it with Convert.ToInt32, so string and int
                                // widths both work.
                                grdFieldList.Rows.Add(codeName, cName, this.txtDisplayWidth.Text, true);
                            }
                            else if (codeName.ToUpper() == "WBSM00")
                            {
                                cmbWuBiField.SelectedIndex = j;
                                grdFieldList.Rows.Add(codeName, cName, this.txtDisplayWidth.Text, true);
                            }
                            else if (codeName.ToUpper().Contains("BH"))
                            {
                                if (cmbCodeField.SelectedIndex == -1)
                                {
                                    cmbCodeField.SelectedIndex = j;
                                    cmbIndexField1.SelectedIndex = j;
                                    cmbMatchField_Tree.SelectedIndex = j;
                                    // The code column is added to the grid as hidden. The pinyin,
                                    // wubi and name columns are added as visible.
                                    grdFieldList.Rows.Add(codeName, cName, this.txtDisplayWidth.Text, false);
                                }
                            }
                            else if (codeName.ToUpper().Contains("XM") || codeName.ToUpper().Contains("MC"))
                            {
                                if (cmbNameField.SelectedIndex == -1)
                                {
                                    cmbNameField.SelectedIndex = j;
                                    grdFieldList.Rows.Add(codeName, cName, this.txtDisplayWidth.Text, true);
                                }
                            }
                        }
                    }
                    // Clears any selection left in the field name and caption editors by the item
                    // loading, so the next add starts from empty editors.
                    this.cmbFieldName.SelectedIndex = -1;
                    this.cmbFieldCaption.SelectedIndex = -1;
                    // The selector width is recalculated from the starter rows just added. For
                    // example, three rows at width 80 give 240, which is raised to 412.
                    txtWidth.Text = Convert.ToString(getGridFieldListWidth());
                }
                catch (Exception ex)
                {
                    if (MessageBox.Show("出现错误，错误信息：" + ex.Message + "；是否继续？", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
            }
            finally
            {
                // Closes the connection on every exit, including early returns and handled
                // exceptions.
                Medical.Control.DictionarySelector.Data.OracleDataAccess.CloseConnection();
            }
        }
        private void txtTable_Tree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }
        }
        private void txtTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }
        }
        private void cmbTable_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cmbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The row-count box is editable only while live querying is on. SubmitQueryData requires a
        /// value in it only in that case.
        /// </summary>
        private void keepconnection_CheckedChanged(object sender, EventArgs e)
        {
            if (keepconnection.Checked)
            {
                this.txttop.Enabled = true;
            }
            else
            {
                this.txttop.Enabled = false;
            }
        }
        #endregion


        #region 工具栏
        /// <summary>
        /// Sets every control in the tree group to blnOpen, then turns the group and its checkbox
        /// back on, so the user can always re-enable the tree settings.
        /// </summary>
        private void OpenTreeView(bool blnOpen)
        {
            EnableControl(groupTree, blnOpen);
            groupTree.Enabled = true;
            chkTree.Enabled = true;
            // Setting Checked raises chkTree_CheckedChanged only when the value changes. That
            // handler calls this method again with the same value, which causes no further change,
            // so the recursion stops after one level.
            chkTree.Checked = blnOpen;
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="ctrl"></param>
        private void ClearData(System.Windows.Forms.Control ctrl)
        {
            // Recursively resets a control and all its descendants. The table group additionally
            // empties cmbMatchField_Tree, because that combo is filled from the query table's
            // columns. Plain TextBoxes are blanked by exact type, so MaskedTextBox width fields
            // keep their values. Combos lose their items except the three with fixed item lists,
            // and grids lose their rows.
            if (ctrl.Name == groupTable.Name)
            {
                cmbMatchField_Tree.Items.Clear();
            }
            else if (ctrl.GetType() == typeof(TextBox))
            {
                ((TextBox)ctrl).Text = "";
            }
            else if (ctrl.GetType() == typeof(ComboBox))
            {
                //显示值
                if (ctrl.Name == cmbMatchType_Tree.Name
                    || ctrl.Name == cmbFieldVisible.Name
                    || ctrl.Name == this.cmbMatchFieldType_Tree.Name)
                {
                }
                else
                {
                    ((ComboBox)ctrl).Items.Clear();
                }
            }
            else if (ctrl.GetType() == typeof(DataGridView))
            {
                ((DataGridView)ctrl).Rows.Clear();
            }
            // Recursing into the children reaches controls nested inside inner group boxes, such
            // as the grid inside groupBox4.
            if (ctrl.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control c in ctrl.Controls)
                {
                    ClearData(c);
                }
            }
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="ctrl"></param>
        private void ClearCmbColData(System.Windows.Forms.Control ctrl)
        {
            // Like ClearData, but it only empties combo item lists, apart from the same three
            // fixed-list combos. Text boxes and grid rows keep their contents, so a refresh of the
            // same table preserves the user's entries.
            if (ctrl.Name == groupTable.Name)
            {
                cmbMatchField_Tree.Items.Clear();
            }
            else if (ctrl.GetType() == typeof(ComboBox))
            {
                //显示值
                if (ctrl.Name == cmbMatchType_Tree.Name
                    || ctrl.Name == cmbFieldVisible.Name
                    || ctrl.Name == cmbMatchFieldType_Tree.Name)
                {
                }
                else
                {
                    ((ComboBox)ctrl).Items.Clear();
                }
            }
            if (ctrl.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control c in ctrl.Controls)
                {
                    ClearCmbColData(c);
                }
            }
        }

        /// <summary>
        /// 设置组控件可操作
        /// </summary>
        /// <param name="ctrl"></param>
        private void EnableControl(System.Windows.Forms.Control ctrl, bool enable)
        {
            // Applies the flag to the control and then to every descendant. A container re-enabled
            // afterwards does not bring back its children, which is why the callers restore only
            // the group and its checkbox.
            ctrl.Enabled = enable;
            if (ctrl.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control c in ctrl.Controls)
                {
                    EnableControl(c, enable);
                }
            }
        }

        /// <summary>
        /// Checks the query-table controls, then writes them into the entity passed in, which is
        /// the new entity from btnSubmit_Click and not the field of the same name. It returns false
        /// at the first empty required value, after showing a message and focusing that control.
        /// </summary>
        private bool SubmitQueryData(ComboBoxSelectSettingEntity settingEntity)
        {
            if (txtTable.Text.Trim() == "")
            {
                MessageBox.Show("请输入表名称", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtTable.Focus();
                return false;
            }
            if (cmbCodeField.Text == "")
            {
                MessageBox.Show("请选择编码字段", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cmbCodeField.Focus();
                return false;
            }
            if (cmbPinYinField.Text == "")
            {
                MessageBox.Show("请选择拼音码字段", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cmbPinYinField.Focus();
                return false;
            }
            if (cmbWuBiField.Text == "")
            {
                MessageBox.Show("请输入五笔码字段", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cmbWuBiField.Focus();
                return false;
            }
            if (cmbNameField.Text == "")
            {
                MessageBox.Show("请输入名称字段", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cmbNameField.Focus();
                return false;
            }
            // At least one display row is required. The field merge below inserts at index 1 and
            // depends on this.
            if (grdFieldList.Rows.Count == 0)
            {
                MessageBox.Show("请至少选择一条要显示的字段", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cmbFieldName.Focus();
                return false;
            }
            if (txtWidth.Text == "")
            {
                MessageBox.Show("请输入选择窗体宽度", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtWidth.Focus();
                return false;
            }
            if (txtHeight.Text == "")
            {
                MessageBox.Show("请输入选择窗体高度", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtHeight.Focus();
                return false;
            }
            if (keepconnection.Checked)
            {
                if (txttop.Text == "")
                {
                    MessageBox.Show("请输入查询条数", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txttop.Focus();
                    return false;
                }
            }

            // Past this point all checks have passed, so the entity is only filled and nothing
            // more can fail validation, apart from the number conversions.
            settingEntity.PageFlag = this.ckcPage.Checked;
            settingEntity.PageCount = this.txtPageCount.Text;
            settingEntity.TableName = txtTable.Text.Trim();
            settingEntity.CTableName = txtCTable.Text.Trim();
            settingEntity.NameField = cmbNameField.Text.Trim();
            settingEntity.IdField = this.cmbIdField.Text.Trim();
            settingEntity.BlobField = this.cmbBlobField.Text.Trim();
            settingEntity.ColorField = this.cmbColorField.Text.Trim();
            // A leading WHERE keyword is removed, ignoring case. For example, " where a=1 " is
            // trimmed to "where a=1", matches WHERE, and Substring(5).Trim() leaves "a=1". A
            // clause without the keyword is kept trimmed and in its original case.
            settingEntity.WhereClause = this.txtWhere.Text.Trim().ToUpper().StartsWith("WHERE") ? this.txtWhere.Text.Trim().Substring(5).Trim() : this.txtWhere.Text.Trim();
            // The order clause is uppercased as a whole, and every occurrence of ORDER is removed
            // before trimming.
            settingEntity.OrderClause = this.txtOrder.Text.ToUpper().Replace("ORDER", "").Trim();
            settingEntity.Displayname = this.txtdisplayname.Text.Trim();

            settingEntity.Top = this.txttop.Text;
            settingEntity.KeepConn = this.keepconnection.Checked;
            // The four search fields are stored in a fixed order: code, pinyin, wubi, name. The
            // constructor reads them back by these positions. Exactly one is marked Selected,
            // following the checked radio button, and all are hidden with width 80.
            List<SelectFieldEntity> selectFieldList = new List<SelectFieldEntity>();
            SelectFieldEntity selectFieldEntity = new SelectFieldEntity();
            selectFieldEntity.FieldName = cmbCodeField.Text;
            selectFieldEntity.FieldCaption = "编码";
            selectFieldEntity.Visible = false;
            selectFieldEntity.DisplayWidth = 80;
            if (radCodeField.Checked)
            {
                selectFieldEntity.Selected = true;
            }
            selectFieldList.Add(selectFieldEntity);


            selectFieldEntity = new SelectFieldEntity();
            selectFieldEntity.FieldName = cmbPinYinField.Text;
            selectFieldEntity.FieldCaption = "拼音码";
            selectFieldEntity.Visible = false;
            selectFieldEntity.DisplayWidth = 80;
            if (radPinYinField.Checked)
            {
                selectFieldEntity.Selected = true;
            }
            selectFieldList.Add(selectFieldEntity);

            selectFieldEntity = new SelectFieldEntity();
            selectFieldEntity.FieldName = cmbWuBiField.Text;
            selectFieldEntity.FieldCaption = "五笔码";
            selectFieldEntity.Visible = false;
            selectFieldEntity.DisplayWidth = 80;
            if (radWuBiField.Checked)
            {
                selectFieldEntity.Selected = true;
            }
            selectFieldList.Add(selectFieldEntity);

            selectFieldEntity = new SelectFieldEntity();
            selectFieldEntity.FieldName = cmbNameField.Text;
            selectFieldEntity.FieldCaption = "名称";
            selectFieldEntity.Visible = false;
            selectFieldEntity.DisplayWidth = 80;
            if (radNameField.Checked)
            {
                selectFieldEntity.Selected = true;
            }
            selectFieldList.Add(selectFieldEntity);
            settingEntity.SelectFieldList = selectFieldList;

            List<FieldEntity> fieldList = new List<FieldEntity>();
            // Copies the grid rows in display order. Widths may be stored as int or as string,
            // depending on how the row was added, and Convert.ToInt32 accepts both.
            foreach (DataGridViewRow dgr in grdFieldList.Rows)
            {
                FieldEntity fe = new FieldEntity();
                fe.FieldName = (string)dgr.Cells[0].Value;
                fe.FieldCaption = (string)dgr.Cells[1].Value;
                fe.DisplayWidth = Convert.ToInt32(dgr.Cells[2].Value);
                fe.Visible = Convert.ToBoolean(dgr.Cells[3].Value);
                fieldList.Add(fe);
            }
            //显示情况
            bool blnExists = false;
            // A search field missing from the grid, compared ignoring case, is inserted at index
            // 1. Walking backwards keeps the four in their own order. For example, grid [A] with
            // none present becomes [A, name], then [A, wubi, name], then [A, pinyin, wubi, name],
            // and finally [A, code, pinyin, wubi, name].
            for (int i = selectFieldList.Count - 1; i >= 0; i--)
            {
                selectFieldEntity = selectFieldList[i];
                blnExists = false;
                foreach (FieldEntity fe in fieldList)
                {
                    if (selectFieldEntity.FieldName.ToLower() == fe.FieldName.ToLower())
                    {
                        blnExists = true;
                        break;
                    }
                }
                if (!blnExists)
                {
                    fieldList.Insert(1, selectFieldEntity);
                }
            }
            // The ID, text and color fields are appended at the end, hidden with width 80, only
            // when set and not already in the list. A field already shown in the grid keeps its
            // grid settings.
            if (settingEntity.IdField != "")
            {
                blnExists = false;
                foreach (FieldEntity fe in fieldList)
                {
                    if (settingEntity.IdField.ToLower() == fe.FieldName.ToLower())
                    {
                        blnExists = true;
                        break;
                    }
                }
                if (!blnExists)
                {
                    FieldEntity fe = new FieldEntity();
                    fe.FieldName = settingEntity.IdField;
                    fe.FieldCaption = "ID";
                    fe.DisplayWidth = 80;
                    fe.Visible = false;
                    fieldList.Add(fe);
                }
            }
            if (settingEntity.BlobField != "")
            {
                blnExists = false;
                foreach (FieldEntity fe in fieldList)
                {
                    if (settingEntity.BlobField.ToLower() == fe.FieldName.ToLower())
                    {
                        blnExists = true;
                        break;
                    }
                }
                if (!blnExists)
                {
                    FieldEntity fe = new FieldEntity();
                    fe.FieldName = settingEntity.BlobField;
                    // The text field's caption comes from the display name text box, not from a
                    // fixed label.
                    fe.FieldCaption = settingEntity.Displayname;
                    fe.DisplayWidth = 80;
                    fe.Visible = false;
                    fieldList.Add(fe);
                }
            }
            if (settingEntity.ColorField != "")
            {
                blnExists = false;
                foreach (FieldEntity fe in fieldList)
                {
                    if (settingEntity.ColorField.ToLower() == fe.FieldName.ToLower())
                    {
                        blnExists = true;
                        break;
                    }
                }
                if (!blnExists)
                {
                    FieldEntity fe = new FieldEntity();
                    fe.FieldName = settingEntity.ColorField;
                    fe.FieldCaption = "颜色值";
                    fe.DisplayWidth = 80;
                    fe.Visible = false;
                    fieldList.Add(fe);
                }
            }

            settingEntity.FieldList = fieldList;

            if (radMatch1.Checked)
            {
                settingEntity.SelectMatch = SelectMatch.FrontMatch;
            }
            else if (radMatch2.Checked)
            {
                settingEntity.SelectMatch = SelectMatch.FrontBehindMatch;
            }
            else if (radMatch3.Checked)
            {
                settingEntity.SelectMatch = SelectMatch.DimMatch;
            }
            // Both boxes are masked to digits and checked as non-empty above. The selector size is
            // taken as given, without the 412 to 800 bounds that getGridFieldListWidth applies.
            settingEntity.SelectorSize = new Size(Convert.ToInt32(txtWidth.Text), Convert.ToInt32(txtHeight.Text));
            settingEntity.SmallForm = this.cbSmallForm.Checked;

            // Only non-empty index combos produce entries, so the list holds zero, one or two
            // names in combo order.
            List<FieldEntity> indexList = new List<FieldEntity>();
            if (cmbIndexField1.Text != "")
            {
                FieldEntity fe = new FieldEntity();
                fe.FieldName = cmbIndexField1.Text;
                indexList.Add(fe);
            }
            if (cmbIndexField2.Text != "")
            {
                FieldEntity fe = new FieldEntity();
                fe.FieldName = cmbIndexField2.Text;
                indexList.Add(fe);
            }
            settingEntity.IndexFieldList = indexList;
            return true;
        }
        /// <summary>
        /// Checks and writes the tree settings when tree mode is on. When it is off, the method
        /// returns true without touching the entity, so BlnTree and the tree fields keep the
        /// entity's defaults.
        /// </summary>
        private bool SubmitTreeData(ComboBoxSelectSettingEntity settingEntity)
        {
            if (!chkTree.Checked)
            {
                return true;
            }
            if (txtTable_Tree.Text.Trim() == "")
            {
                MessageBox.Show("[检索树]请输入表名称");
                txtTable_Tree.Focus();
                return false;
            }
            if (cmbValueField_Tree.Text.Trim() == "")
            {
                MessageBox.Show("[检索树]请输入值字段");
                cmbValueField_Tree.Focus();
                return false;
            }
            if (cmbNameField_Tree.Text.Trim() == "")
            {
                MessageBox.Show("[检索树]请输入名称字段");
                cmbNameField_Tree.Focus();
                return false;
            }
            if (cmbMatchField_Tree.Text.Trim() == "")
            {
                MessageBox.Show("[检索树]请输入查询数据表字段");
                cmbMatchField_Tree.Focus();
                return false;
            }
            if (cmbValueField_Tree.Text.Trim() == "")
            {
                MessageBox.Show("[检索树]请输入值字段");
                cmbValueField_Tree.Focus();
                return false;
            }
            // The extra required fields depend on the nesting type: parent and child fields for
            // field association, a level field for same-field nesting, and only the match field
            // when no nesting is chosen.
            if (radLevel2_Tree.Checked)
            {
                if (cmbLevelParentField_Tree.Text.Trim() == "")
                {
                    MessageBox.Show("[检索树]请输入父字段");
                    cmbLevelParentField_Tree.Focus();
                    return false;
                }
                if (cmbLevelChildField_Tree.Text.Trim() == "")
                {
                    MessageBox.Show("[检索树]请输入子字段");
                    cmbLevelChildField_Tree.Focus();
                    return false;
                }
            }
            else if (radLevel3_Tree.Checked)
            {
                if (cmbLevelField_Tree.Text.Trim() == "")
                {
                    MessageBox.Show("[检索树]请输入分级字段");
                    cmbLevelField_Tree.Focus();
                    return false;
                }
            }
            else
            {
                if (cmbMatchField_Tree.Text.Trim() == "")
                {
                    MessageBox.Show("[检索树]请输入数据表字段");
                    cmbMatchField_Tree.Focus();
                    return false;
                }
            }

            settingEntity.BlnTree = true;
            settingEntity.TreeTableName = txtTable_Tree.Text.Trim();
            settingEntity.TreeCTableName = txtCTable_Tree.Text.Trim();
            settingEntity.TreeValueField = cmbValueField_Tree.Text.Trim();
            settingEntity.TreeNameField = cmbNameField_Tree.Text.Trim();
            settingEntity.TreeWhereClause = txtWhere_Tree.Text.Trim();
            settingEntity.TreeOrderClause = txtOrder_Tree.Text.Trim();

            if (this.radLevel1_Tree.Checked)
            {
                settingEntity.TreeLevelType = SelectSettingEntity.LEVEL_1;
            }
            else if (this.radLevel2_Tree.Checked)
            {
                settingEntity.TreeLevelType = SelectSettingEntity.LEVEL_2;
                settingEntity.TreeLevelParentField = cmbLevelParentField_Tree.Text.Trim();
                settingEntity.TreeLevelChildField = cmbLevelChildField_Tree.Text.Trim();
            }
            else if (this.radLevel3_Tree.Checked)
            {
                settingEntity.TreeLevelType = SelectSettingEntity.LEVEL_3;
                settingEntity.TreeLevelField = cmbLevelField_Tree.Text.Trim();
                settingEntity.TreeLevelNumber = Convert.ToInt32(numLevel_Tree.Value);
            }

            settingEntity.TreeMatchField = cmbMatchField_Tree.Text.Trim();
            // Codes "1" and "2" stand for the first and second item of each combo, the same
            // mapping the constructor reads back. With no selection the property is not set.
            if (this.cmbMatchFieldType_Tree.SelectedIndex == 0)
            {
                settingEntity.TreeMatchFieldType = "1"; //字符类型
            }
            else if (this.cmbMatchFieldType_Tree.SelectedIndex == 1)
            {
                settingEntity.TreeMatchFieldType = "2"; //数字类型
            }
            if (cmbMatchType_Tree.SelectedIndex == 0)
            {
                settingEntity.TreeMatchType = "1";
            }
            else if (cmbMatchType_Tree.SelectedIndex == 1)
            {
                settingEntity.TreeMatchType = "2";
            }
            return true;
        }
        /// <summary>
        /// Checks and writes the drop-down settings when the drop-down checkbox is on. The hidden
        /// column and the first display column are required, and the second display column may be
        /// empty.
        /// </summary>
        private bool submitComboBox(ComboBoxSelectSettingEntity settingEntity)
        {
            if (!chkCom.Checked) return true;
            if (cmbHideName.Text.Trim().Equals(""))
            {
                MessageBox.Show("[下拉框]隐藏列名不能为空");
                this.cmbHideName.Focus();
                return false;
            }
            if (cmbDisplayName1.Text.Trim().Equals(""))
            {
                MessageBox.Show("[下拉框]显示列名1不能为空");
                this.cmbDisplayName1.Focus();
                return false;
            }
            // BlnCheck is written only on this path, so when drop-downs are off the entity keeps
            // its default.
            settingEntity.BlnCheck = chkCom.Checked;
            settingEntity.HideField = cmbHideName.Text.Trim();
            settingEntity.DisplayField1 = cmbDisplayName1.Text.Trim();
            settingEntity.DisplayField2 = cmbDisplayName2.Text.Trim();
            // Unlike the other clauses, the drop-down order and where clauses are stored exactly
            // as typed, without trimming or keyword removal.
            settingEntity.CheckOrderClause = checkOrder.Text;
            settingEntity.CheckWhereClause = checkWhere.Text;
            return true;
        }
        /// <summary>
        /// 获取显示列的总宽度
        /// </summary>
        /// <returns></returns>
        private int getGridFieldListWidth()
        {
            // Sums the width cell of every display row and keeps the result between 412 and 800.
            // For example, three rows of 80 give 240, which becomes 412, and ten rows of 100 give
            // 1000, which becomes 800. The first branch returns 412 only when the grid has no
            // columns at all.
            int width = 412;
            int maxWidth = 800;
            int accountWidth = 0;
            if (grdFieldList.Columns.Count == 0)
            {
                accountWidth = width;
            }
            else
            {
                foreach (DataGridViewRow row in grdFieldList.Rows)
                {
                    accountWidth += Convert.ToInt32(row.Cells[2].Value);
                }
                if (accountWidth < width)
                {
                    accountWidth = width;
                }
                else if (accountWidth > maxWidth)
                {
                    accountWidth = maxWidth;
                }
            }
            return accountWidth;
        }
        private void InitCmbTableData()
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Medical.Control.DictionarySelector.Data.OracleDataAccess.CloseConnection();
            }

        }
        private DataSet selectQuery(string tablename)
        {
            DataSet ds = null;
            try
            {


                return ds;
            }
            catch (Exception ex)
            {
                if (MessageBox.Show("出现错误，错误信息：" + ex.Message + "；是否继续？", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                return null;
            }
        }
        private void btnQuery_TableBS_Click(object sender, EventArgs e)
        {
            if (loading)
                return;
            try
            {
                string type = "";
                string table = txtTable.Text.Trim();
                if (table.Length == 0)
                {
                    return;
                }

                // Resets the table group the same way btnQuery_Click does, clearing everything for
                // a new name or only the combo lists for the stored one, but it runs no column
                // lookup.
                if (settingEntity == null || table != settingEntity.TableName)
                {
                    type = "new";
                    this.ClearData(groupTable);
                    txtTable.Text = table;
                }
                else
                {
                    type = "change";
                    this.ClearCmbColData(groupTable);
                }
                if ("".Equals(table)) return;


            }
            catch (Exception ex)
            {
                if (MessageBox.Show("出现错误，错误信息：" + ex.Message + "；是否继续？", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }

        }

        private void btnQuery_TreeBS_Click(object sender, EventArgs e)
        {
            if (loading)
                return;
            try
            {
                try
                {
                    string type = "";
                    string table = txtTable_Tree.Text.Trim();
                    if (table.Length == 0)
                    {
                        return;
                    }

                    if (settingEntity == null || table != settingEntity.TreeTableName)
                    {
                        type = "new";
                        this.ClearData(groupTree);
                        txtTable_Tree.Text = table;
                    }
                    else
                    {
                        type = "change";
                        this.ClearCmbColData(groupTree);
                    }
                }
                catch (Exception ex)
                {
                    if (MessageBox.Show("出现错误，错误信息：" + ex.Message + "；是否继续？", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
            }
            finally
            {
                Medical.Control.DictionarySelector.Data.OracleDataAccess.CloseConnection();
            }
        }

        /// <summary>
        /// 填充下拉框数据
        /// </summary>
        /// <param name="listCtrl"></param>
        private void setCmbDataSource(List<ComboBox> listCtrl, DataTable dt, string valueMember, string displayMember)
        {
            // Binds every combo in the list to the same data through DataSource, with the given
            // display and value columns. An empty or null list does nothing.
            if (listCtrl == null || listCtrl.Count <= 0)
                return;

            foreach (ComboBox cmb in listCtrl)
            {
                // Each combo gets its own copy of the table. Combos bound to one shared source on
                // the same form would move their selection together.
                DataTable dt1 = dt.Copy();
                cmb.DataSource = dt1;
                cmb.DisplayMember = displayMember;
                cmb.ValueMember = valueMember;
            }
        }
        #endregion

        /// <summary>
        /// Enables or disables the drop-down group to match the checkbox. openCheckEnable sets
        /// chkCom again with the same value, so the event does not fire a second time.
        /// </summary>
        private void chkCom_CheckedChanged(object sender, EventArgs e)
        {
            //启用下拉框
            openCheckEnable(this.chkCom.Checked);
            
        }

        /// <summary>
        /// 打开下拉框
        /// </summary>
        /// <param name="flag"></param>
        private void openCheckEnable(bool flag)
        {
            // Same pattern as OpenTreeView: the flag is applied to every control in the drop-down
            // group, then the group and chkCom are turned back on so the feature can be toggled
            // again.
            EnableControl(checkGroup, flag);
            checkGroup.Enabled = true;
            chkCom.Enabled = true;
            chkCom.Checked = flag;
        }



    }
}
