/*
 * Edits the settings of a dictionary selector and returns them as a SelectSettingEntity. At
 * construction it loads the table list into two linked combos, cmbTable for names and cmbCTable
 * for display names. Picking a table fires btnQuery_Click, which reads that table's field metadata
 * and fills every field combo. The user builds an ordered grid of display fields, and
 * btnSubmit_Click packs all inputs into a new entity and closes with OK. The loading flag keeps
 * the query from running while the table list is bound, and grid rows must be added only after a
 * query, because the query clears the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Drawing = System.Drawing;
using Medical.Control.DictionarySelector.Data;

namespace Medical.Control.DictionarySelector
{
    public partial class FrmSelectorSetting : Form
    {
        #region 属性
        /// <summary>
        /// 是否加载中
        /// </summary>
        private bool loading = true;
        /// <summary>
        /// 辅助输入法设置实体
        /// </summary>
        public SelectSettingEntity settingEntity = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSelectorSetting()
        {
            // The designer must build the controls before InitCmbTableData fills them; loading is
            // still true here, so binding the table list cannot trigger a field query.
            InitializeComponent();
            InitCmbTableData();
            radPinYinField.Checked = true;
            radMatch1.Checked = true;
            cmbFieldVisible.SelectedIndex = 0;
            // Defaults for a new field row: the first visibility item, which btnAddFiled_Click
            // reads as visible, and a width of 80.
            txtDisplayWidth.Text = "80";
            // From here on, any change of table selection runs btnQuery_Click.
            loading = false;
        }

        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="setting">辅助输入法设置实体</param>
        public FrmSelectorSetting(SelectSettingEntity setting)
        {
            // Same setup order as the default constructor, so the table combos are filled before
            // the saved table is selected.
            InitializeComponent();
            InitCmbTableData();
            // With no saved setting, the form starts with the same defaults as the parameterless
            // constructor.
            if (setting == null)
            {
                radPinYinField.Checked = true;
                radMatch1.Checked = true;
                cmbFieldVisible.SelectedIndex = 0;
                txtDisplayWidth.Text = "80";
                loading = false;
            }
            else
            {
                cmbFieldVisible.SelectedIndex = 0;
                txtDisplayWidth.Text = "80";
                // The caller's object is kept, but btnSubmit_Click replaces settingEntity with a
                // new instance, so confirming does not change the passed-in object.
                settingEntity = setting;
                // loading is cleared before the table is selected on purpose, so the selection
                // changes below run btnQuery_Click and fill the field combos before the saved
                // field names are written into them.
                loading = false;
                // Setting the text can change cmbTable's selected index, which moves cmbCTable to
                // the same index and so starts the field query.
                cmbTable.Text = settingEntity.TableName;
                if (settingEntity.TableName == null)
                {
                    // A null table name is stored back as an empty string before it is used as a
                    // SelectedValue.
                    settingEntity.TableName = "";
                }

                // Selects the bound item whose Value equals the saved table name; if this changes
                // the selection, the field query runs again.
                cmbCTable.SelectedValue = settingEntity.TableName;
                cmbIdField.Text = settingEntity.IdField;
                cmbBlobField.Text = settingEntity.BlobField;
                txtdisplayname.Text = settingEntity.Displayname;
                cmbColorField.Text = settingEntity.ColorField;
                // The saved list is read by position, using the order btnSubmit_Click writes: 0
                // code, 1 pinyin, 2 wubi, 3 name. A fifth, optional entry is not read here.
                List<SelectFieldEntity> selectFieldList = settingEntity.SelectFieldList;
                if (selectFieldList != null && selectFieldList.Count > 0)
                {
                    SelectFieldEntity selectFieldEntity = selectFieldList[0];
                    // Checking one radio button in grpSelect unchecks the others; if no entry is
                    // Selected, the designer default (pinyin) stays checked.
                    if (selectFieldEntity.Selected)
                    {
                        radCodeField.Checked = true;
                    }

                    cmbCodeField.Text = selectFieldEntity.FieldName;

                    selectFieldEntity = selectFieldList[1];
                    cmbPinYinField.Text = selectFieldEntity.FieldName;
                    if (selectFieldEntity.Selected)
                    {
                        radPinYinField.Checked = true;
                    }

                    selectFieldEntity = selectFieldList[2];
                    cmbWuBiField.Text = selectFieldEntity.FieldName;
                    if (selectFieldEntity.Selected)
                    {
                        radWuBiField.Checked = true;
                    }

                    selectFieldEntity = selectFieldList[3];
                    cmbNameField.Text = selectFieldEntity.FieldName;
                    if (selectFieldEntity.Selected)
                    {
                        radNameField.Checked = true;
                    }
                }

                // The saved display rows are added after the table selection above, because
                // btnQuery_Click calls ClearData, which empties the grid.
                List<FieldEntity> fieldList = settingEntity.FieldList;
                if (fieldList != null)
                {
                    for (int i = 0; i < fieldList.Count; i++)
                    {
                        FieldEntity fieldEntity = fieldList[i];
                        DataGridViewRow newRow = new DataGridViewRow();
                        newRow.CreateCells(grdFieldList);

                        newRow.Cells[0].Value = fieldEntity.FieldName;
                        newRow.Cells[1].Value = fieldEntity.FieldCaption;
                        newRow.Cells[2].Value = fieldEntity.DisplayWidth;
                        // Visible goes into the cell as a bool; btnSubmit_Click converts it back
                        // with Convert.ToBoolean.
                        newRow.Cells[3].Value = fieldEntity.Visible;
                        grdFieldList.Rows.Add(newRow);
                    }
                }

                txtWhere.Text = settingEntity.WhereClause;
                txtOrder.Text = settingEntity.OrderClause;

                // Setting Checked raises keepconnection_CheckedChanged, which enables or disables
                // the row-count box.
                keepconnection.Checked = settingEntity.KeepConn;
                if (keepconnection.Checked)
                {
                    // Top is restored only when the flag is set; otherwise the box keeps its
                    // designer default of 100.
                    txttop.Text = settingEntity.Top;
                }

                // A SelectMatch value other than these three leaves radMatch1 checked, as set by
                // the designer defaults.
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

                // A zero width or height means no size was saved, so the designer defaults of 412
                // by 298 stay.
                if (settingEntity.SelectorSize.Width != 0 && settingEntity.SelectorSize.Height != 0)
                {
                    txtWidth.Text = settingEntity.SelectorSize.Width.ToString();
                    txtHeight.Text = settingEntity.SelectorSize.Height.ToString();
                }

                loading = false;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 确认添加显示字段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddFiled_Click(object sender, EventArgs e)
        {
            // Rejects empty inputs before building a row. The width must parse as an int because
            // btnSubmit_Click later casts that cell straight to int.
            if (cmbFieldName.Text == "")
            {
                MessageBox.Show("数据不足！");
            }
            else if (cmbFieldCaption.Text == "")
            {
                MessageBox.Show("数据不足！");
            }
            else if (!int.TryParse(txtDisplayWidth.Text, out _))
            {
                MessageBox.Show("请输入宽度");
            }
            else if (cmbFieldVisible.SelectedIndex == -1)
            {
                MessageBox.Show("请选择是否可见！");
            }
            else
            {
                FieldEntity fieldEntity = new FieldEntity();
                fieldEntity.FieldName = cmbFieldName.Text;
                fieldEntity.FieldCaption = cmbFieldCaption.Text;
                fieldEntity.DisplayWidth = Convert.ToInt32(txtDisplayWidth.Text);
                // The visibility list has two items, and index 0 is the first, so only that choice
                // counts as visible.
                if (cmbFieldVisible.SelectedIndex == 0)
                {
                    fieldEntity.Visible = true;
                }
                else
                {
                    fieldEntity.Visible = false;
                }

                // Appends the row at the end with the columns in grid order: name, caption, width
                // (int), visible (bool). The same field name can be added more than once.
                grdFieldList.Rows.Add(fieldEntity.FieldName, fieldEntity.FieldCaption, fieldEntity.DisplayWidth, fieldEntity.Visible);
            }
        }

        /// <summary>
        /// 取消显示字段添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoveField_Click(object sender, EventArgs e)
        {
            if (grdFieldList.SelectedRows == null)
            {
                return;
            }

            // MultiSelect is false and selection is by full row, so at most one row is removed.
            foreach(DataGridViewRow row in grdFieldList.SelectedRows)
            {
                grdFieldList.Rows.Remove(row);
            }
        }

        /// <summary>
        /// 字段上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpField_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so an empty grid does nothing.
            if (grdFieldList.SelectedRows == null || grdFieldList.CurrentRow == null)
            {
                return;
            }

            DataGridViewRow selectedRow = grdFieldList.CurrentRow;
            int selectedIndex = selectedRow.Index;
            // The first row cannot move further up.
            if (selectedIndex == 0)
            {
                return;
            }

            // Cell values are copied one by one into the cloned row, so the moved row keeps its
            // data after the original is removed.
            DataGridViewRow newRow = (DataGridViewRow)selectedRow.Clone();
            for (int i = 0; i < selectedRow.Cells.Count; i++)
            {
                newRow.Cells[i].Value = selectedRow.Cells[i].Value;
            }

            // Remove, then insert one slot higher. For rows A,B,C with B current (index 1),
            // removing gives A,C and inserting at 0 gives B,A,C.
            grdFieldList.Rows.RemoveAt(selectedIndex);
            grdFieldList.Rows.Insert(selectedIndex - 1, newRow);
            // The current cell follows the moved row, so repeated clicks keep moving the same
            // field.
            grdFieldList.CurrentCell = grdFieldList[0, selectedIndex - 1];
        }

        /// <summary>
        /// 字段下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownField_Click(object sender, EventArgs e)
        {
            if (grdFieldList.SelectedRows == null || grdFieldList.CurrentRow == null)
            {
                return;
            }

            DataGridViewRow selectedRow = grdFieldList.CurrentRow;
            int selectedIndex = selectedRow.Index;
            // The last row cannot move further down.
            if (selectedIndex == grdFieldList.Rows.Count - 1)
            {
                return;
            }

            DataGridViewRow newRow = (DataGridViewRow)selectedRow.Clone();
            for (int i = 0; i < selectedRow.Cells.Count; i++)
            {
                newRow.Cells[i].Value = selectedRow.Cells[i].Value;
            }

            // For rows A,B,C with B current (index 1), removing gives A,C and inserting at index 2
            // gives A,C,B. Index 2 is valid because the shortened list has two rows.
            grdFieldList.Rows.RemoveAt(selectedIndex);
            grdFieldList.Rows.Insert(selectedIndex + 1, newRow);
            grdFieldList.CurrentCell = grdFieldList[0, selectedIndex + 1];
        }

        /// <summary>
        /// 显示字段combox下拉列表选定值变化时，联动显示字段标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFieldName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // btnQuery_Click adds field names and captions in the same order, so equal indexes
            // refer to the same field. The handlers call each other, but setting SelectedIndex to
            // the value it already has raises no further event, so the loop stops after one round.
            cmbFieldCaption.SelectedIndex = cmbFieldName.SelectedIndex;
        }

        /// <summary>
        /// 显示字段combox下拉列表选定值变化时，联动显示字段标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFieldCaption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirror of cmbFieldName_SelectedIndexChanged: keeps the name and caption selections
            // on the same metadata row.
            cmbFieldName.SelectedIndex = cmbFieldCaption.SelectedIndex;
        }

        /// <summary>
        /// 辅助输入法设置，参数确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Every failing check shows a warning, focuses the control and returns without setting
            // DialogResult, so the form stays open. Any exception thrown while building the entity
            // is shown, and the form also stays open.
            try
            {
                if (cmbTable.Text.Trim() == "")
                {
                    MessageBox.Show("请输入表名称", "辅助输入法", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    cmbTable.Focus();
                    return;
                }

                if (cmbCodeField.Text == "")
                {
                    MessageBox.Show("请选择编码字段", "辅助输入法", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    cmbCodeField.Focus();
                    return;
                }

                if (cmbPinYinField.Text == "")
                {
                    MessageBox.Show("请选择拼音码字段", "辅助输入法", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    cmbPinYinField.Focus();
                    return;
                }

                if (cmbWuBiField.Text == "")
                {
                    MessageBox.Show("请输入五笔码字段", "辅助输入法", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    cmbWuBiField.Focus();
                    return;
                }

                if (cmbNameField.Text == "")
                {
                    MessageBox.Show("请输入名称字段", "辅助输入法", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    cmbNameField.Focus();
                    return;
                }

                // The check for at least one grid row is also what allows fieldList.Insert(1, ...)
                // further down.
                if (grdFieldList.Rows.Count == 0)
                {
                    MessageBox.Show("请至少选择一条要显示的字段", "辅助输入法", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    cmbFieldName.Focus();
                    return;
                }

                if (txtWidth.Text == "")
                {
                    MessageBox.Show("请输入药品选择窗体宽度", "辅助输入法", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    txtWidth.Focus();
                    return;
                }

                if (txtHeight.Text == "")
                {
                    MessageBox.Show("请输入药品选择窗体高度", "辅助输入法", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    txtHeight.Focus();
                    return;
                }
                // The row count is required only when the keep-connection box is checked, which
                // matches when Top is saved.
                if (keepconnection.Checked)
                {
                    if (txttop.Text == "")
                    {
                        MessageBox.Show("请输入查询条数", "辅助输入法", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        txttop.Focus();
                        return;
                    }
                }

                #region 封装辅助输入法参数
                // A new entity is built, so values from the previous entity are not carried over
                // unless they are re-entered here.
                settingEntity = new SelectSettingEntity();
                settingEntity.TableName = cmbTable.Text.Trim();
                settingEntity.NameField = cmbNameField.Text.Trim();
                settingEntity.IdField = cmbIdField.Text.Trim();
                settingEntity.BlobField = cmbBlobField.Text.Trim();
                settingEntity.ColorField = cmbColorField.Text.Trim();
                // A leading WHERE, in any case, is removed from the trimmed text, so "where a=1"
                // becomes " a=1". Otherwise the untrimmed text is kept as typed.
                settingEntity.WhereClause = txtWhere.Text.Trim().ToUpper().StartsWith("WHERE") ? txtWhere.Text.Trim().Substring(5) : txtWhere.Text;


                // The whole order text is uppercased and split on commas. Only a piece that is
                // exactly ORDER after trimming is dropped, so "x,order,y desc" becomes "X,Y DESC".
                string[] temp = txtOrder.Text.ToUpper().Split(new char[] { ',' });
                List<string> ss = new List<string>();
                for (int a = 0; a < temp.Length; a++)
                {
                    if (temp[a].Trim() != "ORDER")
                    {
                        ss.Add(temp[a]);
                    }
                }
 
                settingEntity.OrderClause = String.Join(",", ss.ToArray());
                settingEntity.Displayname = txtdisplayname.Text.Trim();
                
                // Top is saved only when keep-connection is checked; otherwise it keeps the value
                // given by SelectSettingEntity's constructor.
                if (keepconnection.Checked)
                {
                    settingEntity.Top = txttop.Text;
                }
                settingEntity.KeepConn = keepconnection.Checked;
                // Always four query fields in a fixed order, code, pinyin, wubi, name, which is
                // the order the constructor reads back by index. Each is hidden and 80 wide, and
                // Selected follows the matching radio button.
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

                // A fifth, hidden query field is added only when both a blob field and a display
                // name are given. Its name is uppercased, its caption is the display name, and its
                // width is 90.
                if (!string.IsNullOrEmpty(settingEntity.BlobField) && !string.IsNullOrEmpty(settingEntity.Displayname))
                {
                    //新增大文本字段
                    selectFieldEntity = new SelectFieldEntity();
                    selectFieldEntity.FieldName = settingEntity.BlobField.ToUpper();
                    selectFieldEntity.FieldCaption = settingEntity.Displayname;
                    selectFieldEntity.Visible = false;
                    selectFieldEntity.DisplayWidth = 90;
                    selectFieldList.Add(selectFieldEntity);
                }

                settingEntity.SelectFieldList = selectFieldList;

                List<FieldEntity> fieldList = new List<FieldEntity>();
                foreach (DataGridViewRow datagridviewrow in grdFieldList.Rows)
                {
                    FieldEntity fieldEntity = new FieldEntity();
                    fieldEntity.FieldName = (string)datagridviewrow.Cells[0].Value;
                    fieldEntity.FieldCaption = (string)datagridviewrow.Cells[1].Value;
                    // The width cell holds an int in every row, whether it came from
                    // btnAddFiled_Click or from the constructor, so a direct cast works.
                    fieldEntity.DisplayWidth = (int)datagridviewrow.Cells[2].Value;
                    fieldEntity.Visible = Convert.ToBoolean(datagridviewrow.Cells[3].Value);
                    fieldList.Add(fieldEntity);
                }

                //将选择字段加入到字段列表中，将选择字段值置顶显示
                bool flag = false;
                // Each query field missing from the display list (case-insensitive) is inserted at
                // index 1, walking backwards so they keep their order after the first grid row.
                // With grid [X] and none present, the list becomes [X,CODE,PY,WB,NAME].
                for (int i = selectFieldList.Count - 1; i >= 0; i--)
                {
                    SelectFieldEntity item = selectFieldList[i];
                    flag = false;
                    foreach (FieldEntity field in fieldList)
                    {
                        if (item.FieldName.ToLower() == field.FieldName.ToLower())
                        {
                            flag = true;
                            break;
                        }
                    }

                    if (!flag)
                    {
                        // The inserted item is a SelectFieldEntity stored as a FieldEntity, so it
                        // keeps its hidden flag and width.
                        fieldList.Insert(1, item);
                    }
                }

                //将主键ID加入到字段列表中（如有）
                if (settingEntity.IdField != "")
                {
                    flag = false;
                    foreach (FieldEntity item in fieldList)
                    {
                        if (settingEntity.IdField.ToLower() == item.FieldName.ToLower())
                        {
                            flag = true;
                            break;
                        }
                    }

                    if (!flag)
                    {
                        FieldEntity item = new FieldEntity();
                        item.FieldName = settingEntity.IdField;
                        item.FieldCaption = "ID";
                        item.DisplayWidth = 80;
                        item.Visible = false;
                        fieldList.Add(item);
                    }
                }

                //将大文本字段加入到字段列表中（如有）
                if (settingEntity.BlobField != "")
                {
                    flag = false;
                    foreach (FieldEntity item in fieldList)
                    {
                        if (settingEntity.BlobField.ToLower() == item.FieldName.ToLower())
                        {
                            flag = true;
                            break;
                        }
                    }

                    if (!flag)
                    {
                        FieldEntity item = new FieldEntity();
                        item.FieldName = settingEntity.BlobField;
                        item.FieldCaption = settingEntity.Displayname;
                        item.DisplayWidth = 80;
                        item.Visible = false;
                        fieldList.Add(item);
                    }
                }


                //将颜色字段加入到字段列表中（如有）
                if (settingEntity.ColorField != "")
                {
                    flag = false;
                    foreach (FieldEntity item in fieldList)
                    {
                        if (settingEntity.ColorField.ToLower() == item.FieldName.ToLower())
                        {
                            flag = true;
                            break;
                        }
                    }

                    if (!flag)
                    {
                        FieldEntity item = new FieldEntity();
                        item.FieldName = settingEntity.ColorField;
                        item.FieldCaption = "颜色值";
                        item.DisplayWidth = 80;
                        item.Visible = false;
                        fieldList.Add(item);
                    }
                }

                settingEntity.FieldList = fieldList;
                // One match radio is always checked, since the constructors check radMatch1 by
                // default, so one of these branches sets SelectMatch.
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

                // Width and height come from masks that accept at most five digits. A conversion
                // failure lands in the catch below, and the form stays open.
                settingEntity.SelectorSize = new Drawing.Size(Convert.ToInt32(txtWidth.Text), Convert.ToInt32(txtHeight.Text));
                #endregion
                // Setting DialogResult closes a form shown with ShowDialog and returns OK, and
                // settingEntity then holds the result.
                DialogResult = DialogResult.OK;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 辅助输入法，参数设置取消设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel and leaves settingEntity unchanged.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 字典查询，根据字典关键词，获取字典字段列表数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Returns at once while the constructor is binding the table list, since this handler
            // is wired to cmbCTable's selection change.
            if(loading){
                return;
            }
            try
            {
                // Uses the typed table name in cmbTable, not the bound value of cmbCTable, so the
                // two combos must be kept in step.
                string tableName = Convert.ToString(cmbTable.Text);
                if (tableName.Length == 0)
                {
                    // Return leaves through the finally block, so CloseConnection runs even though
                    // no connection was opened yet.
                    return;
                }

                // Clears all field combos and the grid before the new table's fields are loaded,
                // so choices from the previous table do not remain.
                ClearData();
                Util.InitDBConnection();
                OracleDataAccess.OpenConnection(); 

                DataSet ds = null;
                // Single quotes in the name are doubled inside the SQL literal, so O'X is sent as
                // 'O''X'. Rows come back in XSXH00 order.
                string sqlerr = "select BMC000,BZWMC0,ZDMC00,ZDZWMC,ZDBZ00 from BM_BZD000,BM_BZDZD0 where " +
                                  "BMC000='" + tableName.Replace("'", "''") + "' and (BXZ002='1' or BXZ002='2') and BM_BZD000.BID000=BM_BZDZD0.BID000 order by BM_BZDZD0.XSXH00";
               ds = OracleDataAccess.ExecuteDataSet(sqlerr);
               

                // With no metadata rows the combos stay empty after ClearData, and only a warning
                // is shown.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("查询无记录返回！", "辅助输入法", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    string ZDBZ00 = Convert.ToString(dr["ZDBZ00"]);
                    // Each row adds ZDMC00 to every field combo and ZDZWMC to the caption combo,
                    // so index i means the same row in all of them; the linked name and caption
                    // handlers depend on this.
                    cmbFieldName.Items.Add(Convert.ToString(dr["ZDMC00"]));
                    cmbFieldCaption.Items.Add(Convert.ToString(dr["ZDZWMC"]));
                    cmbColorField.Items.Add(Convert.ToString(dr["ZDMC00"]));
                    cmbCodeField.Items.Add(Convert.ToString(dr["ZDMC00"]));
                    cmbPinYinField.Items.Add(Convert.ToString(dr["ZDMC00"]));
                    cmbWuBiField.Items.Add(Convert.ToString(dr["ZDMC00"]));
                    cmbNameField.Items.Add(Convert.ToString(dr["ZDMC00"]));
                    cmbBlobField.Items.Add(Convert.ToString(dr["ZDMC00"]));
                    cmbIdField.Items.Add(Convert.ToString(dr["ZDMC00"]));
                    // ZDBZ00 preselects one combo by row index: 1 code, 2 pinyin, 3 wubi, 4 name,
                    // 5 blob, 6 color, 7 ID. Any other value preselects nothing, and a later row
                    // with the same value overrides an earlier one.
                    if (ZDBZ00 == "1")
                    {
                        cmbCodeField.SelectedIndex = i;
                    }
                    else if (ZDBZ00 == "2")
                    {
                        cmbPinYinField.SelectedIndex = i;
                    }
                    else if (ZDBZ00 == "3")
                    {
                        cmbWuBiField.SelectedIndex = i;
                    }
                    else if (ZDBZ00 == "4")
                    {
                        cmbNameField.SelectedIndex = i;
                    }
                    else if (ZDBZ00 == "5")
                    {
                        cmbBlobField.SelectedIndex = i;
                    }
                    else if (ZDBZ00 == "6")
                    {
                        cmbColorField.SelectedIndex = i;
                    }
                    else if (ZDBZ00 == "7")
                    {
                        cmbIdField.SelectedIndex = i;
                    }
                }

                // Index 0 exists because at least one row was added. Selecting it also syncs the
                // caption through the linked handlers.
                cmbFieldName.SelectedIndex = 0;
                cmbFieldCaption.SelectedIndex = 0;
            }
            catch (Exception exp)
            {
                // Choosing No closes the dialog with Cancel; choosing Yes keeps the form open with
                // whatever was filled before the error.
                if (MessageBox.Show("出现错误，错误信息：" + exp.Message + "；是否继续？", "辅助输入法", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            finally {
                // Runs on every path out of the try, including the early returns.
                OracleDataAccess.CloseConnection();
            }
        }

        /// <summary>
        /// 表名按钮，自动查询字段列表下拉菜单数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter selects the bound table whose Value equals the typed name. If
                // that changes the selection, the field query runs.
                cmbCTable.SelectedValue = cmbTable.Text;
            }
        }

        /// <summary>
        /// 表名按钮选择值值变化时，与字段列表按钮联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Table names and display entries are added in the same loop in InitCmbTableData, so
            // equal indexes refer to the same table. Changing the index here starts the field
            // query.
            cmbCTable.SelectedIndex = cmbTable.SelectedIndex;
        }

        /// <summary>
        /// 初始花表名下拉菜单
        /// </summary>
        private void InitCmbTableData()
        {
            try
            {
                Util.InitDBConnection();
                OracleDataAccess.OpenConnection(); 
                DataSet ds = null;
                string sqlerr = "select BMC000,BZWMC0 from BM_BZD000 order by XSXH00";
                ds = OracleDataAccess.ExecuteDataSet(sqlerr);

                // Each row produces one NameValueEntity, with the trimmed BZWMC0 as the display
                // name and the trimmed BMC000 as the value, and adds the same BMC000 to cmbTable,
                // keeping both lists aligned by index.
                this.tableList = new List<NameValueEntity>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    NameValueEntity namevalue = new NameValueEntity();
                    namevalue.Name = Convert.ToString(dr["BZWMC0"]).Trim();
                    namevalue.Value = Convert.ToString(dr["BMC000"]).Trim();
                    tableList.Add(namevalue);
                    cmbTable.Items.Add(Convert.ToString(dr["BMC000"]).Trim());
                }

                cmbCTable.DisplayMember = "Name";
                cmbCTable.ValueMember = "Value";
                // Binding happens while loading is still true, so any selection event it raises
                // does not query.
                cmbCTable.DataSource = this.tableList;
                // No table is preselected after binding; a table is chosen later by the user or by
                // the constructor.
                cmbCTable.SelectedIndex = -1;
               
            }
            catch (Exception ex)
            {
                // On failure both table combos may be empty or partly filled; the form still
                // opens.
                MessageBox.Show(ex.Message);
            }
            finally {
                OracleDataAccess.CloseConnection();
            }

        }

        /// <summary>  
        /// 下拉菜单表名
        /// </summary>
        private List<NameValueEntity> tableList;

        /// <summary>
        /// 清空
        /// </summary>
        private void ClearData()
        {
            cmbCodeField.Items.Clear();
            cmbPinYinField.Items.Clear();
            cmbWuBiField.Items.Clear();
            cmbNameField.Items.Clear();
            cmbFieldName.Items.Clear();
            cmbFieldCaption.Items.Clear();
            cmbBlobField.Items.Clear();
            cmbColorField.Items.Clear();
            cmbIdField.Items.Clear();
            // Clearing the grid also removes any display rows added before, which is why the
            // constructor adds saved rows only after selecting the table.
            grdFieldList.Rows.Clear();

        }
        #endregion

        private void keepconnection_CheckedChanged(object sender, EventArgs e)
        {
            // The row-count box is editable only while keep-connection is checked, matching when
            // btnSubmit_Click checks and saves Top.
            if (keepconnection.Checked)
            {
                txttop.Enabled = true;
            }
            else {
                txttop.Enabled = false;
            }
        }

    }
}
