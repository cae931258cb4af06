namespace Medical.Control.DictionarySelector
{
    partial class ComboxSelectBox
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.TextBox txtSelectBox;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbSelect;
        public System.Windows.Forms.TextBox txtCombox;

        private void InitializeComponent()
        {
            this.txtSelectBox = new System.Windows.Forms.TextBox();
            this.cmbSelect = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtCombox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtSelectBox
            // 
            this.txtSelectBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.txtSelectBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSelectBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSelectBox.Location = new System.Drawing.Point(0, 0);
            this.txtSelectBox.Name = "txtSelectBox";
            this.txtSelectBox.Size = new System.Drawing.Size(100, 21);
            this.txtSelectBox.TabIndex = 0;
            this.txtSelectBox.DoubleClick += new System.EventHandler(this.txtSelectBox_DoubleClick);
            this.txtSelectBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSelectBox_KeyDown);
            this.txtSelectBox.Leave += new System.EventHandler(this.txtSelectBox_Leave);
            this.txtSelectBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSelectBox_KeyUp);
            this.txtSelectBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSelectBox_MouseClick);
            this.txtSelectBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSelectBox_KeyPress);
            this.txtSelectBox.Enter += new System.EventHandler(this.txtSelectBox_Enter);
            // 
            // cmbSelect
            // 
            this.cmbSelect.DisplayMember = "Text";
            this.cmbSelect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSelect.DropDownHeight = 75;
            this.cmbSelect.FormattingEnabled = true;
            this.cmbSelect.IntegralHeight = false;
            this.cmbSelect.ItemHeight = 15;
            this.cmbSelect.Location = new System.Drawing.Point(0, 0);
            this.cmbSelect.MaxDropDownItems = 9;
            this.cmbSelect.Name = "cmbSelect";
            this.cmbSelect.Size = new System.Drawing.Size(100, 21);
            this.cmbSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbSelect.TabIndex = 1;
            this.cmbSelect.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.cmbSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCombox_KeyDown);
            // 
            // txtCombox
            // 
            this.txtCombox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.txtCombox.Location = new System.Drawing.Point(1, 0);
            this.txtCombox.Name = "txtCombox";
            this.txtCombox.Size = new System.Drawing.Size(85, 21);
            this.txtCombox.TabIndex = 17;
            this.txtCombox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCombox_KeyDown);
            this.txtCombox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCombox_MouseClick);
            // 
            // ComboxSelectBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtCombox);
            this.Controls.Add(this.cmbSelect);
            this.Controls.Add(this.txtSelectBox);
            this.Name = "ComboxSelectBox";
            this.Size = new System.Drawing.Size(100, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
