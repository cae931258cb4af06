/*
 * Builds a demo window that exercises the dictionary input controls against the database and
 * prints what they return. The constructor loads saved settings 1 and 2 through DicHandler, stacks
 * four input controls down the left, then adds a row of buttons under them. Each control's change
 * event writes its result into the bottom label, and a mouse press on it shows it in the property
 * grid on the right. The buttons drive one shared SelectComponent and print its ReturnObject after
 * each call. Main opens the database connection and fills the system parameters before
 * constructing the form, and quits with an error box if the connection fails.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Util;
using Medical.Control.DictionarySelector.Data;

namespace Medical.Control.DictionarySelector.Example
{
    /// <summary>
    /// 示例宿主程序：连接数据库，放上各个辅助输入法控件并让它们运转
    /// </summary>
    public class HostForm : Form
    {
        private readonly PropertyGrid propertyGrid = new PropertyGrid { Dock = DockStyle.Right, Width = 300 };
        private readonly Label lblReturn = new Label { Dock = DockStyle.Bottom, Height = 60 };
        private readonly SelectComponent selectComponent = new SelectComponent();
        /// <summary>
        /// Next free y coordinate for layout. Place adds 40 per control; AddButton adds 35 when it
        /// starts a new row at left 10. Traced: the controls sit at 10, 50, 90 and 130, leaving
        /// 170. The first button row lands at 205 and the last button at 240.
        /// </summary>
        private int top = 10;

        public HostForm()
        {
            this.Text = "辅助输入法示例";
            this.Size = new Size(760, 520);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.lblReturn);

            #region 取已保存的设置
            DicHandler handler = new DicHandler();
            SelectSettingEntity drugSetting = handler.GetSettingById(1);
            SelectSettingEntity vocabularySetting = handler.GetSettingById(2);
            #endregion

            #region 控件
            // selectBox and selectComponent share the same drugSetting object. The other controls
            // each get setting 1 through their own GetSettingById call.
            SelectBox selectBox = new SelectBox { Setting = drugSetting, ReturnObject = new Hashtable() };
            selectBox.OnValueChanged += (sender, e) => this.ShowReturn(selectBox.ReturnObject);
            this.Place("SelectBox", selectBox);

            LabelSelectBox labelSelectBox = new LabelSelectBox { Setting = handler.GetSettingById(1), ReturnObject = new Hashtable(), LabelText = "药品名称", Width = 260 };
            labelSelectBox.OnValueChanged += (sender, e) => this.ShowReturn(labelSelectBox.ReturnObject);
            this.Place("LabelSelectBox", labelSelectBox);

            // The combo control needs the extended setting type, so setting 1 is converted first.
            ComboxSelectBox comboxSelectBox = new ComboxSelectBox { Setting = ToComboSetting(handler.GetSettingById(1)), ReturnObject = new Hashtable() };
            comboxSelectBox.OnValueChanged += (sender, e) => this.ShowReturn(comboxSelectBox.ReturnObject);
            this.Place("ComboxSelectBox", comboxSelectBox);

            MultiSelectBox multiSelectBox = new MultiSelectBox { Setting = handler.GetSettingById(1), ReturnObject = new Hashtable(), Width = 200 };
            // This control reports its selections as key and value list strings instead of going
            // through ShowReturn.
            multiSelectBox.OnValueChanged += (sender, e) => this.lblReturn.Text = "KeyList: " + multiSelectBox.KeyListString + "    ValueList: " + multiSelectBox.ValueListString;
            this.Place("MultiSelectBox", multiSelectBox);
            #endregion

            #region SelectComponent
            this.selectComponent.Setting = drugSetting;
            this.selectComponent.ReturnObject = new Hashtable();
            this.selectComponent.OnValueChanged += (sender, e) => this.ShowReturn(this.selectComponent.ReturnObject);
            // Both a value change and a double click on the selector's grid print the component's
            // current ReturnObject.
            this.selectComponent.grdList_DoubleClick += (sender, e) => this.ShowReturn(this.selectComponent.ReturnObject);

            this.AddButton("ShowSelector()", 10, () => this.selectComponent.ShowSelector());
            this.AddButton("ShowSelector(x, y)", 155, () => this.selectComponent.ShowSelector(this.Left + 40, this.Top + 60));
            // The callback uses only the component it is handed. The remaining arguments are
            // passed through with fixed demo values.
            this.AddButton("ShowSelector(回调)", 300, () => this.selectComponent.ShowSelector(this.Left + 40, this.Top + 60,
                (sc, elementType, elementName, controlID, setting) => this.ShowReturn(sc.ReturnObject), "药品", "DrugInfo", "btnCallback", drugSetting));
            this.AddButton("ShowSelectorNew(词汇)", 10, () =>
            {
                // The component is switched to the vocabulary setting only for this call and
                // restored to drugSetting right after, so the other three buttons keep using the
                // drug setting.
                this.selectComponent.Setting = vocabularySetting;
                this.selectComponent.ShowSelectorNew(this.Left + 40, this.Top + 60);
                this.selectComponent.Setting = drugSetting;
            });
            #endregion
        }

        /// <summary>
        /// 下拉框设置：药品设置加上下拉列表（编码 名称）
        /// </summary>
        private static ComboBoxSelectSettingEntity ToComboSetting(SelectSettingEntity setting)
        {
            // Copies the base setting field by field and adds the combo specifics: checking on,
            // DRUGCODE as the hidden key ordered by code, and name then code as the two displayed
            // columns.
            return new ComboBoxSelectSettingEntity
            {
                Name = setting.Name, TableName = setting.TableName, NameField = setting.NameField, IdField = setting.IdField,
                BlobField = setting.BlobField, ColorField = setting.ColorField, WhereClause = setting.WhereClause, OrderClause = setting.OrderClause,
                SelectMatch = setting.SelectMatch, SelectorSize = setting.SelectorSize, FieldList = setting.FieldList, SelectFieldList = setting.SelectFieldList,
                BlnCheck = true, HideField = "DRUGCODE", DisplayField1 = "DRUGNAME", DisplayField2 = "DRUGCODE", CheckWhereClause = "", CheckOrderClause = "DRUGCODE",
            };
        }

        /// <summary>
        /// 放置控件：点击后在属性表中显示（设计器的角色）
        /// </summary>
        private void Place(string caption, System.Windows.Forms.Control control)
        {
            // The caption sits 3 pixels lower than the control to line up with its text, and its
            // 110 width leaves room for the control at x 125.
            this.Controls.Add(new Label { Text = caption, Location = new Point(10, this.top + 3), Width = 110 });
            control.Location = new Point(125, this.top);
            // Enforces a minimum width of 200. LabelSelectBox keeps its 260; narrower controls are
            // widened.
            if (control.Width < 200)
            {
                control.Width = 200;
            }
            this.Controls.Add(control);
            // Hooks the control, its children and their children (two levels deep), so a press on
            // any of these parts selects the whole control. Deeper descendants are not hooked.
            foreach (System.Windows.Forms.Control part in new[] { control }.Concat(control.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<System.Windows.Forms.Control>()))))
            {
                // Captures the outer control rather than the pressed part, so the grid always
                // shows the whole control.
                part.MouseDown += (sender, e) => this.propertyGrid.SelectedObject = control;
            }
            this.top += 40;
        }

        private void AddButton(string caption, int left, Action action)
        {
            // A button at left 10 starts a new row, so top moves down 35 first. Buttons at 155 and
            // 300 stay on that row.
            if (left == 10)
            {
                this.top += 35;
            }
            Button button = new Button { Text = caption, Location = new Point(left, this.top), Width = 140 };
            // On every click the grid shows the component, the action runs, and the ReturnObject
            // is printed once the action returns, whether or not it changed.
            button.Click += (sender, e) =>
            {
                this.propertyGrid.SelectedObject = this.selectComponent;
                action();
                this.ShowReturn(this.selectComponent.ReturnObject);
            };
            this.Controls.Add(button);
        }

        private void ShowReturn(Hashtable returnObject)
        {
            // Keys are sorted by their string form and joined with two spaces. For example,
            // entries b=2 and a=1 print as "ReturnObject: a=1  b=2".
            this.lblReturn.Text = "ReturnObject: " + string.Join("  ", returnObject.Keys.Cast<object>().OrderBy(k => k.ToString()).Select(k => k + "=" + returnObject[k]));
        }

        [STAThread]
        public static void Main()
        {
            try
            {
                // A failure in either step shows the message and returns before any form is
                // created.
                Util.InitDBConnection();
                OracleDataAccess.OpenConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "辅助输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //登录后由宿主程序填入的系统参数
            SystemUtil.SystemParameters["XT_HISXTDBB"] = "8.0";
            // These are filled before the form is constructed, so any code in the form that reads
            // them through SystemUtil already finds them.
            SystemUtil.SystemParameters["ZS_SFXSYPTSSX"] = "N";
            SystemUtil.SystemParameters["ZS_SFKQXZNCH"] = "N";

            Application.Run(new HostForm());
        }
    }
}
