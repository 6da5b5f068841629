using System;
using System.Windows.Forms;
using Cash.Forms.Common;
using Cash.Forms.UserControls;
using Cash.Forms.Properties;

namespace Cash.Forms.ViewForm.SystemSetting
{
    partial class SellInfoSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbk_MatCode = new System.Windows.Forms.CheckBox();
            this.cbk_MatName = new System.Windows.Forms.CheckBox();
            this.cbk_CommonName = new System.Windows.Forms.CheckBox();
            this.cbl_Dosage = new System.Windows.Forms.CheckBox();
            this.cbk_Spec = new System.Windows.Forms.CheckBox();
            this.cbk_BatchNum = new System.Windows.Forms.CheckBox();
            this.cbk_LicenseNum = new System.Windows.Forms.CheckBox();
            this.cbk_ManufName = new System.Windows.Forms.CheckBox();
            this.cbk_UnitName = new System.Windows.Forms.CheckBox();
            this.cbk_Off = new System.Windows.Forms.CheckBox();
            this.cbk_Amount = new System.Windows.Forms.CheckBox();
            this.cbk_Price = new System.Windows.Forms.CheckBox();
            this.cbk_ShelfName = new System.Windows.Forms.CheckBox();
            this.cbk_ValidateDate = new System.Windows.Forms.CheckBox();
            this.cbk_PromStr = new System.Windows.Forms.CheckBox();
            this.cbk_CasherName = new System.Windows.Forms.CheckBox();
            this.cbk_Total = new System.Windows.Forms.CheckBox();
            this.cbk_Repeat = new System.Windows.Forms.CheckBox();
            this.cbk_OrderOff = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btSubmit = new Cash.Forms.UserControls.CustomButton();
            this.btEsc = new Cash.Forms.UserControls.CustomButton();
            this.formHead1 = new Cash.Forms.UserControls.FormHead();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbk_MatCode
            // 
            this.cbk_MatCode.AutoSize = true;
            this.cbk_MatCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_MatCode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_MatCode.Location = new System.Drawing.Point(21, 61);
            this.cbk_MatCode.Name = "cbk_MatCode";
            this.cbk_MatCode.Size = new System.Drawing.Size(84, 24);
            this.cbk_MatCode.TabIndex = 1;
            this.cbk_MatCode.Text = "商品编码";
            this.cbk_MatCode.UseVisualStyleBackColor = true;
            // 
            // cbk_MatName
            // 
            this.cbk_MatName.AutoSize = true;
            this.cbk_MatName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_MatName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_MatName.Location = new System.Drawing.Point(117, 61);
            this.cbk_MatName.Name = "cbk_MatName";
            this.cbk_MatName.Size = new System.Drawing.Size(84, 24);
            this.cbk_MatName.TabIndex = 2;
            this.cbk_MatName.Text = "商品名称";
            this.cbk_MatName.UseVisualStyleBackColor = true;
            // 
            // cbk_CommonName
            // 
            this.cbk_CommonName.AutoSize = true;
            this.cbk_CommonName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_CommonName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_CommonName.Location = new System.Drawing.Point(233, 61);
            this.cbk_CommonName.Name = "cbk_CommonName";
            this.cbk_CommonName.Size = new System.Drawing.Size(70, 24);
            this.cbk_CommonName.TabIndex = 3;
            this.cbk_CommonName.Text = "通用名";
            this.cbk_CommonName.UseVisualStyleBackColor = true;
            // 
            // cbl_Dosage
            // 
            this.cbl_Dosage.AutoSize = true;
            this.cbl_Dosage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbl_Dosage.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbl_Dosage.Location = new System.Drawing.Point(354, 61);
            this.cbl_Dosage.Name = "cbl_Dosage";
            this.cbl_Dosage.Size = new System.Drawing.Size(56, 24);
            this.cbl_Dosage.TabIndex = 4;
            this.cbl_Dosage.Text = "剂型";
            this.cbl_Dosage.UseVisualStyleBackColor = true;
            // 
            // cbk_Spec
            // 
            this.cbk_Spec.AutoSize = true;
            this.cbk_Spec.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_Spec.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_Spec.Location = new System.Drawing.Point(453, 61);
            this.cbk_Spec.Name = "cbk_Spec";
            this.cbk_Spec.Size = new System.Drawing.Size(56, 24);
            this.cbk_Spec.TabIndex = 5;
            this.cbk_Spec.Text = "规格";
            this.cbk_Spec.UseVisualStyleBackColor = true;
            // 
            // cbk_BatchNum
            // 
            this.cbk_BatchNum.AutoSize = true;
            this.cbk_BatchNum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_BatchNum.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_BatchNum.Location = new System.Drawing.Point(354, 98);
            this.cbk_BatchNum.Name = "cbk_BatchNum";
            this.cbk_BatchNum.Size = new System.Drawing.Size(56, 24);
            this.cbk_BatchNum.TabIndex = 10;
            this.cbk_BatchNum.Text = "批号";
            this.cbk_BatchNum.UseVisualStyleBackColor = true;
            // 
            // cbk_LicenseNum
            // 
            this.cbk_LicenseNum.AutoSize = true;
            this.cbk_LicenseNum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_LicenseNum.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_LicenseNum.Location = new System.Drawing.Point(233, 98);
            this.cbk_LicenseNum.Name = "cbk_LicenseNum";
            this.cbk_LicenseNum.Size = new System.Drawing.Size(84, 24);
            this.cbk_LicenseNum.TabIndex = 8;
            this.cbk_LicenseNum.Text = "批准文号";
            this.cbk_LicenseNum.UseVisualStyleBackColor = true;
            // 
            // cbk_ManufName
            // 
            this.cbk_ManufName.AutoSize = true;
            this.cbk_ManufName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_ManufName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_ManufName.Location = new System.Drawing.Point(117, 98);
            this.cbk_ManufName.Name = "cbk_ManufName";
            this.cbk_ManufName.Size = new System.Drawing.Size(118, 24);
            this.cbk_ManufName.TabIndex = 7;
            this.cbk_ManufName.Text = "生产厂家/产地";
            this.cbk_ManufName.UseVisualStyleBackColor = true;
            // 
            // cbk_UnitName
            // 
            this.cbk_UnitName.AutoSize = true;
            this.cbk_UnitName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_UnitName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_UnitName.Location = new System.Drawing.Point(21, 98);
            this.cbk_UnitName.Name = "cbk_UnitName";
            this.cbk_UnitName.Size = new System.Drawing.Size(56, 24);
            this.cbk_UnitName.TabIndex = 6;
            this.cbk_UnitName.Text = "单位";
            this.cbk_UnitName.UseVisualStyleBackColor = true;
            // 
            // cbk_Off
            // 
            this.cbk_Off.AutoSize = true;
            this.cbk_Off.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_Off.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_Off.Location = new System.Drawing.Point(453, 135);
            this.cbk_Off.Name = "cbk_Off";
            this.cbk_Off.Size = new System.Drawing.Size(70, 24);
            this.cbk_Off.TabIndex = 15;
            this.cbk_Off.Text = "行折扣";
            this.cbk_Off.UseVisualStyleBackColor = true;
            // 
            // cbk_Amount
            // 
            this.cbk_Amount.AutoSize = true;
            this.cbk_Amount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_Amount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_Amount.Location = new System.Drawing.Point(354, 135);
            this.cbk_Amount.Name = "cbk_Amount";
            this.cbk_Amount.Size = new System.Drawing.Size(56, 24);
            this.cbk_Amount.TabIndex = 14;
            this.cbk_Amount.Text = "数量";
            this.cbk_Amount.UseVisualStyleBackColor = true;
            // 
            // cbk_Price
            // 
            this.cbk_Price.AutoSize = true;
            this.cbk_Price.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_Price.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_Price.Location = new System.Drawing.Point(233, 135);
            this.cbk_Price.Name = "cbk_Price";
            this.cbk_Price.Size = new System.Drawing.Size(56, 24);
            this.cbk_Price.TabIndex = 13;
            this.cbk_Price.Text = "单价";
            this.cbk_Price.UseVisualStyleBackColor = true;
            // 
            // cbk_ShelfName
            // 
            this.cbk_ShelfName.AutoSize = true;
            this.cbk_ShelfName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_ShelfName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_ShelfName.Location = new System.Drawing.Point(117, 135);
            this.cbk_ShelfName.Name = "cbk_ShelfName";
            this.cbk_ShelfName.Size = new System.Drawing.Size(56, 24);
            this.cbk_ShelfName.TabIndex = 12;
            this.cbk_ShelfName.Text = "货位";
            this.cbk_ShelfName.UseVisualStyleBackColor = true;
            // 
            // cbk_ValidateDate
            // 
            this.cbk_ValidateDate.AutoSize = true;
            this.cbk_ValidateDate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_ValidateDate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_ValidateDate.Location = new System.Drawing.Point(21, 135);
            this.cbk_ValidateDate.Name = "cbk_ValidateDate";
            this.cbk_ValidateDate.Size = new System.Drawing.Size(84, 24);
            this.cbk_ValidateDate.TabIndex = 11;
            this.cbk_ValidateDate.Text = "有效期至";
            this.cbk_ValidateDate.UseVisualStyleBackColor = true;
            // 
            // cbk_PromStr
            // 
            this.cbk_PromStr.AutoSize = true;
            this.cbk_PromStr.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_PromStr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_PromStr.Location = new System.Drawing.Point(453, 172);
            this.cbk_PromStr.Name = "cbk_PromStr";
            this.cbk_PromStr.Size = new System.Drawing.Size(84, 24);
            this.cbk_PromStr.TabIndex = 20;
            this.cbk_PromStr.Text = "优惠活动";
            this.cbk_PromStr.UseVisualStyleBackColor = true;
            // 
            // cbk_CasherName
            // 
            this.cbk_CasherName.AutoSize = true;
            this.cbk_CasherName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_CasherName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_CasherName.Location = new System.Drawing.Point(354, 172);
            this.cbk_CasherName.Name = "cbk_CasherName";
            this.cbk_CasherName.Size = new System.Drawing.Size(70, 24);
            this.cbk_CasherName.TabIndex = 19;
            this.cbk_CasherName.Text = "营业员";
            this.cbk_CasherName.UseVisualStyleBackColor = true;
            // 
            // cbk_Total
            // 
            this.cbk_Total.AutoSize = true;
            this.cbk_Total.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_Total.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_Total.Location = new System.Drawing.Point(233, 172);
            this.cbk_Total.Name = "cbk_Total";
            this.cbk_Total.Size = new System.Drawing.Size(84, 24);
            this.cbk_Total.TabIndex = 18;
            this.cbk_Total.Text = "折后金额";
            this.cbk_Total.UseVisualStyleBackColor = true;
            // 
            // cbk_Repeat
            // 
            this.cbk_Repeat.AutoSize = true;
            this.cbk_Repeat.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_Repeat.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_Repeat.Location = new System.Drawing.Point(117, 172);
            this.cbk_Repeat.Name = "cbk_Repeat";
            this.cbk_Repeat.Size = new System.Drawing.Size(56, 24);
            this.cbk_Repeat.TabIndex = 17;
            this.cbk_Repeat.Text = "帖数";
            this.cbk_Repeat.UseVisualStyleBackColor = true;
            // 
            // cbk_OrderOff
            // 
            this.cbk_OrderOff.AutoSize = true;
            this.cbk_OrderOff.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbk_OrderOff.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbk_OrderOff.Location = new System.Drawing.Point(21, 172);
            this.cbk_OrderOff.Name = "cbk_OrderOff";
            this.cbk_OrderOff.Size = new System.Drawing.Size(84, 24);
            this.cbk_OrderOff.TabIndex = 16;
            this.cbk_OrderOff.Text = "整单折扣";
            this.cbk_OrderOff.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.panel1.Controls.Add(this.btSubmit);
            this.panel1.Controls.Add(this.btEsc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 230);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(556, 60);
            this.panel1.TabIndex = 30;
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = System.Drawing.Color.FromArgb(239, 83, 78);
            this.btSubmit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(211, 25, 36);
            this.btSubmit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(215, 53, 48);
            this.btSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(215, 53, 48);
            this.btSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSubmit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btSubmit.ForeColor = System.Drawing.Color.White;
            this.btSubmit.IsConfirm = true;
            this.btSubmit.Location = new System.Drawing.Point(294, 13);
            this.btSubmit.Margin = new System.Windows.Forms.Padding(3, 3, 18, 3);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new System.Drawing.Size(108, 35);
            this.btSubmit.TabIndex = 27;
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            this.btSubmit.Click += new System.EventHandler(this.OnSubmitClick);
            // 
            // btEsc
            // 
            this.btEsc.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btEsc.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btEsc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btEsc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btEsc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEsc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btEsc.Location = new System.Drawing.Point(423, 13);
            this.btEsc.Name = "btEsc";
            this.btEsc.Size = new System.Drawing.Size(108, 35);
            this.btEsc.TabIndex = 28;
            this.btEsc.Text = "取消";
            this.btEsc.UseVisualStyleBackColor = false;
            this.btEsc.Click += new System.EventHandler(this.OnEscClick);
            // 
            // formHead1
            // 
            this.formHead1.BackColor = System.Drawing.Color.Transparent;
            this.formHead1.BackgroundImage = global::Cash.Forms.Properties.Resources.head_1;
            this.formHead1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.formHead1.CloseIconPadding = 13;
            this.formHead1.CloseImage = global::Cash.Forms.Properties.Resources.close_icon2;
            this.formHead1.CloseStateBackMouseHover = System.Drawing.Color.FromArgb(239, 83, 78);
            this.formHead1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHead1.Location = new System.Drawing.Point(0, 0);
            this.formHead1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.formHead1.Name = "formHead1";
            this.formHead1.ShowIcon = false;
            this.formHead1.ShowMinState = false;
            this.formHead1.ShowSetting = false;
            this.formHead1.Size = new System.Drawing.Size(556, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.DimGray;
            this.formHead1.TabIndex = 29;
            this.formHead1.Title = "　销售信息设置";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // SellInfoSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.ClientSize = new System.Drawing.Size(556, 290);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formHead1);
            this.Controls.Add(this.cbk_PromStr);
            this.Controls.Add(this.cbk_CasherName);
            this.Controls.Add(this.cbk_Total);
            this.Controls.Add(this.cbk_Repeat);
            this.Controls.Add(this.cbk_OrderOff);
            this.Controls.Add(this.cbk_Off);
            this.Controls.Add(this.cbk_Amount);
            this.Controls.Add(this.cbk_Price);
            this.Controls.Add(this.cbk_ShelfName);
            this.Controls.Add(this.cbk_ValidateDate);
            this.Controls.Add(this.cbk_BatchNum);
            this.Controls.Add(this.cbk_LicenseNum);
            this.Controls.Add(this.cbk_ManufName);
            this.Controls.Add(this.cbk_UnitName);
            this.Controls.Add(this.cbk_Spec);
            this.Controls.Add(this.cbl_Dosage);
            this.Controls.Add(this.cbk_CommonName);
            this.Controls.Add(this.cbk_MatName);
            this.Controls.Add(this.cbk_MatCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SellInfoSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SellInfoSetting";
            this.Load += new System.EventHandler(this.SellInfoSetting_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox cbk_MatCode;
        private System.Windows.Forms.CheckBox cbk_MatName;
        private System.Windows.Forms.CheckBox cbk_CommonName;
        private System.Windows.Forms.CheckBox cbl_Dosage;
        private System.Windows.Forms.CheckBox cbk_Spec;
        private System.Windows.Forms.CheckBox cbk_BatchNum;
        private System.Windows.Forms.CheckBox cbk_LicenseNum;
        private System.Windows.Forms.CheckBox cbk_ManufName;
        private System.Windows.Forms.CheckBox cbk_UnitName;
        private System.Windows.Forms.CheckBox cbk_Off;
        private System.Windows.Forms.CheckBox cbk_Amount;
        private System.Windows.Forms.CheckBox cbk_Price;
        private System.Windows.Forms.CheckBox cbk_ShelfName;
        private System.Windows.Forms.CheckBox cbk_ValidateDate;
        private System.Windows.Forms.CheckBox cbk_PromStr;
        private System.Windows.Forms.CheckBox cbk_CasherName;
        private System.Windows.Forms.CheckBox cbk_Total;
        private System.Windows.Forms.CheckBox cbk_Repeat;
        private System.Windows.Forms.CheckBox cbk_OrderOff;
        private FormHead formHead1;
        private Panel panel1;
        private CustomButton btEsc;
        private CustomButton btSubmit;
    }
}
