/*
 * xUnit tests that open SelectComponent popups, drive them with typed text and key presses, and
 * check what the component returns and which events fire. EditorHost.WhileModal makes the opening
 * call and then runs a callback against the dialog while it is open. The base class supplies the
 * shared state: a connected database, no XMLData cache and empty system parameters. Each test
 * builds its own component from a stored setting, so ReturnObject and event counts start fresh.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Util;
using Xunit;

namespace Medical.Control.DictionarySelector.Tests
{
    /// <summary>
    /// SelectComponent 的四种弹出方式与 VocabularySelector 的逐级选择
    /// </summary>
    public class SelectComponentTests : UiTestBase
    {
        /// <summary>
        /// Loads the stored setting with the given id and attaches an empty Hashtable, so
        /// assertions on ReturnObject see only what the popup writes.
        /// </summary>
        private static SelectComponent Component(int settingId)
        {
            return new SelectComponent { Setting = new DicHandler().GetSettingById(settingId), ReturnObject = new Hashtable() };
        }

        /// <summary>
        /// Types the filter text and presses Return to accept the current row. The popup is
        /// returned so a caller can drive the same window again.
        /// </summary>
        private static Selector Choose(Form dialog, string text)
        {
            var popup = (Selector)dialog;
            Keyboard.Type(popup.TxtValue, text);
            Keyboard.Press(popup.TxtValue, Keys.Return);
            return popup;
        }

        private static string[] Terms(Form dialog)
        {
            // Reads the XSNR00 cell of every grid row in display order. Find with true also
            // searches nested controls, and [0] throws if no grdList exists.
            return ((DataGridView)dialog.Controls.Find("grdList", true)[0]).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["XSNR00"].Value)).ToArray();
        }

        [Fact]
        public void ShowSelector_ModalCentredAndAtPoint_RaiseValueChangedWhenDialogAnswersOkAndEnableHostAgain()
        {
            var host = new Form();
            host.Show();
            SelectComponent component = Component(1);
            int changed = 0;
            component.OnValueChanged += (s, e) => changed++;
            // Starts at Manual rather than the expected value, so the assertion fails if the
            // dialog callback never ran.
            FormStartPosition centred = FormStartPosition.Manual;
            EditorHost.WhileModal(() => { component.ShowSelector(); return 0; }, dialog => { centred = dialog.StartPosition; Choose(dialog, "tm"); });
            Assert.Equal(FormStartPosition.CenterParent, centred);
            Assert.Equal("XM003", component.ReturnObject["RETURNID"]);
            // Accepting a row in the modal popup fills ReturnObject but does not raise
            // OnValueChanged.
            Assert.Equal(0, changed);
            Assert.True(host.Enabled);

            Point shownAt = Point.Empty;
            // Delete in the popup shown at a point closes it, empties ReturnObject and raises
            // OnValueChanged once (changed goes from 0 to 1).
            EditorHost.WhileModal(() => { component.ShowSelector(120, 80); return 0; }, dialog => { shownAt = dialog.Location; Keyboard.Press(((Selector)dialog).TxtValue, Keys.Delete); });
            Assert.Equal(new Point(120, 80), shownAt);
            Assert.Equal(1, changed);
            Assert.True(host.Enabled);
            Assert.Empty(component.ReturnObject);
        }

        [Fact]
        public void ShowSelector_WithCallback_IsNonModalAndCallsBackOnceWhenHidden()
        {
            SelectComponent component = Component(1);
            SelectSettingEntity setting = component.Setting;
            string called = null;
            component.ShowSelector(150, 90, (sc, type, name, id, s) => called = type + " " + name + " " + id + " " + (s == setting), "元素", "药品", "C1", setting);
            // Single also proves the callback overload opened exactly one Selector, and the next
            // line shows it is not modal.
            Selector popup = Application.OpenForms.OfType<Selector>().Single();
            Assert.False(popup.Modal);
            Assert.Equal(new Point(150, 90), popup.Location);
            Assert.Null(called);
            Choose(popup, "pt");
            // The extra arguments reach the callback unchanged, and s == setting shows the same
            // setting object is passed back.
            Assert.Equal("元素 药品 C1 True", called);
            Assert.Equal("葡萄糖注射液", component.ReturnObject["RETURNNAME"]);

            var calls = new System.Collections.Generic.List<object>();
            // The second call reuses the still-open popup from the first call. The callback reads
            // RETURNNAME, so the single entry shows ReturnObject already holds the new choice when
            // the callback runs.
            component.ShowSelector(150, 90, (sc, type, name, id, s) => calls.Add(component.ReturnObject["RETURNNAME"]), "元素", "药品", "C1", setting);
            Assert.Empty(calls);
            Choose(popup, "tm");
            Assert.Equal(new object[] { "头孢克肟分散片" }, calls);
        }

        [Fact]
        public void ShowSelectorNew_ChoosingTermsDrillsIntoChildrenAndLeafCloses_NextCallStartsOverAndEscRaisesValueChanged()
        {
            var host = new Form();
            host.Show();
            SelectComponent component = Component(2);
            int doubleClicks = 0, changed = 0;
            component.grdList_DoubleClick += (s, e) => doubleClicks++;
            component.OnValueChanged += (s, e) => changed++;
            string[] top = null, children = null, grandChildren = null;
            // Each Return on a row that has children replaces the list with those children and
            // raises grdList_DoubleClick. The third Return hits a leaf and closes the popup: 3
            // presses, 3 double-clicks.
            EditorHost.WhileModal(() => { component.ShowSelectorNew(100, 100); return 0; }, dialog =>
            {
                top = Terms(dialog);
                Keyboard.Type(((VocabularySelector)dialog).TxtValue, "tt");
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Return);
                children = Terms(dialog);
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Return);
                grandChildren = Terms(dialog);
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Return);
            });
            Assert.Equal(new[] { "头痛", "发热" }, top);
            Assert.Equal(new[] { "头痛伴恶心" }, children);
            Assert.Equal(new[] { "头痛伴恶心呕吐" }, grandChildren);
            Assert.Equal(3, doubleClicks);
            Assert.Equal("头痛伴恶心呕吐", component.ReturnObject["RETURNNAME"]);
            Assert.Equal(0, changed);

            // The second call starts again from the top-level terms. Typing "tt" narrows them to
            // one, Return drills down (4th double-click), and Escape closes the popup and raises
            // OnValueChanged once.
            EditorHost.WhileModal(() => { component.ShowSelectorNew(100, 100); return 0; }, dialog =>
            {
                Keyboard.Type(((VocabularySelector)dialog).TxtValue, "tt");
                top = Terms(dialog);
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Return);
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Escape);
            });
            Assert.Equal(new[] { "头痛" }, top);
            Assert.Equal(4, doubleClicks);
            Assert.Equal(1, changed);
            Assert.True(host.Enabled);
        }

        [Fact]
        public void ShowSelectorNew_OrdinaryDictionaryWithLowerCaseFieldsAndNoBlobField_ReturnsRow()
        {
            // Setting 1 is used with lower-case IdField and NameField and no BlobField, to check
            // that a flat dictionary still returns the chosen row.
            SelectComponent component = Component(1);
            component.Setting.IdField = "yfid00";
            component.Setting.NameField = "drugname";
            component.Setting.BlobField = null;
            int doubleClicks = 0;
            component.grdList_DoubleClick += (s, e) => doubleClicks++;
            bool sameWidth = false;
            EditorHost.WhileModal(() => { component.ShowSelectorNew(100, 100); return 0; }, dialog =>
            {
                Keyboard.Type(((VocabularySelector)dialog).TxtValue, "a");
                var grid = (DataGridView)dialog.Controls.Find("grdList", true)[0];
                // The DRUGCODE and RETAILPRICE columns are expected to share one width.
                sameWidth = grid.Columns["DRUGCODE"].Width == grid.Columns["RETAILPRICE"].Width;
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Return);
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Escape);
            });
            Assert.True(sameWidth);
            Assert.Equal(1, doubleClicks);
            Assert.Equal("XM001", component.ReturnObject["RETURNID"]);
            Assert.Equal("阿莫西林胶囊", component.ReturnObject["RETURNNAME"]);

            // With IdField empty and the select fields changed to type "1" with lower-case names,
            // the same keystrokes give YP001 instead of XM001.
            component.Setting.IdField = "";
            component.Setting.SelectFieldList.ForEach(f => { f.FieldType = "1"; f.FieldName = f.FieldName.ToLower(); });
            EditorHost.WhileModal(() => { component.ShowSelectorNew(100, 100); return 0; }, dialog =>
            {
                Keyboard.Type(((VocabularySelector)dialog).TxtValue, "a");
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Return);
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Escape);
            });
            Assert.Equal("YP001", component.ReturnObject["RETURNID"]);
        }

        [Fact]
        public void ShowSelectorNew_KeepConn_DrillsIntoChildren()
        {
            // KeepConn, Top and WhereClause are set together; drilling from "tt" must still reach
            // the same child as in the non-KeepConn test.
            SelectComponent component = Component(2);
            component.Setting.KeepConn = true;
            component.Setting.Top = "100";
            component.Setting.WhereClause = "length(CHBH00)=5";
            string[] children = null;
            EditorHost.WhileModal(() => { component.ShowSelectorNew(100, 100); return 0; }, dialog =>
            {
                Keyboard.Type(((VocabularySelector)dialog).TxtValue, "tt");
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Return);
                children = Terms(dialog);
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Escape);
            });
            Assert.Equal(new[] { "头痛伴恶心" }, children);
        }

        [Fact]
        public void ShowSelectorNew_WithRelationTables_FollowsVwZsChgxb0AndNextCallStartsFromSettingTable()
        {
            // UiTestBase clears SystemParameters before and after each test, so this value stays
            // within this test.
            SystemUtil.SystemParameters["ZS_SFKQXZNCH"] = "Y";
            SelectComponent component = Component(2);
            component.Setting.TableName = "VW_ZS_ZNCHFJB";
            component.Setting.WhereClause = "";
            component.Setting.FieldList.Add(new FieldEntity("ID0000", "ID", 10, false));
            string[] children = null;
            bool closed = false;
            EditorHost.WhileModal(() => { component.ShowSelectorNew(100, 100); return 0; }, dialog =>
            {
                var popup = (VocabularySelector)dialog;
                Keyboard.Type(popup.TxtValue, "fr");
                Keyboard.Press(popup.TxtValue, Keys.Return);
                children = Terms(dialog);
                // The text is set directly instead of typed. Return with an empty filter then
                // closes the dialog, which closed captures.
                popup.TxtValue.Text = "";
                Keyboard.Press(popup.TxtValue, Keys.Return);
                closed = !dialog.Visible;
            });
            Assert.Equal(new[] { "高热" }, children);
            Assert.True(closed);

            string[] again = null;
            // The second call searches the setting's own table again, so "fr" finds the top-level
            // term and not the child reached before.
            EditorHost.WhileModal(() => { component.ShowSelectorNew(100, 100); return 0; }, dialog =>
            {
                Keyboard.Type(((VocabularySelector)dialog).TxtValue, "fr");
                again = Terms(dialog);
                Keyboard.Press(((VocabularySelector)dialog).TxtValue, Keys.Escape);
            });
            Assert.Equal(new[] { "发热" }, again);
        }
    }
}
