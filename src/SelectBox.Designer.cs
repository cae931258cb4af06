namespace Medical.Control.DictionarySelector
{
    partial class SelectBox
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && this.selector != null)
            {
                this.selector.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.txtSelectBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtSelectBox
            // 
            this.txtSelectBox.BackColor = System.Drawing.SystemColors.Window;
            this.txtSelectBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSelectBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSelectBox.Location = new System.Drawing.Point(0, 0);
            this.txtSelectBox.Name = "txtSelectBox";
            this.txtSelectBox.ShortcutsEnabled = false;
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
            // SelectBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSelectBox);
            this.Name = "SelectBox";
            this.Size = new System.Drawing.Size(100, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox txtSelectBox;
    }
}
