/*
 * Holds the plain settings for the dictionary selector. SelectSettingEntity carries the table,
 * field, query, paging, tree and display options that SelectBox passes to its Selector, and
 * ComboBoxSelectSettingEntity extends it with check-mode fields. MultiSelectBoxSettingEditor is a
 * design-time property editor: it opens FrmSelectorSetting on a MultiSelectBox's current Setting
 * and returns the dialog's entity when the user clicks OK. Every property is a bare field accessor
 * with no validation; of these, only TableName is checked, by SelectBox.ShowSelector.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;
using Medical.Control.DictionarySelector;
using System.Data;

namespace Medical.Control.DictionarySelector
{
    /// <summary>
    /// 元数数据字典选择器参数实体
    /// </summary>
    public class SelectSettingEntity
    {
        #region 定义常量
        /// <summary>
        /// Public string constants, so callers compare them by string equality rather than
        /// numerically.
        /// </summary>
        public const string LEVEL_1 = "1";
        public const string LEVEL_2 = "2";
        public const string LEVEL_3 = "3";  

        #endregion

        #region 私有成员变量

        /// <summary>
        /// Starts false; read and written only through KeepConn.
        /// </summary>
        private bool keepconn = false;
        /// <summary>
        /// Carries no designer attributes and stays null until code assigns it.
        /// </summary>
        private DataSet globalDataSet;

        
        /// <summary>
        /// Reference fields start null and value fields at their defaults, except the three lists
        /// built in the constructor and the flags set to false here; Top and PageCount hold their
        /// counts as text.
        /// </summary>
        private string displayname;
		private int id;
		private int sortNumber;
		private string name;
		private string tableName;
		private string cTableName;
		private string idField;
		private string nameField;
        private string blobField;
        private string colorField;
		private List<SelectFieldEntity> selectFieldList;
		private List<FieldEntity> fieldList;
        private List<FieldEntity> indexFieldList;
		private SelectMatch selectMatch;
		private Size selectorSize;
		private string whereClause;
		private string orderClause;
		private string remark;
		private string top;
		private string pageCount;
		private bool pageFlag;
		private bool blnTree = false;
		private string treeTableName;
		private string treeCTableName;
		private string treeValueField;
		private string treeNameField;
		private string treeWhereClause;
		private string treeOrderClause;
		private string treeLevelType;
		private string treeLevelParentField;
		private string treeLevelChildField;
		private string treeLevelField;
		private int treeLevelNumber;
		private string treeMatchField;
		private string treeMatchFieldType;
        private string treeMatchType;
        private bool smallForm = false;
        private bool dcxm = false;


        #endregion

        /// <summary>
        /// The three lists are created up front because Content serialization makes the designer
        /// add items to the list the getter returns, which must already exist.
        /// </summary>
        public SelectSettingEntity()
		{ 
			fieldList = new List<FieldEntity>();
			selectFieldList = new List<SelectFieldEntity>();
            indexFieldList = new List<FieldEntity>();
		}

        public DataSet GlobalDataSet
        {
            get { return globalDataSet; }
            set { globalDataSet = value; }
        }


        #region 控件参数属性
        /// <summary>
        /// 显示名称
        /// </summary>
        public string Displayname
		{
			get { return displayname; }
			set { displayname= value; }
		}
		/// <summary>
		/// 控件ID
		/// </summary>
		public int Id
		{
			get { return id; }
			set { id= value; }
		}
		/// <summary>
		/// 排序
		/// </summary>
		public int SortNumber
		{
			get { return sortNumber; }
			set { sortNumber= value; }
		}
		public string Name
		{
			get { return name; }
			set { name= value; }
		}
		/// <summary>
		/// 数据表
		/// </summary>
		public string TableName
		{
			// A null or empty value here makes SelectBox.ShowSelector show an error and return
			// without opening the popup.
			get { return tableName; }
			set { tableName= value; }
		}
		/// <summary>
		/// 带中文的数据表
		/// </summary>
		public string CTableName
		{
			get { return cTableName; }
			set { cTableName= value; }
		}
		
		/// <summary>
		/// ID字段
		/// </summary>
		public string IdField
		{
			get { return idField; }
			set { idField= value; }
		}
		/// <summary>
		/// Name字段
		/// </summary>
		public string NameField
		{
			get { return nameField; }
			set { nameField= value; }
		}
        /// <summary>
        /// Blob字段
        /// </summary>
        public string BlobField
        {
            get { return blobField; }
            set { blobField = value; }
        }

        /// <summary>
        /// 颜色字段
        /// </summary>
        public string ColorField
        {
            get { return colorField; }
            set { colorField = value; }
        }


        
        /// <summary>
        /// With Content visibility the designer writes one add per item instead of assigning a new
        /// list; assigning null through the setter would leave the getter returning null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(true)]
		public List<SelectFieldEntity> SelectFieldList
		{
			get { return selectFieldList; }
			set { selectFieldList= value; }
		}
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<FieldEntity> FieldList
		{
			get { return fieldList; }
			set { fieldList= value; }
		}
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<FieldEntity> IndexFieldList
        {
            get { return indexFieldList; }
            set { indexFieldList = value; }
        }


		/// <summary>
		/// 代采用检索方式：启用式检索、选择式检索，拼音码只能启用式检索
		/// </summary>
		public SelectMatch SelectMatch
		{
			// Until set, this holds default(SelectMatch).
			get { return selectMatch; }
			set { selectMatch= value; }
		}
		/// <summary>
		/// 控件显示大小
		/// </summary>
		public Size SelectorSize
		{
			// Until set, this is Size.Empty, that is 0 by 0.
			get { return selectorSize; }
			set { selectorSize= value; }
		}

		/// <summary>
		/// 附加查询的条件
		/// </summary>
		public string WhereClause
		{
			// Stored exactly as given; this class neither escapes nor checks it.
			get { return whereClause; }
			set { whereClause= value; }
		}
		/// <summary>
		/// 附加查询的排序
		/// </summary>
		public string OrderClause
		{
			get { return orderClause; }
			set { orderClause= value; }
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			get { return remark; }
			set { remark= value; }
		}
		
		/// <summary>
		/// 显示的条数
		/// </summary>
		public string Top
		{
			// Kept as a string, so any number conversion happens where it is read.
			get { return top; }
			set { top= value; }
		}
		/// <summary>
		/// 每页显示的条数
		/// </summary>
		public string PageCount
		{
			get { return pageCount; }
			set { pageCount= value; }
		}
		/// <summary>
		/// 是否分业　true：是；false：否
		/// </summary>
		public bool PageFlag
		{
			// Starts false, so paging is off unless enabled.
			get { return pageFlag; }
			set { pageFlag= value; }
		}

        /// <summary>
        /// 数据连接关闭：只有当是全局常驻输入法的时候，才启用该属性
        /// </summary>
        public bool KeepConn
        {
            get { return keepconn; }
            set { keepconn = value; }
        }

        
        /// <summary>
        /// 是否树型　 
        ///【0】列表型
        ///【1】树型结构
        /// </summary>
        public bool BlnTree
        {
            // Starts false; the Tree* settings below are grouped for the tree layout.
            get { return blnTree; }
            set { blnTree = value; }
        }
        /// <summary>
        /// 树型结构表名
        /// </summary>
        public string TreeTableName
        {
            get { return treeTableName; }
            set { treeTableName = value; }
        }
        /// <summary>
        /// 树型结构带中文表名
        /// </summary>
        public string TreeCTableName
        {
            get { return treeCTableName; }
            set { treeCTableName = value; }
        }
        /// <summary>
        /// 树型结构值字段
        /// </summary>
        public string TreeValueField
        {
            get { return treeValueField; }
            set { treeValueField = value; }
        }
        /// <summary>
        /// 树型结构名称字段
        /// </summary>
        public string TreeNameField
        {
            get { return treeNameField; }
            set { treeNameField = value; }
        }
        /// <summary>
        /// 树型结构附加查询条件
        /// </summary>
        public string TreeWhereClause
        {
            get { return treeWhereClause; }
            set { treeWhereClause = value; }
        }
        /// <summary>
        /// 树型结构附加查询排序
        /// </summary>
        public string TreeOrderClause
        {
            get { return treeOrderClause; }
            set { treeOrderClause = value; }
        }
        /// <summary>
        /// 树型结构层次类型
        /// 1.树型无层次结构，用子节点父节点字段及数目字段确定层次
        /// 2.树型有层次结构，用层次字段确定层次
        /// </summary>
        public string TreeLevelType
        {
            // Held as a string with no check that it is "1" or "2".
            get { return treeLevelType; }
            set { treeLevelType = value; }
        }
        /// <summary>
        /// 树型结构父节点字段
        /// </summary>
        public string TreeLevelParentField
        {
            get { return treeLevelParentField; }
            set { treeLevelParentField = value; }
        }
        /// <summary>
        /// 树型结构子节点字段
        /// </summary>
        public string TreeLevelChildField
        {
            get { return treeLevelChildField; }
            set { treeLevelChildField = value; }
        }
        /// <summary>
        /// 树型结构层次字段
        /// </summary>
        public string TreeLevelField
        {
            get { return treeLevelField; }
            set { treeLevelField = value; }
        }
        /// <summary>
        /// 树型结构层次数
        /// </summary>
        public int TreeLevelNumber
        {
            get { return treeLevelNumber; }
            // Starts at 0 until set.
            set { treeLevelNumber = value; }
        }
        /// <summary>
        /// 树型结构匹配字段
        /// </summary>
        public string TreeMatchField
        {
            get { return treeMatchField; }
            set { treeMatchField = value; }
        }
        /// <summary>
        /// 树型结构匹配字段数据类型
        /// F:全拼
        /// J:简拼
        /// Y:元素
        /// </summary>
        public string TreeMatchFieldType
        {
            get { return treeMatchFieldType; }
            // The one-letter codes are stored as given; no check limits them to F, J or Y.
            set { treeMatchFieldType = value; }
        }
        /// <summary>
        /// 树型结构匹配方式
        /// Y:包含匹配
        /// N:前匹配
        /// </summary>
        public string TreeMatchType
        {
            get { return treeMatchType; }
            // Likewise unchecked; any string other than the documented Y or N is kept as is.
            set { treeMatchType = value; }
        }
        /// <summary> 
        /// 是否使用小的辅助输入法
        /// </summary> 
        public bool SmallForm
        {
            get { return smallForm; }
            // Starts false.
            set { smallForm = value; }
        }
        
        #region 专项需求相关字段

        /// <summary>
        /// Flag that starts false; this class has no logic tied to it.
        /// </summary>
        public bool Dcxm
        {
            get { return dcxm; }
            set { dcxm = value; }
        }
          
        #endregion  
        #endregion
    }  

    /// <summary>
    /// 添加辅助输入法一些特殊属性
    /// </summary>
    public class ComboBoxSelectSettingEntity : SelectSettingEntity
    {
        /// <summary>
        /// Starts false; constructing this subclass also runs the base constructor, so the
        /// inherited lists exist.
        /// </summary>
        private bool blnCheck;
        /// <summary>
        /// 隐藏字段
        /// </summary>
        private string hideField;
        /// <summary>
        /// 显示字段1
        /// </summary>
        private string displayField1;
        /// <summary>
        /// 显示字段2
        /// </summary>
        private string displayField2;
        /// <summary>
        /// 附加查询条件
        /// </summary>
        private string checkWhereClause;
        /// <summary>
        /// 附加查询排序
        /// </summary>
        private string checkOrderClause;
        /// <summary>
        /// 是否强化检索
        /// </summary>
        public bool BlnCheck
        {
            get { return blnCheck; }
            set { blnCheck = value; }
        }
        /// <summary>
        /// 隐藏字段
        /// </summary>
        public string HideField
        {
            get { return hideField; }
            set { hideField = value; }
        }
        /// <summary>
        /// 显示字段1
        /// </summary>
        public string DisplayField1
        {
            get { return displayField1; }
            set { displayField1 = value; }
        }
        /// <summary>
        /// 显示字段2
        /// </summary>
        public string DisplayField2
        {
            get { return displayField2; }
            set { displayField2 = value; }
        }
        /// <summary>
        /// 附加查询条件
        /// </summary>
        public string CheckWhereClause
        {
            get { return checkWhereClause; }
            set { checkWhereClause = value; }
        }
        /// <summary>
        /// 附加查询排序
        /// </summary>
        public string CheckOrderClause
        {
            get { return checkOrderClause; }
            set { checkOrderClause = value; }
        }
    }

    /// <summary>
    /// 辅助输入法数据字典参数编辑器【多用于选择框】
    /// </summary>
    public class MultiSelectBoxSettingEditor : UITypeEditor
    {

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {

            if (context == null || context.Instance == null)
            {
                // With no instance to edit, the base style is used, which UITypeEditor defines as
                // None, so no editor button appears.
                return base.GetEditStyle(context);
            }
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            #region 读取数据，设置属性
            IWindowsFormsEditorService edSvc = null;

            // Without a context, an instance, a provider or the editor service, the incoming value
            // is returned unchanged and nothing is edited.
            if (context != null && context.Instance != null && provider != null)
            {
                // Get Windows Forms Editor Service from Type Description Service Provider
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));


                if (edSvc != null)
                {
                    // Display the user interface for it.
                    MultiSelectBox control = (MultiSelectBox)context.Instance;
                    // The cast has no type check, so this editor only works on MultiSelectBox
                    // instances; the using block disposes the dialog whatever it returns.
                    using (FrmSelectorSetting frm = new FrmSelectorSetting(control.Setting))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // The designer assigns the returned entity back to the property;
                            // Cancel falls through and returns the old value.
                            value = frm.settingEntity;
                            return value;
                        }
                    }
                }
            }
            #endregion
            return value;
        }
    }
}
