namespace Cash.Forms.ViewForm.SystemSetting
{
    partial class SystemSettingMenu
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
            this.btn_SystemSettings = new Cash.Forms.UserControls.CustomButton();
            this.btn_About = new Cash.Forms.UserControls.CustomButton();
            this.SuspendLayout();
            // 
            // btn_SystemSettings
            // 
            this.btn_SystemSettings.BackColor = System.Drawing.Color.White;
            this.btn_SystemSettings.FlatAppearance.BorderSize = 0;
            this.btn_SystemSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_SystemSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SystemSettings.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_SystemSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btn_SystemSettings.Location = new System.Drawing.Point(1, 1);
            this.btn_SystemSettings.Name = "btn_SystemSettings";
            this.btn_SystemSettings.Size = new System.Drawing.Size(138, 41);
            this.btn_SystemSettings.TabIndex = 0;
            this.btn_SystemSettings.Text = "系统设置";
            this.btn_SystemSettings.UseVisualStyleBackColor = false;
            this.btn_SystemSettings.Click += new System.EventHandler(this.OnMenuClick);
            // 
            // btn_About
            // 
            this.btn_About.BackColor = System.Drawing.Color.White;
            this.btn_About.FlatAppearance.BorderSize = 0;
            this.btn_About.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_About.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_About.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_About.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btn_About.Location = new System.Drawing.Point(1, 42);
            this.btn_About.Name = "btn_About";
            this.btn_About.Size = new System.Drawing.Size(138, 41);
            this.btn_About.TabIndex = 1;
            this.btn_About.Text = "关于我们";
            this.btn_About.UseVisualStyleBackColor = false;
            this.btn_About.Click += new System.EventHandler(this.OnMenuClick);
            // 
            // SystemSettingMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(140, 84);
            this.Controls.Add(this.btn_About);
            this.Controls.Add(this.btn_SystemSettings);
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SystemSettingMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SystemSettingMenu";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cash.Forms.UserControls.CustomButton btn_SystemSettings;
        private Cash.Forms.UserControls.CustomButton btn_About;
    }
}
