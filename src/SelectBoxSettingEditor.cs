/*
 * Property-grid editor that edits a SelectBox's Setting in a modal dialog. GetEditStyle asks for
 * Modal whenever a component instance exists. EditValue gets the editor service, opens
 * FrmSelectorSetting seeded with the instance's current Setting, and returns the dialog's
 * settingEntity when OK is chosen. With Cancel, a missing context, a missing provider or a missing
 * service, the incoming value is returned unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Medical.Control.DictionarySelector
{
    /// <summary>
    /// 设置选中对象功能转换框
    /// </summary>
    internal class SelectBoxSettingEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// 获取转换类型
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context == null || context.Instance == null)
            {
                return base.GetEditStyle(context);
            }
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edit = null;
            if (context != null && context.Instance != null && provider != null)
            {
                edit = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edit != null)
                {
                    // The cast requires the edited component to be a SelectBox; any other type
                    // throws InvalidCastException.
                    SelectBox stagsSelectObject = (SelectBox)context.Instance;
                    using (FrmSelectorSetting frset = new FrmSelectorSetting(stagsSelectObject.Setting))
                    {
                        // The editor service is only checked for presence; the dialog opens
                        // through its own ShowDialog. settingEntity is read inside the using
                        // block, before the form is disposed.
                        if (frset.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            value = frset.settingEntity;
                            return value;
                        }
                    }
                }
            }
            return value;
        }
    }
}
