namespace Medical.Control.DictionarySelector
{
    partial class ComboxFrmSelectorSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComboxFrmSelectorSetting));
            this.groupTable = new System.Windows.Forms.GroupBox();
            this.checkGroup = new System.Windows.Forms.GroupBox();
            this.chkCom = new System.Windows.Forms.CheckBox();
            this.cmbDisplayName2 = new System.Windows.Forms.ComboBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkOrder = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.checkWhere = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbHideName = new System.Windows.Forms.ComboBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.cmbDisplayName1 = new System.Windows.Forms.ComboBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCTable = new System.Windows.Forms.TextBox();
            this.txtTable = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.cmbIndexField2 = new System.Windows.Forms.ComboBox();
            this.cmbIndexField1 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.cmbNameField = new System.Windows.Forms.ComboBox();
            this.cmbWuBiField = new System.Windows.Forms.ComboBox();
            this.cmbPinYinField = new System.Windows.Forms.ComboBox();
            this.cmbCodeField = new System.Windows.Forms.ComboBox();
            this.radNameField = new System.Windows.Forms.RadioButton();
            this.radWuBiField = new System.Windows.Forms.RadioButton();
            this.radPinYinField = new System.Windows.Forms.RadioButton();
            this.radCodeField = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.ckcPage = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtPageCount = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txttop = new System.Windows.Forms.TextBox();
            this.keepconnection = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtDisplayWidth = new System.Windows.Forms.MaskedTextBox();
            this.grdFieldList = new System.Windows.Forms.DataGridView();
            this.FieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisplayWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsVisible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDownField = new System.Windows.Forms.Button();
            this.btnUpField = new System.Windows.Forms.Button();
            this.btnRemoveField = new System.Windows.Forms.Button();
            this.btnAddFiled = new System.Windows.Forms.Button();
            this.cmbFieldVisible = new System.Windows.Forms.ComboBox();
            this.cmbFieldCaption = new System.Windows.Forms.ComboBox();
            this.cmbFieldName = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtOrder = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtWhere = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radMatch3 = new System.Windows.Forms.RadioButton();
            this.radMatch2 = new System.Windows.Forms.RadioButton();
            this.radMatch1 = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtdisplayname = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbIdField = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbColorField = new System.Windows.Forms.ComboBox();
            this.cmbBlobField = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbSmallForm = new System.Windows.Forms.CheckBox();
            this.txtHeight = new System.Windows.Forms.MaskedTextBox();
            this.txtWidth = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkTree = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTable_Tree = new System.Windows.Forms.TextBox();
            this.btnQuery_Tree = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCTable_Tree = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbValueField_Tree = new System.Windows.Forms.ComboBox();
            this.cmbNameField_Tree = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtWhere_Tree = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtOrder_Tree = new System.Windows.Forms.TextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cmbLevelChildField_Tree = new System.Windows.Forms.ComboBox();
            this.cmbLevelParentField_Tree = new System.Windows.Forms.ComboBox();
            this.numLevel_Tree = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbLevelField_Tree = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.radLevel3_Tree = new System.Windows.Forms.RadioButton();
            this.radLevel2_Tree = new System.Windows.Forms.RadioButton();
            this.radLevel1_Tree = new System.Windows.Forms.RadioButton();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.cmbMatchFieldType_Tree = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbMatchType_Tree = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbMatchField_Tree = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.groupTree = new System.Windows.Forms.GroupBox();
            this.groupTable.SuspendLayout();
            this.checkGroup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.grpSelect.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFieldList)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLevel_Tree)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.groupTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupTable
            // 
            this.groupTable.Controls.Add(this.checkGroup);
            this.groupTable.Controls.Add(this.groupBox2);
            this.groupTable.Controls.Add(this.groupBox9);
            this.groupTable.Controls.Add(this.grpSelect);
            this.groupTable.Controls.Add(this.groupBox8);
            this.groupTable.Controls.Add(this.groupBox4);
            this.groupTable.Controls.Add(this.groupBox7);
            this.groupTable.Controls.Add(this.groupBox5);
            this.groupTable.Controls.Add(this.groupBox6);
            this.groupTable.Controls.Add(this.groupBox3);
            this.groupTable.Location = new System.Drawing.Point(1, 147);
            this.groupTable.Name = "groupTable";
            this.groupTable.Size = new System.Drawing.Size(748, 384);
            this.groupTable.TabIndex = 28;
            this.groupTable.TabStop = false;
            this.groupTable.Text = "检索表设置";
            // 
            // checkGroup
            // 
            this.checkGroup.Controls.Add(this.chkCom);
            this.checkGroup.Controls.Add(this.cmbDisplayName2);
            this.checkGroup.Controls.Add(this.radioButton3);
            this.checkGroup.Controls.Add(this.groupBox1);
            this.checkGroup.Controls.Add(this.cmbHideName);
            this.checkGroup.Controls.Add(this.radioButton2);
            this.checkGroup.Controls.Add(this.cmbDisplayName1);
            this.checkGroup.Controls.Add(this.radioButton1);
            this.checkGroup.Location = new System.Drawing.Point(4, 300);
            this.checkGroup.Name = "checkGroup";
            this.checkGroup.Size = new System.Drawing.Size(738, 78);
            this.checkGroup.TabIndex = 9;
            this.checkGroup.TabStop = false;
            this.checkGroup.Text = "下拉框管理";
            // 
            // chkCom
            // 
            this.chkCom.AutoSize = true;
            this.chkCom.Location = new System.Drawing.Point(21, 16);
            this.chkCom.Name = "chkCom";
            this.chkCom.Size = new System.Drawing.Size(84, 16);
            this.chkCom.TabIndex = 14;
            this.chkCom.Text = "启用下拉框";
            this.chkCom.UseVisualStyleBackColor = true;
            this.chkCom.CheckedChanged += new System.EventHandler(this.chkCom_CheckedChanged);
            // 
            // cmbDisplayName2
            // 
            this.cmbDisplayName2.FormattingEnabled = true;
            this.cmbDisplayName2.Location = new System.Drawing.Point(608, 16);
            this.cmbDisplayName2.Name = "cmbDisplayName2";
            this.cmbDisplayName2.Size = new System.Drawing.Size(104, 20);
            this.cmbDisplayName2.TabIndex = 13;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(543, 17);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(65, 16);
            this.radioButton3.TabIndex = 12;
            this.radioButton3.Text = "显示列2";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkOrder);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.checkWhere);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Location = new System.Drawing.Point(10, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(722, 36);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件和排序";
            // 
            // checkOrder
            // 
            this.checkOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkOrder.Location = new System.Drawing.Point(409, 11);
            this.checkOrder.Name = "checkOrder";
            this.checkOrder.Size = new System.Drawing.Size(300, 21);
            this.checkOrder.TabIndex = 3;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(343, 17);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 12);
            this.label31.TabIndex = 2;
            this.label31.Text = "排序语句：";
            // 
            // checkWhere
            // 
            this.checkWhere.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkWhere.Location = new System.Drawing.Point(70, 11);
            this.checkWhere.Name = "checkWhere";
            this.checkWhere.Size = new System.Drawing.Size(252, 21);
            this.checkWhere.TabIndex = 0;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 15);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 12);
            this.label32.TabIndex = 1;
            this.label32.Text = "条件语句：";
            // 
            // cmbHideName
            // 
            this.cmbHideName.FormattingEnabled = true;
            this.cmbHideName.Location = new System.Drawing.Point(221, 18);
            this.cmbHideName.Name = "cmbHideName";
            this.cmbHideName.Size = new System.Drawing.Size(108, 20);
            this.cmbHideName.TabIndex = 10;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(162, 18);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(59, 16);
            this.radioButton2.TabIndex = 9;
            this.radioButton2.Text = "隐藏列";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // cmbDisplayName1
            // 
            this.cmbDisplayName1.FormattingEnabled = true;
            this.cmbDisplayName1.Location = new System.Drawing.Point(417, 16);
            this.cmbDisplayName1.Name = "cmbDisplayName1";
            this.cmbDisplayName1.Size = new System.Drawing.Size(109, 20);
            this.cmbDisplayName1.TabIndex = 7;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(350, 18);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(65, 16);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.Text = "显示列1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCTable);
            this.groupBox2.Controls.Add(this.txtTable);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.btnQuery);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(5, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(407, 41);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "表设置";
            // 
            // txtCTable
            // 
            this.txtCTable.BackColor = System.Drawing.SystemColors.Window;
            this.txtCTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCTable.Location = new System.Drawing.Point(316, 17);
            this.txtCTable.Name = "txtCTable";
            this.txtCTable.ReadOnly = true;
            this.txtCTable.Size = new System.Drawing.Size(80, 21);
            this.txtCTable.TabIndex = 6;
            // 
            // txtTable
            // 
            this.txtTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTable.Location = new System.Drawing.Point(65, 15);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(100, 21);
            this.txtTable.TabIndex = 5;
            this.txtTable.Text = "PT_JHGNHB";
            this.txtTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTable_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(248, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "表中文名：";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(171, 14);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(60, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询表";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "表  名：";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cmbIndexField2);
            this.groupBox9.Controls.Add(this.cmbIndexField1);
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Location = new System.Drawing.Point(418, 8);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(324, 44);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "索引字段";
            // 
            // cmbIndexField2
            // 
            this.cmbIndexField2.FormattingEnabled = true;
            this.cmbIndexField2.Location = new System.Drawing.Point(214, 14);
            this.cmbIndexField2.Name = "cmbIndexField2";
            this.cmbIndexField2.Size = new System.Drawing.Size(104, 20);
            this.cmbIndexField2.TabIndex = 2;
            // 
            // cmbIndexField1
            // 
            this.cmbIndexField1.FormattingEnabled = true;
            this.cmbIndexField1.Location = new System.Drawing.Point(73, 13);
            this.cmbIndexField1.Name = "cmbIndexField1";
            this.cmbIndexField1.Size = new System.Drawing.Size(110, 20);
            this.cmbIndexField1.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "索引字段：";
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add(this.cmbNameField);
            this.grpSelect.Controls.Add(this.cmbWuBiField);
            this.grpSelect.Controls.Add(this.cmbPinYinField);
            this.grpSelect.Controls.Add(this.cmbCodeField);
            this.grpSelect.Controls.Add(this.radNameField);
            this.grpSelect.Controls.Add(this.radWuBiField);
            this.grpSelect.Controls.Add(this.radPinYinField);
            this.grpSelect.Controls.Add(this.radCodeField);
            this.grpSelect.Location = new System.Drawing.Point(5, 55);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(407, 60);
            this.grpSelect.TabIndex = 1;
            this.grpSelect.TabStop = false;
            this.grpSelect.Text = "查询条件字段";
            // 
            // cmbNameField
            // 
            this.cmbNameField.FormattingEnabled = true;
            this.cmbNameField.Location = new System.Drawing.Point(276, 37);
            this.cmbNameField.Name = "cmbNameField";
            this.cmbNameField.Size = new System.Drawing.Size(120, 20);
            this.cmbNameField.TabIndex = 14;
            // 
            // cmbWuBiField
            // 
            this.cmbWuBiField.FormattingEnabled = true;
            this.cmbWuBiField.Location = new System.Drawing.Point(71, 36);
            this.cmbWuBiField.Name = "cmbWuBiField";
            this.cmbWuBiField.Size = new System.Drawing.Size(120, 20);
            this.cmbWuBiField.TabIndex = 11;
            // 
            // cmbPinYinField
            // 
            this.cmbPinYinField.FormattingEnabled = true;
            this.cmbPinYinField.Location = new System.Drawing.Point(276, 12);
            this.cmbPinYinField.Name = "cmbPinYinField";
            this.cmbPinYinField.Size = new System.Drawing.Size(120, 20);
            this.cmbPinYinField.TabIndex = 8;
            // 
            // cmbCodeField
            // 
            this.cmbCodeField.FormattingEnabled = true;
            this.cmbCodeField.Location = new System.Drawing.Point(71, 12);
            this.cmbCodeField.Name = "cmbCodeField";
            this.cmbCodeField.Size = new System.Drawing.Size(120, 20);
            this.cmbCodeField.TabIndex = 5;
            // 
            // radNameField
            // 
            this.radNameField.AutoSize = true;
            this.radNameField.Location = new System.Drawing.Point(210, 38);
            this.radNameField.Name = "radNameField";
            this.radNameField.Size = new System.Drawing.Size(59, 16);
            this.radNameField.TabIndex = 12;
            this.radNameField.Text = "名称：";
            this.radNameField.UseVisualStyleBackColor = true;
            // 
            // radWuBiField
            // 
            this.radWuBiField.AutoSize = true;
            this.radWuBiField.Location = new System.Drawing.Point(6, 37);
            this.radWuBiField.Name = "radWuBiField";
            this.radWuBiField.Size = new System.Drawing.Size(71, 16);
            this.radWuBiField.TabIndex = 9;
            this.radWuBiField.Text = "五笔码：";
            this.radWuBiField.UseVisualStyleBackColor = true;
            // 
            // radPinYinField
            // 
            this.radPinYinField.AutoSize = true;
            this.radPinYinField.Checked = true;
            this.radPinYinField.Location = new System.Drawing.Point(210, 17);
            this.radPinYinField.Name = "radPinYinField";
            this.radPinYinField.Size = new System.Drawing.Size(71, 16);
            this.radPinYinField.TabIndex = 6;
            this.radPinYinField.TabStop = true;
            this.radPinYinField.Text = "拼音码：";
            this.radPinYinField.UseVisualStyleBackColor = true;
            // 
            // radCodeField
            // 
            this.radCodeField.AutoSize = true;
            this.radCodeField.Location = new System.Drawing.Point(6, 17);
            this.radCodeField.Name = "radCodeField";
            this.radCodeField.Size = new System.Drawing.Size(59, 16);
            this.radCodeField.TabIndex = 3;
            this.radCodeField.Text = "编码：";
            this.radCodeField.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.ckcPage);
            this.groupBox8.Controls.Add(this.label30);
            this.groupBox8.Controls.Add(this.txtPageCount);
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.txttop);
            this.groupBox8.Controls.Add(this.keepconnection);
            this.groupBox8.Location = new System.Drawing.Point(5, 263);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(487, 36);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "数据库连接";
            // 
            // ckcPage
            // 
            this.ckcPage.AutoSize = true;
            this.ckcPage.Location = new System.Drawing.Point(292, 13);
            this.ckcPage.Name = "ckcPage";
            this.ckcPage.Size = new System.Drawing.Size(60, 16);
            this.ckcPage.TabIndex = 5;
            this.ckcPage.Text = "不分页";
            this.ckcPage.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(367, 15);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 12);
            this.label30.TabIndex = 4;
            this.label30.Text = "每页行数：";
            // 
            // txtPageCount
            // 
            this.txtPageCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPageCount.Location = new System.Drawing.Point(433, 10);
            this.txtPageCount.Name = "txtPageCount";
            this.txtPageCount.Size = new System.Drawing.Size(51, 21);
            this.txtPageCount.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(143, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = "查询条数：";
            // 
            // txttop
            // 
            this.txttop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txttop.Location = new System.Drawing.Point(211, 10);
            this.txttop.Name = "txttop";
            this.txttop.Size = new System.Drawing.Size(58, 21);
            this.txttop.TabIndex = 1;
            this.txttop.Text = "100";
            // 
            // keepconnection
            // 
            this.keepconnection.AutoSize = true;
            this.keepconnection.Location = new System.Drawing.Point(8, 13);
            this.keepconnection.Name = "keepconnection";
            this.keepconnection.Size = new System.Drawing.Size(132, 16);
            this.keepconnection.TabIndex = 0;
            this.keepconnection.Text = "是否时时查询数据库";
            this.keepconnection.UseVisualStyleBackColor = true;
            this.keepconnection.CheckedChanged += new System.EventHandler(this.keepconnection_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtDisplayWidth);
            this.groupBox4.Controls.Add(this.grdFieldList);
            this.groupBox4.Controls.Add(this.btnDownField);
            this.groupBox4.Controls.Add(this.btnUpField);
            this.groupBox4.Controls.Add(this.btnRemoveField);
            this.groupBox4.Controls.Add(this.btnAddFiled);
            this.groupBox4.Controls.Add(this.cmbFieldVisible);
            this.groupBox4.Controls.Add(this.cmbFieldCaption);
            this.groupBox4.Controls.Add(this.cmbFieldName);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Location = new System.Drawing.Point(5, 118);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(737, 102);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "显示字段";
            // 
            // txtDisplayWidth
            // 
            this.txtDisplayWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisplayWidth.Location = new System.Drawing.Point(70, 56);
            this.txtDisplayWidth.Mask = "99999";
            this.txtDisplayWidth.Name = "txtDisplayWidth";
            this.txtDisplayWidth.Size = new System.Drawing.Size(121, 21);
            this.txtDisplayWidth.TabIndex = 28;
            this.txtDisplayWidth.Text = "80";
            this.txtDisplayWidth.ValidatingType = typeof(int);
            // 
            // grdFieldList
            // 
            this.grdFieldList.AllowDrop = true;
            this.grdFieldList.AllowUserToAddRows = false;
            this.grdFieldList.AllowUserToDeleteRows = false;
            this.grdFieldList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFieldList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldName,
            this.FieldCaption,
            this.DisplayWidth,
            this.IsVisible});
            this.grdFieldList.Location = new System.Drawing.Point(251, 12);
            this.grdFieldList.MultiSelect = false;
            this.grdFieldList.Name = "grdFieldList";
            this.grdFieldList.ReadOnly = true;
            this.grdFieldList.RowTemplate.Height = 23;
            this.grdFieldList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdFieldList.Size = new System.Drawing.Size(481, 84);
            this.grdFieldList.TabIndex = 16;
            this.grdFieldList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdFieldList_RowEnter);
            // 
            // FieldName
            // 
            this.FieldName.HeaderText = "字段名";
            this.FieldName.Name = "FieldName";
            this.FieldName.ReadOnly = true;
            this.FieldName.Width = 80;
            // 
            // FieldCaption
            // 
            this.FieldCaption.HeaderText = "显示标题";
            this.FieldCaption.Name = "FieldCaption";
            this.FieldCaption.ReadOnly = true;
            this.FieldCaption.Width = 120;
            // 
            // DisplayWidth
            // 
            this.DisplayWidth.HeaderText = "显示宽度";
            this.DisplayWidth.Name = "DisplayWidth";
            this.DisplayWidth.ReadOnly = true;
            this.DisplayWidth.Width = 80;
            // 
            // IsVisible
            // 
            this.IsVisible.HeaderText = "是否可见";
            this.IsVisible.Name = "IsVisible";
            this.IsVisible.ReadOnly = true;
            this.IsVisible.Width = 80;
            // 
            // btnDownField
            // 
            this.btnDownField.Location = new System.Drawing.Point(210, 79);
            this.btnDownField.Name = "btnDownField";
            this.btnDownField.Size = new System.Drawing.Size(21, 21);
            this.btnDownField.TabIndex = 22;
            this.btnDownField.Text = "↓";
            this.btnDownField.UseVisualStyleBackColor = true;
            this.btnDownField.Click += new System.EventHandler(this.btnDownField_Click);
            // 
            // btnUpField
            // 
            this.btnUpField.Location = new System.Drawing.Point(210, 54);
            this.btnUpField.Name = "btnUpField";
            this.btnUpField.Size = new System.Drawing.Size(21, 21);
            this.btnUpField.TabIndex = 21;
            this.btnUpField.Text = "↑";
            this.btnUpField.UseVisualStyleBackColor = true;
            this.btnUpField.Click += new System.EventHandler(this.btnUpField_Click);
            // 
            // btnRemoveField
            // 
            this.btnRemoveField.Location = new System.Drawing.Point(210, 34);
            this.btnRemoveField.Name = "btnRemoveField";
            this.btnRemoveField.Size = new System.Drawing.Size(21, 21);
            this.btnRemoveField.TabIndex = 20;
            this.btnRemoveField.Text = "←";
            this.btnRemoveField.UseVisualStyleBackColor = true;
            this.btnRemoveField.Click += new System.EventHandler(this.btnRemoveField_Click);
            // 
            // btnAddFiled
            // 
            this.btnAddFiled.Location = new System.Drawing.Point(210, 10);
            this.btnAddFiled.Name = "btnAddFiled";
            this.btnAddFiled.Size = new System.Drawing.Size(21, 21);
            this.btnAddFiled.TabIndex = 19;
            this.btnAddFiled.Text = "→";
            this.btnAddFiled.UseVisualStyleBackColor = true;
            this.btnAddFiled.Click += new System.EventHandler(this.btnAddFiled_Click);
            // 
            // cmbFieldVisible
            // 
            this.cmbFieldVisible.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFieldVisible.FormattingEnabled = true;
            this.cmbFieldVisible.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cmbFieldVisible.Location = new System.Drawing.Point(70, 80);
            this.cmbFieldVisible.Name = "cmbFieldVisible";
            this.cmbFieldVisible.Size = new System.Drawing.Size(121, 20);
            this.cmbFieldVisible.TabIndex = 18;
            // 
            // cmbFieldCaption
            // 
            this.cmbFieldCaption.FormattingEnabled = true;
            this.cmbFieldCaption.Location = new System.Drawing.Point(70, 33);
            this.cmbFieldCaption.Name = "cmbFieldCaption";
            this.cmbFieldCaption.Size = new System.Drawing.Size(121, 20);
            this.cmbFieldCaption.TabIndex = 16;
            this.cmbFieldCaption.SelectedIndexChanged += new System.EventHandler(this.cmbFieldCaption_SelectedIndexChanged);
            // 
            // cmbFieldName
            // 
            this.cmbFieldName.FormattingEnabled = true;
            this.cmbFieldName.Location = new System.Drawing.Point(70, 9);
            this.cmbFieldName.Name = "cmbFieldName";
            this.cmbFieldName.Size = new System.Drawing.Size(121, 20);
            this.cmbFieldName.TabIndex = 15;
            this.cmbFieldName.SelectedIndexChanged += new System.EventHandler(this.cmbFieldName_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "是否可见：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "显示宽度：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "显示标题：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "字段名：";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtOrder);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.txtWhere);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Location = new System.Drawing.Point(6, 225);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(487, 36);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "条件和排序";
            // 
            // txtOrder
            // 
            this.txtOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder.Location = new System.Drawing.Point(316, 11);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(160, 21);
            this.txtOrder.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(248, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "排序语句：";
            // 
            // txtWhere
            // 
            this.txtWhere.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWhere.Location = new System.Drawing.Point(70, 11);
            this.txtWhere.Name = "txtWhere";
            this.txtWhere.Size = new System.Drawing.Size(172, 21);
            this.txtWhere.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "条件语句：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radMatch3);
            this.groupBox5.Controls.Add(this.radMatch2);
            this.groupBox5.Controls.Add(this.radMatch1);
            this.groupBox5.Location = new System.Drawing.Point(499, 222);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(243, 38);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "查询匹配条件";
            // 
            // radMatch3
            // 
            this.radMatch3.AutoSize = true;
            this.radMatch3.Checked = true;
            this.radMatch3.Location = new System.Drawing.Point(169, 15);
            this.radMatch3.Name = "radMatch3";
            this.radMatch3.Size = new System.Drawing.Size(71, 16);
            this.radMatch3.TabIndex = 25;
            this.radMatch3.TabStop = true;
            this.radMatch3.Text = "完全模糊";
            this.radMatch3.UseVisualStyleBackColor = true;
            // 
            // radMatch2
            // 
            this.radMatch2.AutoSize = true;
            this.radMatch2.Location = new System.Drawing.Point(89, 15);
            this.radMatch2.Name = "radMatch2";
            this.radMatch2.Size = new System.Drawing.Size(71, 16);
            this.radMatch2.TabIndex = 24;
            this.radMatch2.Text = "前后匹配";
            this.radMatch2.UseVisualStyleBackColor = true;
            // 
            // radMatch1
            // 
            this.radMatch1.AutoSize = true;
            this.radMatch1.Location = new System.Drawing.Point(9, 16);
            this.radMatch1.Name = "radMatch1";
            this.radMatch1.Size = new System.Drawing.Size(71, 16);
            this.radMatch1.TabIndex = 23;
            this.radMatch1.Text = "向前匹配";
            this.radMatch1.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtdisplayname);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.cmbIdField);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.cmbColorField);
            this.groupBox6.Controls.Add(this.cmbBlobField);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Location = new System.Drawing.Point(418, 54);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(324, 62);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "其它字段";
            // 
            // txtdisplayname
            // 
            this.txtdisplayname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdisplayname.Location = new System.Drawing.Point(224, 39);
            this.txtdisplayname.Name = "txtdisplayname";
            this.txtdisplayname.Size = new System.Drawing.Size(94, 21);
            this.txtdisplayname.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(163, 42);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 10;
            this.label15.Text = "显示名称：";
            // 
            // cmbIdField
            // 
            this.cmbIdField.FormattingEnabled = true;
            this.cmbIdField.Location = new System.Drawing.Point(56, 14);
            this.cmbIdField.Name = "cmbIdField";
            this.cmbIdField.Size = new System.Drawing.Size(100, 20);
            this.cmbIdField.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 8;
            this.label11.Text = "ID字段：";
            // 
            // cmbColorField
            // 
            this.cmbColorField.FormattingEnabled = true;
            this.cmbColorField.Location = new System.Drawing.Point(224, 12);
            this.cmbColorField.Name = "cmbColorField";
            this.cmbColorField.Size = new System.Drawing.Size(94, 20);
            this.cmbColorField.TabIndex = 7;
            // 
            // cmbBlobField
            // 
            this.cmbBlobField.FormattingEnabled = true;
            this.cmbBlobField.Location = new System.Drawing.Point(57, 37);
            this.cmbBlobField.Name = "cmbBlobField";
            this.cmbBlobField.Size = new System.Drawing.Size(100, 20);
            this.cmbBlobField.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(187, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "颜色：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "大文本：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbSmallForm);
            this.groupBox3.Controls.Add(this.txtHeight);
            this.groupBox3.Controls.Add(this.txtWidth);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new System.Drawing.Point(498, 263);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(244, 39);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选择器大小";
            // 
            // cbSmallForm
            // 
            this.cbSmallForm.AutoSize = true;
            this.cbSmallForm.Location = new System.Drawing.Point(170, 14);
            this.cbSmallForm.Name = "cbSmallForm";
            this.cbSmallForm.Size = new System.Drawing.Size(60, 16);
            this.cbSmallForm.TabIndex = 7;
            this.cbSmallForm.Text = "小窗体";
            this.cbSmallForm.UseVisualStyleBackColor = true;
            // 
            // txtHeight
            // 
            this.txtHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeight.Location = new System.Drawing.Point(121, 12);
            this.txtHeight.Mask = "99999";
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(41, 21);
            this.txtHeight.TabIndex = 6;
            this.txtHeight.Text = "298";
            this.txtHeight.ValidatingType = typeof(int);
            // 
            // txtWidth
            // 
            this.txtWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWidth.Location = new System.Drawing.Point(37, 13);
            this.txtWidth.Mask = "99999";
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(47, 21);
            this.txtWidth.TabIndex = 5;
            this.txtWidth.Text = "412";
            this.txtWidth.ValidatingType = typeof(int);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(88, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "高度：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "宽度：";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Image = ((System.Drawing.Image)(resources.GetObject("btnSubmit.Image")));
            this.btnSubmit.Location = new System.Drawing.Point(256, 533);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 26;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSubmit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::Medical.Control.DictionarySelector.Properties.Resources.fail;
            this.btnCancel.Location = new System.Drawing.Point(404, 533);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkTree
            // 
            this.chkTree.AutoSize = true;
            this.chkTree.Location = new System.Drawing.Point(8, 13);
            this.chkTree.Name = "chkTree";
            this.chkTree.Size = new System.Drawing.Size(60, 16);
            this.chkTree.TabIndex = 0;
            this.chkTree.Text = "启用树";
            this.chkTree.UseVisualStyleBackColor = true;
            this.chkTree.CheckedChanged += new System.EventHandler(this.chkTree_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 38);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 1;
            this.label17.Text = "表名：";
            // 
            // txtTable_Tree
            // 
            this.txtTable_Tree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTable_Tree.Location = new System.Drawing.Point(44, 35);
            this.txtTable_Tree.Name = "txtTable_Tree";
            this.txtTable_Tree.Size = new System.Drawing.Size(100, 21);
            this.txtTable_Tree.TabIndex = 2;
            this.txtTable_Tree.Text = "PT_JHGNHB";
            this.txtTable_Tree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTable_Tree_KeyDown);
            // 
            // btnQuery_Tree
            // 
            this.btnQuery_Tree.Location = new System.Drawing.Point(150, 33);
            this.btnQuery_Tree.Name = "btnQuery_Tree";
            this.btnQuery_Tree.Size = new System.Drawing.Size(60, 23);
            this.btnQuery_Tree.TabIndex = 3;
            this.btnQuery_Tree.Text = "查询表";
            this.btnQuery_Tree.UseVisualStyleBackColor = true;
            this.btnQuery_Tree.Click += new System.EventHandler(this.btnQuery_Tree_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(216, 41);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 5;
            this.label18.Text = "表中文名：";
            // 
            // txtCTable_Tree
            // 
            this.txtCTable_Tree.BackColor = System.Drawing.SystemColors.Window;
            this.txtCTable_Tree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCTable_Tree.Location = new System.Drawing.Point(276, 33);
            this.txtCTable_Tree.Name = "txtCTable_Tree";
            this.txtCTable_Tree.ReadOnly = true;
            this.txtCTable_Tree.Size = new System.Drawing.Size(80, 21);
            this.txtCTable_Tree.TabIndex = 7;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 68);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 8;
            this.label19.Text = "值字段：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(189, 68);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 9;
            this.label20.Text = "名称字段：";
            // 
            // cmbValueField_Tree
            // 
            this.cmbValueField_Tree.FormattingEnabled = true;
            this.cmbValueField_Tree.Location = new System.Drawing.Point(71, 62);
            this.cmbValueField_Tree.Name = "cmbValueField_Tree";
            this.cmbValueField_Tree.Size = new System.Drawing.Size(100, 20);
            this.cmbValueField_Tree.TabIndex = 10;
            // 
            // cmbNameField_Tree
            // 
            this.cmbNameField_Tree.FormattingEnabled = true;
            this.cmbNameField_Tree.Location = new System.Drawing.Point(257, 62);
            this.cmbNameField_Tree.Name = "cmbNameField_Tree";
            this.cmbNameField_Tree.Size = new System.Drawing.Size(100, 20);
            this.cmbNameField_Tree.TabIndex = 11;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(7, 91);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 13;
            this.label22.Text = "条件语句：";
            // 
            // txtWhere_Tree
            // 
            this.txtWhere_Tree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWhere_Tree.Location = new System.Drawing.Point(72, 87);
            this.txtWhere_Tree.Name = "txtWhere_Tree";
            this.txtWhere_Tree.Size = new System.Drawing.Size(284, 21);
            this.txtWhere_Tree.TabIndex = 12;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 116);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 12);
            this.label21.TabIndex = 14;
            this.label21.Text = "排序语句：";
            // 
            // txtOrder_Tree
            // 
            this.txtOrder_Tree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder_Tree.Location = new System.Drawing.Point(71, 113);
            this.txtOrder_Tree.Name = "txtOrder_Tree";
            this.txtOrder_Tree.Size = new System.Drawing.Size(285, 21);
            this.txtOrder_Tree.TabIndex = 15;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.cmbLevelChildField_Tree);
            this.groupBox11.Controls.Add(this.cmbLevelParentField_Tree);
            this.groupBox11.Controls.Add(this.numLevel_Tree);
            this.groupBox11.Controls.Add(this.label26);
            this.groupBox11.Controls.Add(this.cmbLevelField_Tree);
            this.groupBox11.Controls.Add(this.label25);
            this.groupBox11.Controls.Add(this.label24);
            this.groupBox11.Controls.Add(this.label23);
            this.groupBox11.Controls.Add(this.radLevel3_Tree);
            this.groupBox11.Controls.Add(this.radLevel2_Tree);
            this.groupBox11.Controls.Add(this.radLevel1_Tree);
            this.groupBox11.Location = new System.Drawing.Point(362, 8);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(378, 83);
            this.groupBox11.TabIndex = 16;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "层级嵌套方式";
            // 
            // cmbLevelChildField_Tree
            // 
            this.cmbLevelChildField_Tree.FormattingEnabled = true;
            this.cmbLevelChildField_Tree.Location = new System.Drawing.Point(278, 34);
            this.cmbLevelChildField_Tree.Name = "cmbLevelChildField_Tree";
            this.cmbLevelChildField_Tree.Size = new System.Drawing.Size(97, 20);
            this.cmbLevelChildField_Tree.TabIndex = 10;
            // 
            // cmbLevelParentField_Tree
            // 
            this.cmbLevelParentField_Tree.FormattingEnabled = true;
            this.cmbLevelParentField_Tree.Location = new System.Drawing.Point(131, 34);
            this.cmbLevelParentField_Tree.Name = "cmbLevelParentField_Tree";
            this.cmbLevelParentField_Tree.Size = new System.Drawing.Size(97, 20);
            this.cmbLevelParentField_Tree.TabIndex = 9;
            // 
            // numLevel_Tree
            // 
            this.numLevel_Tree.Location = new System.Drawing.Point(278, 56);
            this.numLevel_Tree.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numLevel_Tree.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLevel_Tree.Name = "numLevel_Tree";
            this.numLevel_Tree.Size = new System.Drawing.Size(40, 21);
            this.numLevel_Tree.TabIndex = 8;
            this.numLevel_Tree.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(241, 61);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 12);
            this.label26.TabIndex = 7;
            this.label26.Text = "位数：";
            // 
            // cmbLevelField_Tree
            // 
            this.cmbLevelField_Tree.FormattingEnabled = true;
            this.cmbLevelField_Tree.Location = new System.Drawing.Point(131, 57);
            this.cmbLevelField_Tree.Name = "cmbLevelField_Tree";
            this.cmbLevelField_Tree.Size = new System.Drawing.Size(97, 20);
            this.cmbLevelField_Tree.TabIndex = 6;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(76, 61);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 5;
            this.label25.Text = "分级字段：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(229, 37);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 4;
            this.label24.Text = "子字段：";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(84, 39);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 3;
            this.label23.Text = "父字段：";
            // 
            // radLevel3_Tree
            // 
            this.radLevel3_Tree.AutoSize = true;
            this.radLevel3_Tree.Location = new System.Drawing.Point(6, 58);
            this.radLevel3_Tree.Name = "radLevel3_Tree";
            this.radLevel3_Tree.Size = new System.Drawing.Size(59, 16);
            this.radLevel3_Tree.TabIndex = 2;
            this.radLevel3_Tree.Text = "同字段";
            this.radLevel3_Tree.UseVisualStyleBackColor = true;
            // 
            // radLevel2_Tree
            // 
            this.radLevel2_Tree.AutoSize = true;
            this.radLevel2_Tree.Location = new System.Drawing.Point(6, 37);
            this.radLevel2_Tree.Name = "radLevel2_Tree";
            this.radLevel2_Tree.Size = new System.Drawing.Size(71, 16);
            this.radLevel2_Tree.TabIndex = 1;
            this.radLevel2_Tree.Text = "字段关联";
            this.radLevel2_Tree.UseVisualStyleBackColor = true;
            // 
            // radLevel1_Tree
            // 
            this.radLevel1_Tree.AutoSize = true;
            this.radLevel1_Tree.Checked = true;
            this.radLevel1_Tree.Location = new System.Drawing.Point(6, 15);
            this.radLevel1_Tree.Name = "radLevel1_Tree";
            this.radLevel1_Tree.Size = new System.Drawing.Size(35, 16);
            this.radLevel1_Tree.TabIndex = 0;
            this.radLevel1_Tree.TabStop = true;
            this.radLevel1_Tree.Text = "无";
            this.radLevel1_Tree.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.cmbMatchFieldType_Tree);
            this.groupBox12.Controls.Add(this.label29);
            this.groupBox12.Controls.Add(this.cmbMatchType_Tree);
            this.groupBox12.Controls.Add(this.label28);
            this.groupBox12.Controls.Add(this.cmbMatchField_Tree);
            this.groupBox12.Controls.Add(this.label27);
            this.groupBox12.Location = new System.Drawing.Point(362, 95);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(378, 44);
            this.groupBox12.TabIndex = 17;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "与数据表匹配方式";
            // 
            // cmbMatchFieldType_Tree
            // 
            this.cmbMatchFieldType_Tree.FormattingEnabled = true;
            this.cmbMatchFieldType_Tree.Items.AddRange(new object[] {
            "string",
            "int"});
            this.cmbMatchFieldType_Tree.Location = new System.Drawing.Point(181, 17);
            this.cmbMatchFieldType_Tree.Name = "cmbMatchFieldType_Tree";
            this.cmbMatchFieldType_Tree.Size = new System.Drawing.Size(69, 20);
            this.cmbMatchFieldType_Tree.TabIndex = 5;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(143, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 4;
            this.label29.Text = "类型：";
            // 
            // cmbMatchType_Tree
            // 
            this.cmbMatchType_Tree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMatchType_Tree.FormattingEnabled = true;
            this.cmbMatchType_Tree.Items.AddRange(new object[] {
            "向前匹配",
            "完全匹配"});
            this.cmbMatchType_Tree.Location = new System.Drawing.Point(295, 17);
            this.cmbMatchType_Tree.Name = "cmbMatchType_Tree";
            this.cmbMatchType_Tree.Size = new System.Drawing.Size(80, 20);
            this.cmbMatchType_Tree.TabIndex = 3;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(254, 21);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 2;
            this.label28.Text = "方式：";
            // 
            // cmbMatchField_Tree
            // 
            this.cmbMatchField_Tree.FormattingEnabled = true;
            this.cmbMatchField_Tree.Location = new System.Drawing.Point(39, 17);
            this.cmbMatchField_Tree.Name = "cmbMatchField_Tree";
            this.cmbMatchField_Tree.Size = new System.Drawing.Size(98, 20);
            this.cmbMatchField_Tree.TabIndex = 1;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(7, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "字段：";
            // 
            // groupTree
            // 
            this.groupTree.Controls.Add(this.groupBox12);
            this.groupTree.Controls.Add(this.groupBox11);
            this.groupTree.Controls.Add(this.txtOrder_Tree);
            this.groupTree.Controls.Add(this.label21);
            this.groupTree.Controls.Add(this.txtWhere_Tree);
            this.groupTree.Controls.Add(this.label22);
            this.groupTree.Controls.Add(this.cmbNameField_Tree);
            this.groupTree.Controls.Add(this.cmbValueField_Tree);
            this.groupTree.Controls.Add(this.label20);
            this.groupTree.Controls.Add(this.label19);
            this.groupTree.Controls.Add(this.txtCTable_Tree);
            this.groupTree.Controls.Add(this.label18);
            this.groupTree.Controls.Add(this.btnQuery_Tree);
            this.groupTree.Controls.Add(this.txtTable_Tree);
            this.groupTree.Controls.Add(this.label17);
            this.groupTree.Controls.Add(this.chkTree);
            this.groupTree.Location = new System.Drawing.Point(3, 2);
            this.groupTree.Name = "groupTree";
            this.groupTree.Size = new System.Drawing.Size(746, 143);
            this.groupTree.TabIndex = 9;
            this.groupTree.TabStop = false;
            this.groupTree.Text = "检索树设置";
            // 
            // ComboxFrmSelectorSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 562);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.groupTree);
            this.Controls.Add(this.groupTable);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComboxFrmSelectorSetting";
            this.Text = "辅助输入法设置";
            this.groupTable.ResumeLayout(false);
            this.checkGroup.ResumeLayout(false);
            this.checkGroup.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.grpSelect.ResumeLayout(false);
            this.grpSelect.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFieldList)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLevel_Tree)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupTree.ResumeLayout(false);
            this.groupTree.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupTable;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtCTable;
        private System.Windows.Forms.TextBox txtTable;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ComboBox cmbIndexField2;
        private System.Windows.Forms.ComboBox cmbIndexField1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox grpSelect;
        private System.Windows.Forms.ComboBox cmbNameField;
        private System.Windows.Forms.ComboBox cmbWuBiField;
        private System.Windows.Forms.ComboBox cmbPinYinField;
        private System.Windows.Forms.ComboBox cmbCodeField;
        private System.Windows.Forms.RadioButton radNameField;
        private System.Windows.Forms.RadioButton radWuBiField;
        private System.Windows.Forms.RadioButton radPinYinField;
        private System.Windows.Forms.RadioButton radCodeField;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txttop;
        private System.Windows.Forms.CheckBox keepconnection;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.MaskedTextBox txtDisplayWidth;
        private System.Windows.Forms.DataGridView grdFieldList;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsVisible;
        private System.Windows.Forms.Button btnDownField;
        private System.Windows.Forms.Button btnUpField;
        private System.Windows.Forms.Button btnRemoveField;
        private System.Windows.Forms.Button btnAddFiled;
        private System.Windows.Forms.ComboBox cmbFieldVisible;
        private System.Windows.Forms.ComboBox cmbFieldCaption;
        private System.Windows.Forms.ComboBox cmbFieldName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txtOrder;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtWhere;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radMatch3;
        private System.Windows.Forms.RadioButton radMatch2;
        private System.Windows.Forms.RadioButton radMatch1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtdisplayname;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbIdField;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbColorField;
        private System.Windows.Forms.ComboBox cmbBlobField;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.MaskedTextBox txtHeight;
        private System.Windows.Forms.MaskedTextBox txtWidth;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtPageCount;
        private System.Windows.Forms.CheckBox ckcPage;
        private System.Windows.Forms.CheckBox cbSmallForm;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox checkGroup;
        private System.Windows.Forms.ComboBox cmbHideName;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.ComboBox cmbDisplayName1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.ComboBox cmbDisplayName2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox checkOrder;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox checkWhere;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox chkCom;
        private System.Windows.Forms.CheckBox chkTree;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtTable_Tree;
        private System.Windows.Forms.Button btnQuery_Tree;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtCTable_Tree;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbValueField_Tree;
        private System.Windows.Forms.ComboBox cmbNameField_Tree;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtWhere_Tree;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtOrder_Tree;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.ComboBox cmbLevelChildField_Tree;
        private System.Windows.Forms.ComboBox cmbLevelParentField_Tree;
        private System.Windows.Forms.NumericUpDown numLevel_Tree;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbLevelField_Tree;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.RadioButton radLevel3_Tree;
        private System.Windows.Forms.RadioButton radLevel2_Tree;
        private System.Windows.Forms.RadioButton radLevel1_Tree;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ComboBox cmbMatchFieldType_Tree;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cmbMatchType_Tree;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cmbMatchField_Tree;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox groupTree;
    }
}
