/*
 * Defines serializable records that describe one column each: sort number, field name, caption,
 * display width, visibility and type. A subclass adds a selected flag. A design-time property
 * editor swaps a ComboxSelectBox's Setting for the result of a modal settings dialog. The editor
 * first reports a modal style when an instance is being edited, then EditValue opens the dialog
 * and returns its entity only on OK.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Medical.Control.DictionarySelector
{
    [Serializable]
    public class FieldEntity
    {
       
        private int sortNumber;
        private string fieldName;
        private string fieldCaption;
        private int displayWidth;
        private Boolean visible;
        private string fieldType;

        public int SortNumber
        {
            get { return sortNumber; }
            set { sortNumber = value; }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        public string FieldCaption
        {
            get { return fieldCaption; }
            set { fieldCaption = value; }
        }

        public int DisplayWidth
        {
            get { return displayWidth; }
            set { displayWidth = value; }
        }

        public Boolean Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public string FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        public FieldEntity()
        {
        }

        /// <summary>
        /// Only name, caption, width and visibility are set here, so sortNumber stays 0 and
        /// fieldType stays null until assigned through their properties.
        /// </summary>
        public FieldEntity(string name, string caption, int width, bool isVisible)
        {
            fieldName = name;
            fieldCaption = caption;
            displayWidth = width;
            visible = isVisible;
        }

        /// <summary>
        /// Lists and property grids show the field name, which is null for an instance made with
        /// the empty constructor until FieldName is set.
        /// </summary>
        public override string ToString()
        {
            return this.FieldName;
        }
    }

    [Serializable]
    public class SelectFieldEntity : FieldEntity
    {

        /// <summary>
        /// A column starts unselected unless the five-argument constructor passes true.
        /// </summary>
        private Boolean selected = false;
        public SelectFieldEntity(){}
        public SelectFieldEntity(string name, string caption, int width, bool isVisible, bool isSelected):base(name,caption,width,isVisible)
        {
            selected = isSelected;
        }
        public Boolean Selected
        {
            get { return selected; }
            set { selected = value; }
        }
    }

    internal class ComboBoxSelectBoxSettingEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // The modal button is offered only when the grid has a concrete object to edit;
            // otherwise the base style applies.
            if ((context != null) && (context.Instance != null))
                return System.Drawing.Design.UITypeEditorEditStyle.Modal;
            return base.GetEditStyle(context);

        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = null;
            if ((context != null) && (context.Instance != null) && (provider != null))
            {
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edSvc != null)
                {
                    // The editor assumes the edited object is a ComboxSelectBox, and the cast
                    // throws for any other type.
                    ComboxSelectBox component = (ComboxSelectBox)context.Instance;
                    // The dialog starts from the control's current Setting, and the using block
                    // disposes it after it closes, whatever the result.
                    using (ComboxFrmSelectorSetting settingForm = new ComboxFrmSelectorSetting(component.Setting))
                    {
                        if (settingForm.ShowDialog() == DialogResult.OK)
                        {
                            // Only an OK result replaces the property value with the dialog's
                            // settingEntity.
                            value = settingForm.settingEntity;
                            return value;
                        }
                    }
                }
            }

            // A missing context, instance, provider or editor service, or a dialog closed without
            // OK, returns the incoming value unchanged.
            return value;
        }
    }
}
