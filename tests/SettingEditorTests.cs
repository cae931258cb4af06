/*
 * xUnit tests for the two setting editor dialogs. EditorHost(box).EditSetting opens the editor for
 * a SelectBox or ComboxSelectBox, runs a callback that sets controls found by name, and returns
 * the setting object the dialog produces. MessageBoxWatcher collects the text of any message box
 * shown while it is alive, so tests can check validation messages. Each test connects to the
 * database itself.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Medical.Control.DictionarySelector.Tests
{
    /// <summary>
    /// Does not derive from UiTestBase, so message boxes are allowed here and each test checks them
    /// itself.
    /// </summary>
    public class SettingEditorTests
    {
        [Fact]
        public void FrmSelectorSetting_ChoosingTableAndOk_ReturnsSettingThatReopensAndSwitchesTable()
        {
            Database.Connect();
            var box = new SelectBox();
            string[] tables = null, preselected = null;
            bool stayedOpen = false;
            var watcher = new MessageBoxWatcher();
            var setting = (SelectSettingEntity)new EditorHost(box).EditSetting(dialog =>
            {
                var cmbTable = EditorHost.Find<ComboBox>(dialog, "cmbTable");
                tables = cmbTable.Items.Cast<string>().ToArray();
                // Choosing DrugInfo fills the code, pinyin, wubi, name, blob, colour and id field
                // boxes, which the assertion on preselected checks.
                cmbTable.SelectedItem = "DrugInfo";
                preselected = new[] { "cmbCodeField", "cmbPinYinField", "cmbWuBiField", "cmbNameField", "cmbBlobField", "cmbColorField", "cmbIdField" }
                    .Select(name => EditorHost.Find<ComboBox>(dialog, name).Text).ToArray();
                EditorHost.Find<ComboBox>(dialog, "cmbFieldName").SelectedItem = "RETAILPRICE";
                EditorHost.Find<Button>(dialog, "btnAddFiled").PerformClick();
                // radMatch2 corresponds to SelectMatch.FrontBehindMatch in the saved setting.
                EditorHost.Find<RadioButton>(dialog, "radMatch2").Checked = true;
                EditorHost.Find<System.Windows.Forms.Control>(dialog, "txtWhere").Text = "PINYINCODE like 'a%'";
                // A width of "1 2" fails validation. The first submit shows one message and leaves
                // the dialog open with DialogResult None, and DoEvents processes pending messages
                // before that check.
                EditorHost.Find<System.Windows.Forms.Control>(dialog, "txtWidth").Text = "1 2";
                EditorHost.Find<System.Windows.Forms.Control>(dialog, "txtHeight").Text = "300";
                EditorHost.Find<Button>(dialog, "btnSubmit").PerformClick();
                Application.DoEvents();
                stayedOpen = dialog.Visible && dialog.DialogResult == DialogResult.None;
                // After the width is corrected, the second submit succeeds, giving SelectorSize
                // 500 x 300.
                EditorHost.Find<System.Windows.Forms.Control>(dialog, "txtWidth").Text = "500";
                EditorHost.Find<System.Windows.Forms.Control>(dialog, "txtHeight").Text = "300";
                EditorHost.Find<Button>(dialog, "btnSubmit").PerformClick();
            });

            // The watcher is disposed before the assertions, so watcher.Texts holds exactly the
            // messages shown while the dialog was open.
            watcher.Dispose();
            Assert.True(stayedOpen);
            Assert.Single(watcher.Texts);
            Assert.Equal("PINYINCODE like 'a%'", setting.WhereClause);
            Assert.Equal(new[] { "DrugInfo", "ZS_ZNCHB0" }, tables);
            Assert.Equal(new[] { "DRUGCODE", "PINYINCODE", "WUBICODE", "DRUGNAME", "SPECIFICATION", "COLOUR", "YFID00" }, preselected);
            Assert.Equal("DrugInfo", setting.TableName);
            Assert.Equal(new[] { "编码", "拼音码", "五笔码", "名称" }, setting.SelectFieldList.Select(f => f.FieldCaption));
            Assert.Contains(setting.FieldList, f => f.FieldName == "RETAILPRICE" && f.FieldCaption == "零售价");
            Assert.Equal(SelectMatch.FrontBehindMatch, setting.SelectMatch);
            Assert.Equal(new Size(500, 300), setting.SelectorSize);

            // Passing the saved setting back in checks that reopening restores the table, code
            // field, one grid row per FieldList entry and the match option.
            box.Setting = setting;
            string reopened = null, idField = null;
            var switched = (SelectSettingEntity)new EditorHost(box).EditSetting(dialog =>
            {
                reopened = EditorHost.Find<ComboBox>(dialog, "cmbTable").Text + " " + EditorHost.Find<ComboBox>(dialog, "cmbCodeField").Text
                    + " " + EditorHost.Find<DataGridView>(dialog, "grdFieldList").Rows.Count + " " + EditorHost.Find<RadioButton>(dialog, "radMatch2").Checked;
                // Switching the table reloads the field boxes; ZNCHID is picked as the id field
                // and kept after submit.
                EditorHost.Find<ComboBox>(dialog, "cmbTable").SelectedItem = "ZS_ZNCHB0";
                idField = EditorHost.Find<ComboBox>(dialog, "cmbIdField").Text;
                EditorHost.Find<Button>(dialog, "btnAddFiled").PerformClick();
                EditorHost.Find<Button>(dialog, "btnSubmit").PerformClick();
            });
            Assert.Equal("DrugInfo DRUGCODE " + setting.FieldList.Count + " True", reopened);
            Assert.Equal("ZNCHID", idField);
            Assert.Equal("ZNCHID", switched.IdField);
        }

        [Fact]
        public void FrmSelectorSetting_WithoutSetting_OkWithoutTableSaysSoAndChoosingTableLoadsFields()
        {
            Database.Connect();
            bool stayedOpen = false;
            string codeField = null;
            using (var watcher = new MessageBoxWatcher())
            {
                object result = new EditorHost(new SelectBox { Setting = null }).EditSetting(dialog =>
                {
                    // With no setting and no table chosen, submit shows 请输入表名称 and the dialog
                    // stays open.
                    EditorHost.Find<Button>(dialog, "btnSubmit").PerformClick();
                    stayedOpen = dialog.Visible && dialog.DialogResult == DialogResult.None;
                    EditorHost.Find<ComboBox>(dialog, "cmbTable").SelectedItem = "DrugInfo";
                    codeField = EditorHost.Find<ComboBox>(dialog, "cmbCodeField").Text;
                    // Setting DialogResult on a modal form closes it, so the test ends without a
                    // saved result.
                    dialog.DialogResult = DialogResult.Cancel;
                });
                Assert.Contains("请输入表名称", watcher.Texts);
                Assert.True(stayedOpen);
                Assert.Equal("DRUGCODE", codeField);
            }
        }

        [Fact]
        public void ComboxFrmSelectorSetting_QueryTableAndOk_ReturnsComboSetting()
        {
            Database.Connect();
            string chineseName = null;
            string[] columns = null;
            ComboBoxSelectSettingEntity setting;
            using (var watcher = new MessageBoxWatcher())
            {
                setting = (ComboBoxSelectSettingEntity)new EditorHost(new ComboxSelectBox()).EditSetting(dialog =>
                {
                    EditorHost.Find<TextBox>(dialog, "txtTable").Text = "DrugInfo";
                    // Querying the table fills txtCTable with the table's Chinese name and loads
                    // its columns into cmbFieldName.
                    EditorHost.Find<Button>(dialog, "btnQuery").PerformClick();
                    chineseName = EditorHost.Find<TextBox>(dialog, "txtCTable").Text;
                    columns = EditorHost.Find<ComboBox>(dialog, "cmbFieldName").Items.Cast<string>().ToArray();
                    EditorHost.Find<ComboBox>(dialog, "cmbCodeField").SelectedItem = "DRUGCODE";
                    EditorHost.Find<ComboBox>(dialog, "cmbPinYinField").SelectedItem = "PINYINCODE";
                    EditorHost.Find<ComboBox>(dialog, "cmbWuBiField").SelectedItem = "WUBICODE";
                    EditorHost.Find<ComboBox>(dialog, "cmbNameField").SelectedItem = "DRUGNAME";
                    EditorHost.Find<ComboBox>(dialog, "cmbFieldName").SelectedItem = "DRUGNAME";
                    EditorHost.Find<ComboBox>(dialog, "cmbFieldCaption").SelectedItem = "药品名称";
                    EditorHost.Find<Button>(dialog, "btnAddFiled").PerformClick();
                    EditorHost.Find<CheckBox>(dialog, "chkCom").Checked = true;
                    EditorHost.Find<ComboBox>(dialog, "cmbHideName").Text = "DRUGCODE";
                    EditorHost.Find<ComboBox>(dialog, "cmbDisplayName1").Text = "DRUGNAME";
                    // The where text is typed with a leading "where ", but the saved WhereClause
                    // holds only the condition.
                    EditorHost.Find<TextBox>(dialog, "txtWhere").Text = "where DRUGCODE <> 'yp009'";
                    EditorHost.Find<Button>(dialog, "btnSubmit").PerformClick();
                });
                // A valid combo setting must submit without any message box.
                Assert.Empty(watcher.Texts);
            }

            Assert.Equal("药品信息", chineseName);
            Assert.Equal(new[] { "DRUGCODE", "PINYINCODE", "WUBICODE", "DRUGNAME" }, columns.Take(4));
            Assert.Equal("DrugInfo", setting.TableName);
            Assert.Contains(setting.FieldList, f => f.FieldName == "DRUGNAME" && f.FieldCaption == "药品名称");
            Assert.True(setting.BlnCheck);
            Assert.Equal("DRUGCODE DRUGNAME", setting.HideField + " " + setting.DisplayField1);
            Assert.Equal("DRUGCODE <> 'yp009'", setting.WhereClause);
        }

        [Fact]
        public void ComboxFrmSelectorSetting_TreeWithoutValueField_SaysSo()
        {
            Database.Connect();
            using (var watcher = new MessageBoxWatcher())
            {
                object result = new EditorHost(new ComboxSelectBox()).EditSetting(dialog =>
                {
                    // In tree mode with a table but no value field, submit reports the missing
                    // value field.
                    EditorHost.Find<CheckBox>(dialog, "chkTree").Checked = true;
                    EditorHost.Find<TextBox>(dialog, "txtTable_Tree").Text = "ZS_ZNCHB0";
                    EditorHost.Find<Button>(dialog, "btnSubmit").PerformClick();
                    dialog.DialogResult = DialogResult.Cancel;
                });
                Assert.Contains("[检索树]请输入值字段", watcher.Texts);
            }
        }
    }
}
