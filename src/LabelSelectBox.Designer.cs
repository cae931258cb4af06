namespace Medical.Control.DictionarySelector
{
    partial class LabelSelectBox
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uc_Label = new System.Windows.Forms.Label();
            this.uc_txt = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // txtSelectBox
            // 
            this.txtSelectBox.Dock = System.Windows.Forms.DockStyle.None;
            this.txtSelectBox.Location = new System.Drawing.Point(74, 0);
            this.txtSelectBox.Size = new System.Drawing.Size(70, 21);
            this.txtSelectBox.Visible = false;
            // 
            // uc_Label
            // 
            this.uc_Label.AutoSize = true;
            this.uc_Label.Location = new System.Drawing.Point(4, 4);
            this.uc_Label.Name = "uc_Label";
            this.uc_Label.Size = new System.Drawing.Size(65, 12);
            this.uc_Label.TabIndex = 1;
            this.uc_Label.Text = "辅助输入法";
            this.uc_Label.TextChanged += new System.EventHandler(this.uc_Label_TextChanged);
            // 
            // uc_txt
            // 
            this.uc_txt.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.uc_txt.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.uc_txt.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.uc_txt.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.uc_txt.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.uc_txt.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.uc_txt.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.Class = "TextBoxBorder";
            this.uc_txt.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.uc_txt.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.uc_txt.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.uc_txt.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.uc_txt.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.uc_txt.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.uc_txt.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.uc_txt.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.uc_txt.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            this.uc_txt.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.uc_txt.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.uc_txt.Location = new System.Drawing.Point(75, 0);
            this.uc_txt.Name = "uc_txt";
            this.uc_txt.RenderMode = DevComponents.DotNetBar.eRenderMode.Office2007;
            this.uc_txt.Size = new System.Drawing.Size(69, 21);
            this.uc_txt.TabIndex = 2;
            this.uc_txt.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            this.uc_txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uc_txt_KeyDown);
            // 
            // LabelSelectBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uc_txt);
            this.Controls.Add(this.uc_Label);
            this.Name = "LabelSelectBox";
            this.Size = new System.Drawing.Size(144, 21);
            this.SizeChanged += new System.EventHandler(this.LabelSelectBox_SizeChanged);
            this.Controls.SetChildIndex(this.txtSelectBox, 0);
            this.Controls.SetChildIndex(this.uc_Label, 0);
            this.Controls.SetChildIndex(this.uc_txt, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label uc_Label;
        public DevComponents.DotNetBar.Controls.TextBoxX uc_txt;
    }
}
