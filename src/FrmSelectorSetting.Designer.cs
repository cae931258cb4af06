namespace Medical.Control.DictionarySelector
{
    partial class FrmSelectorSetting
    {
        /// <summary>
        /// 设计器变量。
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectorSetting));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txttop = new System.Windows.Forms.TextBox();
            this.keepconnection = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtOrder = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtWhere = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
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
            this.txtHeight = new System.Windows.Forms.MaskedTextBox();
            this.txtWidth = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radMatch3 = new System.Windows.Forms.RadioButton();
            this.radMatch2 = new System.Windows.Forms.RadioButton();
            this.radMatch1 = new System.Windows.Forms.RadioButton();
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
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.cmbNameField = new System.Windows.Forms.ComboBox();
            this.cmbWuBiField = new System.Windows.Forms.ComboBox();
            this.cmbPinYinField = new System.Windows.Forms.ComboBox();
            this.cmbCodeField = new System.Windows.Forms.ComboBox();
            this.radNameField = new System.Windows.Forms.RadioButton();
            this.radWuBiField = new System.Windows.Forms.RadioButton();
            this.radPinYinField = new System.Windows.Forms.RadioButton();
            this.radCodeField = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbCTable = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbTable = new System.Windows.Forms.ComboBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFieldList)).BeginInit();
            this.grpSelect.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.grpSelect);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(1, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(471, 514);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询显示设置";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.txttop);
            this.groupBox8.Controls.Add(this.keepconnection);
            this.groupBox8.Location = new System.Drawing.Point(6, 454);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(459, 54);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "数据库连接";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(180, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = "查询条数：";
            // 
            // txttop
            // 
            this.txttop.Location = new System.Drawing.Point(251, 18);
            this.txttop.Name = "txttop";
            this.txttop.Size = new System.Drawing.Size(100, 21);
            this.txttop.TabIndex = 1;
            this.txttop.Text = "100";
            // 
            // keepconnection
            // 
            this.keepconnection.AutoSize = true;
            this.keepconnection.Location = new System.Drawing.Point(9, 23);
            this.keepconnection.Name = "keepconnection";
            this.keepconnection.Size = new System.Drawing.Size(132, 16);
            this.keepconnection.TabIndex = 0;
            this.keepconnection.Text = "是否时时查询数据库";
            this.keepconnection.UseVisualStyleBackColor = true;
            this.keepconnection.CheckedChanged += new System.EventHandler(this.keepconnection_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtOrder);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.txtWhere);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Location = new System.Drawing.Point(6, 347);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(459, 53);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "条件和排序";
            // 
            // txtOrder
            // 
            this.txtOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrder.Location = new System.Drawing.Point(301, 20);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(150, 21);
            this.txtOrder.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(241, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "排序语句：";
            // 
            // txtWhere
            // 
            this.txtWhere.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWhere.Location = new System.Drawing.Point(68, 20);
            this.txtWhere.Name = "txtWhere";
            this.txtWhere.Size = new System.Drawing.Size(150, 21);
            this.txtWhere.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "条件语句：";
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
            this.groupBox6.Location = new System.Drawing.Point(6, 272);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(459, 69);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "其它字段";
            // 
            // txtdisplayname
            // 
            this.txtdisplayname.Location = new System.Drawing.Point(351, 45);
            this.txtdisplayname.Name = "txtdisplayname";
            this.txtdisplayname.Size = new System.Drawing.Size(100, 21);
            this.txtdisplayname.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(290, 48);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 10;
            this.label15.Text = "显示名称：";
            // 
            // cmbIdField
            // 
            this.cmbIdField.FormattingEnabled = true;
            this.cmbIdField.Location = new System.Drawing.Point(56, 18);
            this.cmbIdField.Name = "cmbIdField";
            this.cmbIdField.Size = new System.Drawing.Size(100, 20);
            this.cmbIdField.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 26);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 8;
            this.label11.Text = "ID字段：";
            // 
            // cmbColorField
            // 
            this.cmbColorField.FormattingEnabled = true;
            this.cmbColorField.Location = new System.Drawing.Point(351, 18);
            this.cmbColorField.Name = "cmbColorField";
            this.cmbColorField.Size = new System.Drawing.Size(100, 20);
            this.cmbColorField.TabIndex = 7;
            // 
            // cmbBlobField
            // 
            this.cmbBlobField.FormattingEnabled = true;
            this.cmbBlobField.Location = new System.Drawing.Point(54, 41);
            this.cmbBlobField.Name = "cmbBlobField";
            this.cmbBlobField.Size = new System.Drawing.Size(100, 20);
            this.cmbBlobField.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(314, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "颜色：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "大文本：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtHeight);
            this.groupBox3.Controls.Add(this.txtWidth);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new System.Drawing.Point(264, 403);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(201, 45);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选择器大小";
            // 
            // txtHeight
            // 
            this.txtHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeight.Location = new System.Drawing.Point(144, 18);
            this.txtHeight.Mask = "99999";
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(50, 21);
            this.txtHeight.TabIndex = 6;
            this.txtHeight.Text = "298";
            this.txtHeight.ValidatingType = typeof(int);
            // 
            // txtWidth
            // 
            this.txtWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWidth.Location = new System.Drawing.Point(47, 19);
            this.txtWidth.Mask = "99999";
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(50, 21);
            this.txtWidth.TabIndex = 5;
            this.txtWidth.Text = "412";
            this.txtWidth.ValidatingType = typeof(int);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(106, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "高度：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "宽度：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radMatch3);
            this.groupBox5.Controls.Add(this.radMatch2);
            this.groupBox5.Controls.Add(this.radMatch1);
            this.groupBox5.Location = new System.Drawing.Point(6, 403);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(252, 45);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "查询匹配条件";
            // 
            // radMatch3
            // 
            this.radMatch3.AutoSize = true;
            this.radMatch3.Location = new System.Drawing.Point(169, 19);
            this.radMatch3.Name = "radMatch3";
            this.radMatch3.Size = new System.Drawing.Size(71, 16);
            this.radMatch3.TabIndex = 25;
            this.radMatch3.Text = "完全模糊";
            this.radMatch3.UseVisualStyleBackColor = true;
            // 
            // radMatch2
            // 
            this.radMatch2.AutoSize = true;
            this.radMatch2.Location = new System.Drawing.Point(89, 19);
            this.radMatch2.Name = "radMatch2";
            this.radMatch2.Size = new System.Drawing.Size(71, 16);
            this.radMatch2.TabIndex = 24;
            this.radMatch2.Text = "前后匹配";
            this.radMatch2.UseVisualStyleBackColor = true;
            // 
            // radMatch1
            // 
            this.radMatch1.AutoSize = true;
            this.radMatch1.Location = new System.Drawing.Point(9, 20);
            this.radMatch1.Name = "radMatch1";
            this.radMatch1.Size = new System.Drawing.Size(71, 16);
            this.radMatch1.TabIndex = 23;
            this.radMatch1.Text = "向前匹配";
            this.radMatch1.UseVisualStyleBackColor = true;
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
            this.groupBox4.Location = new System.Drawing.Point(6, 144);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(459, 122);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "显示字段";
            // 
            // txtDisplayWidth
            // 
            this.txtDisplayWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisplayWidth.Location = new System.Drawing.Point(70, 68);
            this.txtDisplayWidth.Mask = "99999";
            this.txtDisplayWidth.Name = "txtDisplayWidth";
            this.txtDisplayWidth.Size = new System.Drawing.Size(80, 21);
            this.txtDisplayWidth.TabIndex = 28;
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
            this.grdFieldList.Location = new System.Drawing.Point(200, 12);
            this.grdFieldList.MultiSelect = false;
            this.grdFieldList.Name = "grdFieldList";
            this.grdFieldList.ReadOnly = true;
            this.grdFieldList.RowTemplate.Height = 23;
            this.grdFieldList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdFieldList.Size = new System.Drawing.Size(251, 102);
            this.grdFieldList.TabIndex = 16;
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
            this.FieldCaption.Width = 80;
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
            this.btnDownField.Location = new System.Drawing.Point(162, 93);
            this.btnDownField.Name = "btnDownField";
            this.btnDownField.Size = new System.Drawing.Size(21, 21);
            this.btnDownField.TabIndex = 22;
            this.btnDownField.Text = "↓";
            this.btnDownField.UseVisualStyleBackColor = true;
            this.btnDownField.Click += new System.EventHandler(this.btnDownField_Click);
            // 
            // btnUpField
            // 
            this.btnUpField.Location = new System.Drawing.Point(162, 66);
            this.btnUpField.Name = "btnUpField";
            this.btnUpField.Size = new System.Drawing.Size(21, 21);
            this.btnUpField.TabIndex = 21;
            this.btnUpField.Text = "↑";
            this.btnUpField.UseVisualStyleBackColor = true;
            this.btnUpField.Click += new System.EventHandler(this.btnUpField_Click);
            // 
            // btnRemoveField
            // 
            this.btnRemoveField.Location = new System.Drawing.Point(162, 40);
            this.btnRemoveField.Name = "btnRemoveField";
            this.btnRemoveField.Size = new System.Drawing.Size(21, 21);
            this.btnRemoveField.TabIndex = 20;
            this.btnRemoveField.Text = "←";
            this.btnRemoveField.UseVisualStyleBackColor = true;
            this.btnRemoveField.Click += new System.EventHandler(this.btnRemoveField_Click);
            // 
            // btnAddFiled
            // 
            this.btnAddFiled.Location = new System.Drawing.Point(162, 13);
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
            this.cmbFieldVisible.Location = new System.Drawing.Point(70, 94);
            this.cmbFieldVisible.Name = "cmbFieldVisible";
            this.cmbFieldVisible.Size = new System.Drawing.Size(80, 20);
            this.cmbFieldVisible.TabIndex = 18;
            // 
            // cmbFieldCaption
            // 
            this.cmbFieldCaption.FormattingEnabled = true;
            this.cmbFieldCaption.Location = new System.Drawing.Point(70, 39);
            this.cmbFieldCaption.Name = "cmbFieldCaption";
            this.cmbFieldCaption.Size = new System.Drawing.Size(80, 20);
            this.cmbFieldCaption.TabIndex = 16;
            this.cmbFieldCaption.SelectedIndexChanged += new System.EventHandler(this.cmbFieldCaption_SelectedIndexChanged);
            // 
            // cmbFieldName
            // 
            this.cmbFieldName.FormattingEnabled = true;
            this.cmbFieldName.Location = new System.Drawing.Point(70, 12);
            this.cmbFieldName.Name = "cmbFieldName";
            this.cmbFieldName.Size = new System.Drawing.Size(80, 20);
            this.cmbFieldName.TabIndex = 15;
            this.cmbFieldName.SelectedIndexChanged += new System.EventHandler(this.cmbFieldName_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "是否可见：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "显示宽度：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "显示标题：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "字段名：";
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
            this.grpSelect.Location = new System.Drawing.Point(6, 67);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(459, 72);
            this.grpSelect.TabIndex = 1;
            this.grpSelect.TabStop = false;
            this.grpSelect.Text = "查询条件字段";
            // 
            // cmbNameField
            // 
            this.cmbNameField.FormattingEnabled = true;
            this.cmbNameField.Location = new System.Drawing.Point(331, 43);
            this.cmbNameField.Name = "cmbNameField";
            this.cmbNameField.Size = new System.Drawing.Size(120, 20);
            this.cmbNameField.TabIndex = 14;
            // 
            // cmbWuBiField
            // 
            this.cmbWuBiField.FormattingEnabled = true;
            this.cmbWuBiField.Location = new System.Drawing.Point(71, 42);
            this.cmbWuBiField.Name = "cmbWuBiField";
            this.cmbWuBiField.Size = new System.Drawing.Size(120, 20);
            this.cmbWuBiField.TabIndex = 11;
            // 
            // cmbPinYinField
            // 
            this.cmbPinYinField.FormattingEnabled = true;
            this.cmbPinYinField.Location = new System.Drawing.Point(331, 14);
            this.cmbPinYinField.Name = "cmbPinYinField";
            this.cmbPinYinField.Size = new System.Drawing.Size(120, 20);
            this.cmbPinYinField.TabIndex = 8;
            // 
            // cmbCodeField
            // 
            this.cmbCodeField.FormattingEnabled = true;
            this.cmbCodeField.Location = new System.Drawing.Point(71, 14);
            this.cmbCodeField.Name = "cmbCodeField";
            this.cmbCodeField.Size = new System.Drawing.Size(120, 20);
            this.cmbCodeField.TabIndex = 5;
            // 
            // radNameField
            // 
            this.radNameField.AutoSize = true;
            this.radNameField.Location = new System.Drawing.Point(254, 43);
            this.radNameField.Name = "radNameField";
            this.radNameField.Size = new System.Drawing.Size(59, 16);
            this.radNameField.TabIndex = 12;
            this.radNameField.Text = "名称：";
            this.radNameField.UseVisualStyleBackColor = true;
            // 
            // radWuBiField
            // 
            this.radWuBiField.AutoSize = true;
            this.radWuBiField.Location = new System.Drawing.Point(6, 48);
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
            this.radPinYinField.Location = new System.Drawing.Point(254, 19);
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
            this.radCodeField.Location = new System.Drawing.Point(6, 19);
            this.radCodeField.Name = "radCodeField";
            this.radCodeField.Size = new System.Drawing.Size(59, 16);
            this.radCodeField.TabIndex = 3;
            this.radCodeField.Text = "编码：";
            this.radCodeField.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbCTable);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cmbTable);
            this.groupBox2.Controls.Add(this.btnQuery);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(6, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(459, 48);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "表设置";
            // 
            // cmbCTable
            // 
            this.cmbCTable.Enabled = false;
            this.cmbCTable.FormattingEnabled = true;
            this.cmbCTable.Location = new System.Drawing.Point(243, 15);
            this.cmbCTable.Name = "cmbCTable";
            this.cmbCTable.Size = new System.Drawing.Size(121, 20);
            this.cmbCTable.TabIndex = 5;
            this.cmbCTable.SelectedIndexChanged += new System.EventHandler(this.btnQuery_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(180, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "表中文名：";
            // 
            // cmbTable
            // 
            this.cmbTable.FormattingEnabled = true;
            this.cmbTable.Location = new System.Drawing.Point(54, 15);
            this.cmbTable.Name = "cmbTable";
            this.cmbTable.Size = new System.Drawing.Size(120, 20);
            this.cmbTable.TabIndex = 2;
            this.cmbTable.SelectedIndexChanged += new System.EventHandler(this.cmbTable_SelectedIndexChanged);
            this.cmbTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTable_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(377, 13);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询字典";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "表  名：";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Image = ((System.Drawing.Image)(resources.GetObject("btnSubmit.Image")));
            this.btnSubmit.Location = new System.Drawing.Point(106, 520);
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
            this.btnCancel.Location = new System.Drawing.Point(250, 520);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSelectorSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 555);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectorSetting";
            this.Text = "辅助输入法设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFieldList)).EndInit();
            this.grpSelect.ResumeLayout(false);
            this.grpSelect.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox grpSelect;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radCodeField;
        private System.Windows.Forms.RadioButton radNameField;
        private System.Windows.Forms.RadioButton radWuBiField;
        private System.Windows.Forms.RadioButton radPinYinField;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbFieldCaption;
        private System.Windows.Forms.ComboBox cmbFieldName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnDownField;
        private System.Windows.Forms.Button btnUpField;
        private System.Windows.Forms.Button btnRemoveField;
        private System.Windows.Forms.Button btnAddFiled;
        private System.Windows.Forms.ComboBox cmbFieldVisible;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radMatch3;
        private System.Windows.Forms.RadioButton radMatch2;
        private System.Windows.Forms.RadioButton radMatch1;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView grdFieldList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox txtWidth;
        private System.Windows.Forms.MaskedTextBox txtHeight;
        private System.Windows.Forms.ComboBox cmbCodeField;
        private System.Windows.Forms.ComboBox cmbNameField;
        private System.Windows.Forms.ComboBox cmbWuBiField;
        private System.Windows.Forms.ComboBox cmbPinYinField;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsVisible;
        private System.Windows.Forms.ComboBox cmbBlobField;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtDisplayWidth;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cmbColorField;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txtWhere;
        private System.Windows.Forms.ComboBox cmbTable;
        private System.Windows.Forms.ComboBox cmbCTable;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbIdField;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtOrder;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txttop;
        private System.Windows.Forms.CheckBox keepconnection;
        private System.Windows.Forms.TextBox txtdisplayname;
        private System.Windows.Forms.Label label15;
    }
}
