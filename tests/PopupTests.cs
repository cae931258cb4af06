using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Util;
using Xunit;

namespace Medical.Control.DictionarySelector.Tests
{
    /// <summary>
    /// 控件与弹出的选择器，像宿主程序那样用 DicHandler 取出的已存设置
    /// </summary>
    public class PopupTests : UiTestBase
    {
        /// <summary>
        /// Settings are read from the database as the host program does, so the tests cover the
        /// stored form.
        /// </summary>
        private static SelectSettingEntity StoredSetting(int id)
        {
            return new DicHandler().GetSettingById(id);
        }

        private static T Hosted<T>(T control) where T : System.Windows.Forms.Control
        {
            // The control sits on a shown form so it has a handle and a parent when keys and focus
            // events are raised.
            var form = new Form { Width = 600, Height = 400 };
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        private static System.Windows.Forms.Control Part(System.Windows.Forms.Control control, string name)
        {
            return control.Controls.Find(name, true)[0];
        }

        private static Selector Popup()
        {
            // Selectors that are hidden but not disposed are skipped.
            return Application.OpenForms.OfType<Selector>().Single(f => f.Visible);
        }

        private static string[] Column(Form popup, string name)
        {
            return ((DataGridView)Part(popup, "grdList")).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();
        }

        /// <summary>
        /// 在选择器中按匹配方式检索
        /// </summary>
        private static string[] Search(Selector popup, int match, string text)
        {
            ((ComboBox)Part(popup, "CmbMatch")).SelectedIndex = match;
            // The box is cleared first so the typed text replaces the previous search. The index
            // picks the match mode in combo order 0, 1, 2.
            popup.TxtValue.Text = "";
            Keyboard.Type(popup.TxtValue, text);
            return Column(popup, "DRUGCODE");
        }

        [Fact]
        public void SelectBox_TypingAndEnter_FillsReturnObjectTextAndRaisesValueChanged()
        {
            var box = Hosted(new SelectBox { Setting = StoredSetting(1), ReturnObject = new Hashtable() });
            int changed = 0;
            box.OnValueChanged += (s, e) => changed++;
            // One letter typed in the box opens the popup with that letter as its first input.
            Keyboard.Type(Part(box, "txtSelectBox"), "a");
            Selector popup = Popup();
            Assert.Equal(new[] { "YP001", "YP002" }, Column(popup, "DRUGCODE"));

            // Down moves to the second row, so Enter returns the second drug.
            Keyboard.Press(popup.TxtValue, Keys.Down);
            Keyboard.Press(popup.TxtValue, Keys.Return);
            Assert.False(popup.Visible);
            Assert.Equal(1, changed);
            Assert.Equal("阿司匹林肠溶片", box.Text);
            // RETURNID is taken from IdField (YFID00), not from the code column: row YP002 returns
            // XM002.
            Assert.Equal("XM002", box.ReturnObject["RETURNID"]);
            Assert.Equal("阿司匹林肠溶片", box.ReturnObject["RETURNNAME"]);
            Assert.Equal("100mg*30片", box.ReturnObject["SPECIFICATION"]);
            // The table read for the popup is cached as XML under the startup directory, named
            // after TableName.
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "XMLData/DrugInfo.xml")));
        }

        [Fact]
        public void SelectBox_EscAndLeavingClosePopup_EnterRaisesKeyEnterDown_BackClears()
        {
            var box = Hosted(new SelectBox { Setting = StoredSetting(1), ReturnObject = new Hashtable() });
            int entered = 0;
            box.OnKeyEnterDown += (s, e) => entered++;
            Keyboard.Type(Part(box, "txtSelectBox"), "a");
            Selector popup = Popup();
            Keyboard.Press(popup.TxtValue, Keys.Escape);
            Assert.False(popup.Visible);
            // Esc closes without a choice and leaves existflag as "1".
            Assert.Equal("1", box.ReturnObject["existflag"]);

            // With the popup closed, Enter in the box raises OnKeyEnterDown.
            Keyboard.Press(Part(box, "txtSelectBox"), Keys.Return, '\r');
            Assert.Equal(1, entered);

            Keyboard.Type(Part(box, "txtSelectBox"), "b");
            // The same popup instance shows again, so Esc hid it without disposing it.
            Assert.True(popup.Visible);
            Keyboard.Raise(Part(box, "txtSelectBox"), "OnLeave", EventArgs.Empty);
            Assert.False(popup.Visible);

            box.Text = "阿莫西林胶囊";
            // Backspace empties the whole text, not just one character.
            Keyboard.Press(Part(box, "txtSelectBox"), Keys.Back);
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void Selector_MatchModes_FilterCachedRowsAndKeepConnQueries()
        {
            // Both KeepConn modes must give the same rows. One filters cached rows and the other
            // queries the database.
            foreach (bool keepConn in new[] { false, true })
            {
                SelectSettingEntity setting = StoredSetting(1);
                setting.KeepConn = keepConn;
                var box = Hosted(new SelectBox { Setting = setting, ReturnObject = new Hashtable() });
                Keyboard.Type(Part(box, "txtSelectBox"), "a");
                Selector popup = Popup();

                // Each later mode finds rows the earlier one misses. "l" finds nothing in mode 0
                // and three rows in mode 1; "ml" is found only in mode 2.
                Assert.Equal(new[] { "YP001", "YP002" }, Search(popup, 0, "a"));
                Assert.Empty(Search(popup, 0, "l"));
                Assert.Equal(new[] { "YP001", "YP002", "YP004" }, Search(popup, 1, "l"));
                Assert.Empty(Search(popup, 1, "ml"));
                Assert.Equal(new[] { "YP001" }, Search(popup, 2, "ml"));
                popup.Dispose();
            }
        }

        [Fact]
        public void Selector_FirstInputFiltersRows_AlsoWithoutOrderClause()
        {
            foreach (bool keepConn in new[] { false, true })
            {
                SelectSettingEntity setting = StoredSetting(1);
                setting.KeepConn = keepConn;
                // A null OrderClause must not break the query for the first input.
                setting.OrderClause = null;
                var popup = new Selector(setting, new Hashtable());
                popup.Show();
                Application.DoEvents();
                // Setting PreInput after Show filters at once, without any typing.
                popup.PreInput = "a";
                Assert.Equal(new[] { "YP001", "YP002" }, Column(popup, "DRUGCODE"));
                popup.Dispose();
            }
        }

        [Fact]
        public void Selector_FieldNamesInLowerCaseOrNoIdField_StillReturnIdAndName()
        {
            SelectSettingEntity setting = StoredSetting(1);
            // Lower-case names must still match the columns the query returns.
            setting.IdField = "yfid00";
            setting.NameField = "drugname";
            var box = Hosted(new SelectBox { Setting = setting, ReturnObject = new Hashtable() });
            Keyboard.Type(Part(box, "txtSelectBox"), "a");
            Keyboard.Press(Popup().TxtValue, Keys.Return);
            Assert.Equal("XM001", box.ReturnObject["RETURNID"]);
            Assert.Equal("阿莫西林胶囊", box.ReturnObject["RETURNNAME"]);

            // With no IdField, RETURNID comes from the select field of type "1". With both fields
            // made type "1" and lower-cased, the code YP001 is returned.
            setting.IdField = "";
            setting.SelectFieldList.ForEach(f => { f.FieldType = "1"; f.FieldName = f.FieldName.ToLower(); });
            // Emptied so typing "a" opens the popup again with a fresh input.
            box.Text = "";
            Keyboard.Type(Part(box, "txtSelectBox"), "a");
            Keyboard.Press(Popup().TxtValue, Keys.Return);
            Assert.Equal("YP001", box.ReturnObject["RETURNID"]);
            Assert.Equal("阿莫西林胶囊", box.ReturnObject["RETURNNAME"]);
        }

        [Fact]
        public void Selector_UserParameters_SetSearchFieldMatchAndRowLimit()
        {
            // resident.ini is changed before the box is created so the popup reads the new search
            // field, row limit and input option.
            File.WriteAllText(this.ini, File.ReadAllText(this.ini).Replace("FZSRF0=拼音码", "FZSRF0=编码").Replace("RTNRUM=100", "RTNRUM=2").Replace("IPTDRT=Y", "IPTDRT=N"));
            SelectSettingEntity setting = StoredSetting(1);
            setting.KeepConn = true;
            var box = Hosted(new SelectBox { Setting = setting, ReturnObject = new Hashtable() });
            Keyboard.Type(Part(box, "txtSelectBox"), "y");
            Selector popup = Popup();
            Assert.Equal("编码", ((ComboBox)Part(popup, "CmbMode")).SelectedItem);
            Assert.Equal("前后匹配", ((ComboBox)Part(popup, "CmbMatch")).SelectedItem);
            popup.TxtValue.Text = "";
            Keyboard.Type(popup.TxtValue, "p0");
            // The limit of 2 cuts the "p0" result to two codes.
            Assert.Equal(new[] { "YP001", "YP002" }, Column(popup, "DRUGCODE"));
        }

        [Fact]
        public void Selector_ShowsBlobColourAndDcxmOfTheRow()
        {
            SelectSettingEntity setting = StoredSetting(1);
            setting.Dcxm = true;
            var box = Hosted(new SelectBox { Setting = setting, ReturnObject = new Hashtable() });
            Keyboard.Type(Part(box, "txtSelectBox"), "a");
            Selector popup = Popup();
            var grid = (DataGridView)Part(popup, "grdList");
            Assert.Equal("0.25g*24粒", Part(popup, "TxtBlob").Text);
            Assert.Equal(grid.Columns["DRUGCODE"].Width, grid.Columns["RETAILPRICE"].Width);
            // Row colours from ColorField are checked only after a repaint.
            popup.Refresh();
            Assert.Equal(Color.FromArgb(255, 0, 0, 255), grid.Rows[1].DefaultCellStyle.ForeColor);

            Search(popup, 0, "p");
            Assert.Equal("5%*250ml", Part(popup, "TxtBlob").Text);
            // With Dcxm on, the second grid lists the related items of the current row. Names are
            // sorted because their order is not checked.
            Assert.Equal(new[] { "一次性输液器", "静脉输液费" }, ((DataTable)((DataGridView)Part(popup, "dgvDcxm")).DataSource).Rows.Cast<DataRow>().Select(r => r["XMMC00"]).OrderBy(n => n));
            popup.Dispose();

            // Without a BlobField the related items must still load.
            setting.BlobField = null;
            box = Hosted(new SelectBox { Setting = setting, ReturnObject = new Hashtable() });
            Keyboard.Type(Part(box, "txtSelectBox"), "p");
            Assert.Equal(2, ((DataTable)((DataGridView)Part(Popup(), "dgvDcxm")).DataSource).Rows.Count);
        }

        [Fact]
        public void Selector_FavouriteDrugOrder_AppliesOnlyWithSystemParameter()
        {
            foreach (string flag in new[] { "N", "Y" })
            {
                // Set before each box is created so the popup reads the current value.
                SystemUtil.SystemParameters["ZS_SFXSYPTSSX"] = flag;
                SelectSettingEntity setting = StoredSetting(1);
                setting.KeepConn = true;
                // The order column is added and the pinyin search field is pointed at PYSM00, so
                // both appear in the query.
                setting.FieldList.Insert(1, new FieldEntity("YPSX00", "收藏顺序", 10, false));
                setting.FieldList.Add(new FieldEntity("PYSM00", "拼音首码", 10, false));
                setting.SelectFieldList.Single(f => f.FieldCaption == "拼音码").FieldName = "PYSM00";
                var box = Hosted(new SelectBox { Setting = setting, ReturnObject = new Hashtable() });
                Keyboard.Type(Part(box, "txtSelectBox"), "a");
                // Only "Y" applies the favourite order, which swaps YP001 and YP002.
                Assert.Equal(flag == "Y" ? new[] { "YP002", "YP001" } : new[] { "YP001", "YP002" }, Column(Popup(), "DRUGCODE"));
                Popup().Dispose();
            }
        }

        [Fact]
        public void LabelSelectBox_Space_OpensPopup()
        {
            var box = Hosted(new LabelSelectBox { Setting = StoredSetting(1), ReturnObject = new Hashtable(), LabelText = "药品" });
            // Space in an empty box opens the popup with all five rows unfiltered.
            Keyboard.Press(Part(box, "uc_txt"), Keys.Space, ' ');
            Assert.Equal(5, Column(Popup(), "DRUGCODE").Length);
        }

        private static ComboBoxSelectSettingEntity ComboSetting()
        {
            SelectSettingEntity stored = StoredSetting(1);
            // The stored drug setting is copied into a combo setting. The check clauses feed the
            // drop-down list, and WhereClause is blank for the popup.
            return new ComboBoxSelectSettingEntity
            {
                TableName = stored.TableName, NameField = stored.NameField, IdField = stored.IdField, BlobField = stored.BlobField, ColorField = stored.ColorField,
                OrderClause = stored.OrderClause, SelectMatch = stored.SelectMatch, SelectorSize = stored.SelectorSize, FieldList = stored.FieldList, SelectFieldList = stored.SelectFieldList,
                WhereClause = "", BlnCheck = true, HideField = "DRUGCODE", DisplayField1 = "DRUGNAME", DisplayField2 = "DRUGCODE", CheckWhereClause = "STOCKAMOUNT > 100", CheckOrderClause = "DRUGCODE",
            };
        }

        [Fact]
        public void ComboxSelectBox_PopupChoice_FillsBothBoxes()
        {
            var box = Hosted(new ComboxSelectBox { Setting = ComboSetting(), ReturnObject = new Hashtable() });
            Keyboard.Type(Part(box, "txtSelectBox"), "t");
            Selector popup = Popup();
            Keyboard.Type(popup.TxtValue, "t");
            Keyboard.Press(popup.TxtValue, Keys.Return);
            Assert.Equal("头孢克肟分散片", Part(box, "txtSelectBox").Text);
            Assert.Equal("头孢克肟分散片", Part(box, "txtCombox").Text);
        }

        [Fact]
        public void ComboxSelectBox_DropDownChoice_FillsReturnObjectAndRaisesValueChanged()
        {
            var box = Hosted(new ComboxSelectBox { Setting = ComboSetting(), ReturnObject = new Hashtable() });
            int changed = 0;
            box.OnValueChanged += (s, e) => changed++;
            // A click on the text part fills the drop-down from CheckWhereClause and
            // CheckOrderClause, which leave out one of the five rows.
            Keyboard.Raise(Part(box, "txtSelectBox"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            var list = (ComboBox)Part(box, "cmbSelect");
            Assert.Equal(new[] { "YP001 阿莫西林胶囊", "YP002 阿司匹林肠溶片", "YP003 头孢克肟分散片", "YP005 葡萄糖注射液" }, list.Items.Cast<DataRowView>().Select(r => list.GetItemText(r)));

            // Setting the index counts as a choice: one change event, and the name is stored under
            // its field name rather than RETURNNAME.
            list.SelectedIndex = 2;
            Assert.Equal(1, changed);
            Assert.Equal("头孢克肟分散片", box.ReturnObject["DRUGNAME"]);
            Assert.Equal("头孢克肟分散片", Part(box, "txtCombox").Text);
        }

        [Fact]
        public void MultiSelectBox_TwoChoices_Accumulate()
        {
            var box = Hosted(new MultiSelectBox { Setting = StoredSetting(1), ReturnObject = new Hashtable() });
            foreach (int down in new[] { 0, 1 })
            {
                Keyboard.Type(box.txtDisplay, "a");
                Selector popup = Popup();
                // The popup starts with the box's text; it is cleared so only "a" filters.
                popup.TxtValue.Text = "";
                Keyboard.Type(popup.TxtValue, "a");
                for (int i = 0; i < down; i++)
                {
                    Keyboard.Press(popup.TxtValue, Keys.Down);
                }
                Keyboard.Press(popup.TxtValue, Keys.Return);
            }
            // Each choice is appended, with ';' between entries in both lists.
            Assert.Equal("阿莫西林胶囊;阿司匹林肠溶片", box.ValueListString);
            Assert.Equal("XM001;XM002", box.KeyListString);
        }

        [Fact]
        public void MultiSelectBox_EnterRaisesKeyEnterDownOnce_OnKeyUpUnlessHisVersionIs90()
        {
            var box = new MultiSelectBox();
            int entered = 0;
            box.OnKeyEnterDown += (s, e) => entered++;
            // Without the version parameter, Enter on KeyUp raises the event.
            box.txtDisplay_KeyUp(box.txtDisplay, new KeyEventArgs(Keys.Return));
            // From here version 9.0 is set, so KeyUp no longer raises it and the first count stays
            // at 1.
            SystemUtil.SystemParameters["XT_HISXTDBB"] = "9.0";
            box.txtDisplay_KeyUp(box.txtDisplay, new KeyEventArgs(Keys.Return));
            Assert.Equal(1, entered);

            // A full press raises the event once under 9.0 and once without it, never twice per
            // press.
            Keyboard.Press(box.txtDisplay, Keys.Return);
            SystemUtil.SystemParameters.Remove("XT_HISXTDBB");
            Keyboard.Press(box.txtDisplay, Keys.Return);
            Assert.Equal(3, entered);
        }
    }
}
