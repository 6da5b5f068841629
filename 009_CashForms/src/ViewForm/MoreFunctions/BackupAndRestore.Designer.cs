namespace Cash.Forms.ViewForm.MoreFunctions
{
    partial class BackupAndRestore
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
            this.btn_Ok = new Cash.Forms.UserControls.CustomButton();
            this.btn_Select = new Cash.Forms.UserControls.CustomButton();
            this.formHead1 = new Cash.Forms.UserControls.FormHead();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.lbl_ToolTip = new System.Windows.Forms.Label();
            this.rdb_restore = new System.Windows.Forms.RadioButton();
            this.rdb_back = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_Ok.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(25)))), ((int)(((byte)(36)))));
            this.btn_Ok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btn_Ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Ok.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_Ok.ForeColor = System.Drawing.Color.White;
            this.btn_Ok.IsConfirm = true;
            this.btn_Ok.Location = new System.Drawing.Point(307, 129);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(108, 35);
            this.btn_Ok.TabIndex = 8;
            this.btn_Ok.Text = "确定(Enter)";
            this.btn_Ok.UseVisualStyleBackColor = false;
            this.btn_Ok.Click += new System.EventHandler(this.OnSubmitClick);
            // 
            // btn_Select
            // 
            this.btn_Select.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_Select.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Select.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Select.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Select.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Select.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_Select.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Select.Location = new System.Drawing.Point(178, 129);
            this.btn_Select.Margin = new System.Windows.Forms.Padding(3, 3, 18, 3);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(108, 35);
            this.btn_Select.TabIndex = 7;
            this.btn_Select.Text = "浏览(F)";
            this.btn_Select.UseVisualStyleBackColor = false;
            this.btn_Select.Click += new System.EventHandler(this.OnPathSelectClick);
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
            this.formHead1.Size = new System.Drawing.Size(450, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.Gray;
            this.formHead1.TabIndex = 6;
            this.formHead1.Title = "\u3000备份还原";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // txt_path
            // 
            this.txt_path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_path.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txt_path.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_path.Location = new System.Drawing.Point(108, 84);
            this.txt_path.Name = "txt_path";
            this.txt_path.ReadOnly = true;
            this.txt_path.Size = new System.Drawing.Size(302, 26);
            this.txt_path.TabIndex = 3;
            // 
            // lbl_ToolTip
            // 
            this.lbl_ToolTip.AutoSize = true;
            this.lbl_ToolTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_ToolTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_ToolTip.Location = new System.Drawing.Point(37, 86);
            this.lbl_ToolTip.Name = "lbl_ToolTip";
            this.lbl_ToolTip.Size = new System.Drawing.Size(79, 20);
            this.lbl_ToolTip.TabIndex = 2;
            this.lbl_ToolTip.Text = "选择路径：";
            // 
            // rdb_restore
            // 
            this.rdb_restore.AutoSize = true;
            this.rdb_restore.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdb_restore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rdb_restore.Location = new System.Drawing.Point(108, 48);
            this.rdb_restore.Name = "rdb_restore";
            this.rdb_restore.Size = new System.Drawing.Size(55, 24);
            this.rdb_restore.TabIndex = 1;
            this.rdb_restore.TabStop = true;
            this.rdb_restore.Text = "还原";
            this.rdb_restore.UseVisualStyleBackColor = true;
            // 
            // rdb_back
            // 
            this.rdb_back.AutoSize = true;
            this.rdb_back.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdb_back.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rdb_back.Location = new System.Drawing.Point(37, 48);
            this.rdb_back.Name = "rdb_back";
            this.rdb_back.Size = new System.Drawing.Size(55, 24);
            this.rdb_back.TabIndex = 0;
            this.rdb_back.TabStop = true;
            this.rdb_back.Text = "备份";
            this.rdb_back.UseVisualStyleBackColor = true;
            this.rdb_back.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // BackupAndRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(450, 177);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Select);
            this.Controls.Add(this.formHead1);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.lbl_ToolTip);
            this.Controls.Add(this.rdb_restore);
            this.Controls.Add(this.rdb_back);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BackupAndRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BackupAndRestore";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rdb_back;
        private System.Windows.Forms.RadioButton rdb_restore;
        private System.Windows.Forms.Label lbl_ToolTip;
        private System.Windows.Forms.TextBox txt_path;
        private Cash.Forms.UserControls.FormHead formHead1;
        private Cash.Forms.UserControls.CustomButton btn_Select;
        private Cash.Forms.UserControls.CustomButton btn_Ok;
    }
}
