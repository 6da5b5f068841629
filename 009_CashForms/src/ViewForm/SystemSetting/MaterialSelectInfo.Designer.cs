namespace Cash.Forms.ViewForm.SystemSetting
{
    partial class MaterialSelectInfo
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
            this.formHead1 = new Cash.Forms.UserControls.FormHead();
            this.cbk_MatCode = new System.Windows.Forms.CheckBox();
            this.cbk_MatName = new System.Windows.Forms.CheckBox();
            this.cbk_CommonName = new System.Windows.Forms.CheckBox();
            this.cbk_Spec = new System.Windows.Forms.CheckBox();
            this.cbk_ManufName = new System.Windows.Forms.CheckBox();
            this.cbk_UnitName = new System.Windows.Forms.CheckBox();
            this.cbk_Retail = new System.Windows.Forms.CheckBox();
            this.cbk_Amount = new System.Windows.Forms.CheckBox();
            this.btEsc = new Cash.Forms.UserControls.CustomButton();
            this.btSubmit = new Cash.Forms.UserControls.CustomButton();
            this.SuspendLayout();
            // 
            // formHead1
            // 
            this.formHead1.BackColor = System.Drawing.Color.Transparent;
            this.formHead1.BackgroundImage = global::Cash.Forms.Properties.Resources.head_1;
            this.formHead1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.formHead1.CloseIconPadding = 13;
            this.formHead1.CloseImage = global::Cash.Forms.Properties.Resources.close_icon2;
            this.formHead1.CloseStateBackMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.formHead1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHead1.Location = new System.Drawing.Point(0, 0);
            this.formHead1.Name = "formHead1";
            this.formHead1.ShowIcon = false;
            this.formHead1.ShowMinState = false;
            this.formHead1.ShowSetting = false;
            this.formHead1.Size = new System.Drawing.Size(420, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.Gray;
            this.formHead1.TabIndex = 0;
            this.formHead1.Title = "\u3000商品检索信息设置";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // cbk_MatCode
            // 
            this.cbk_MatCode.AutoSize = true;
            this.cbk_MatCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_MatCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbk_MatCode.Location = new System.Drawing.Point(21, 58);
            this.cbk_MatCode.Name = "cbk_MatCode";
            this.cbk_MatCode.Size = new System.Drawing.Size(90, 24);
            this.cbk_MatCode.TabIndex = 1;
            this.cbk_MatCode.Text = "商品编码";
            this.cbk_MatCode.UseVisualStyleBackColor = true;
            // 
            // cbk_MatName
            // 
            this.cbk_MatName.AutoSize = true;
            this.cbk_MatName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_MatName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbk_MatName.Location = new System.Drawing.Point(119, 58);
            this.cbk_MatName.Name = "cbk_MatName";
            this.cbk_MatName.Size = new System.Drawing.Size(90, 24);
            this.cbk_MatName.TabIndex = 2;
            this.cbk_MatName.Text = "商品名称";
            this.cbk_MatName.UseVisualStyleBackColor = true;
            // 
            // cbk_CommonName
            // 
            this.cbk_CommonName.AutoSize = true;
            this.cbk_CommonName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_CommonName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbk_CommonName.Location = new System.Drawing.Point(217, 58);
            this.cbk_CommonName.Name = "cbk_CommonName";
            this.cbk_CommonName.Size = new System.Drawing.Size(90, 24);
            this.cbk_CommonName.TabIndex = 3;
            this.cbk_CommonName.Text = "通用名";
            this.cbk_CommonName.UseVisualStyleBackColor = true;
            // 
            // cbk_Spec
            // 
            this.cbk_Spec.AutoSize = true;
            this.cbk_Spec.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_Spec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbk_Spec.Location = new System.Drawing.Point(315, 58);
            this.cbk_Spec.Name = "cbk_Spec";
            this.cbk_Spec.Size = new System.Drawing.Size(90, 24);
            this.cbk_Spec.TabIndex = 4;
            this.cbk_Spec.Text = "规格";
            this.cbk_Spec.UseVisualStyleBackColor = true;
            // 
            // cbk_ManufName
            // 
            this.cbk_ManufName.AutoSize = true;
            this.cbk_ManufName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_ManufName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbk_ManufName.Location = new System.Drawing.Point(21, 94);
            this.cbk_ManufName.Name = "cbk_ManufName";
            this.cbk_ManufName.Size = new System.Drawing.Size(90, 24);
            this.cbk_ManufName.TabIndex = 5;
            this.cbk_ManufName.Text = "生产厂家";
            this.cbk_ManufName.UseVisualStyleBackColor = true;
            // 
            // cbk_UnitName
            // 
            this.cbk_UnitName.AutoSize = true;
            this.cbk_UnitName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_UnitName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbk_UnitName.Location = new System.Drawing.Point(119, 94);
            this.cbk_UnitName.Name = "cbk_UnitName";
            this.cbk_UnitName.Size = new System.Drawing.Size(90, 24);
            this.cbk_UnitName.TabIndex = 6;
            this.cbk_UnitName.Text = "单位";
            this.cbk_UnitName.UseVisualStyleBackColor = true;
            // 
            // cbk_Retail
            // 
            this.cbk_Retail.AutoSize = true;
            this.cbk_Retail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_Retail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbk_Retail.Location = new System.Drawing.Point(217, 94);
            this.cbk_Retail.Name = "cbk_Retail";
            this.cbk_Retail.Size = new System.Drawing.Size(90, 24);
            this.cbk_Retail.TabIndex = 7;
            this.cbk_Retail.Text = "零售价";
            this.cbk_Retail.UseVisualStyleBackColor = true;
            // 
            // cbk_Amount
            // 
            this.cbk_Amount.AutoSize = true;
            this.cbk_Amount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_Amount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbk_Amount.Location = new System.Drawing.Point(315, 94);
            this.cbk_Amount.Name = "cbk_Amount";
            this.cbk_Amount.Size = new System.Drawing.Size(90, 24);
            this.cbk_Amount.TabIndex = 8;
            this.cbk_Amount.Text = "库存";
            this.cbk_Amount.UseVisualStyleBackColor = true;
            // 
            // btEsc
            // 
            this.btEsc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btEsc.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btEsc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btEsc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btEsc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEsc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btEsc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btEsc.Location = new System.Drawing.Point(160, 155);
            this.btEsc.Name = "btEsc";
            this.btEsc.Size = new System.Drawing.Size(108, 35);
            this.btEsc.TabIndex = 9;
            this.btEsc.Text = "取消(Esc)";
            this.btEsc.UseVisualStyleBackColor = false;
            this.btEsc.Click += new System.EventHandler(this.OnEscClick);
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btSubmit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(25)))), ((int)(((byte)(36)))));
            this.btSubmit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSubmit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btSubmit.ForeColor = System.Drawing.Color.White;
            this.btSubmit.IsConfirm = true;
            this.btSubmit.Location = new System.Drawing.Point(290, 155);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new System.Drawing.Size(108, 35);
            this.btSubmit.TabIndex = 10;
            this.btSubmit.Text = "确定(Enter)";
            this.btSubmit.UseVisualStyleBackColor = false;
            this.btSubmit.Click += new System.EventHandler(this.OnSubmitClick);
            // 
            // MaterialSelectInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 210);
            this.Controls.Add(this.btSubmit);
            this.Controls.Add(this.btEsc);
            this.Controls.Add(this.cbk_Amount);
            this.Controls.Add(this.cbk_Retail);
            this.Controls.Add(this.cbk_UnitName);
            this.Controls.Add(this.cbk_ManufName);
            this.Controls.Add(this.cbk_Spec);
            this.Controls.Add(this.cbk_CommonName);
            this.Controls.Add(this.cbk_MatName);
            this.Controls.Add(this.cbk_MatCode);
            this.Controls.Add(this.formHead1);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MaterialSelectInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MaterialSelectInfo";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.CheckBox cbk_MatCode;
        private System.Windows.Forms.CheckBox cbk_MatName;
        private System.Windows.Forms.CheckBox cbk_CommonName;
        private System.Windows.Forms.CheckBox cbk_Spec;
        private System.Windows.Forms.CheckBox cbk_ManufName;
        private System.Windows.Forms.CheckBox cbk_UnitName;
        private System.Windows.Forms.CheckBox cbk_Retail;
        private System.Windows.Forms.CheckBox cbk_Amount;
        private Cash.Forms.UserControls.CustomButton btEsc;
        private Cash.Forms.UserControls.CustomButton btSubmit;
    }
}
