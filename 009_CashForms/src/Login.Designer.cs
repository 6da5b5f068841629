namespace Cash.Forms
{
    partial class Login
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Cash.Forms.UserControls.CueInfo cueInfo1 = new Cash.Forms.UserControls.CueInfo();
            Cash.Forms.UserControls.CueInfo cueInfo2 = new Cash.Forms.UserControls.CueInfo();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.p_bottom = new System.Windows.Forms.Panel();
            this.p_info = new System.Windows.Forms.Panel();
            this.lbl_version = new System.Windows.Forms.Label();
            this.p_Sync = new System.Windows.Forms.Panel();
            this.lbl_SyncTitle = new System.Windows.Forms.Label();
            this.bar_updates = new System.Windows.Forms.ProgressBar();
            this.txt_pwd = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.formHead1 = new Cash.Forms.UserControls.FormHead();
            this.cmb_username = new System.Windows.Forms.ComboBox();
            this.cuer1 = new Cash.Forms.UserControls.Cuer();
            this.loginBtn = new Cash.Forms.UserControls.CustomButton();
            this.p_bottom.SuspendLayout();
            this.p_info.SuspendLayout();
            this.p_Sync.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_bottom
            // 
            this.p_bottom.Controls.Add(this.p_info);
            this.p_bottom.Controls.Add(this.p_Sync);
            this.p_bottom.Location = new System.Drawing.Point(0, 344);
            this.p_bottom.Name = "p_bottom";
            this.p_bottom.Size = new System.Drawing.Size(446, 75);
            this.p_bottom.TabIndex = 5;
            // 
            // p_info
            // 
            this.p_info.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.p_info.Controls.Add(this.lbl_version);
            this.p_info.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_info.Location = new System.Drawing.Point(0, 49);
            this.p_info.Name = "p_info";
            this.p_info.Size = new System.Drawing.Size(446, 26);
            this.p_info.TabIndex = 1;
            this.p_info.TabStop = true;
            // 
            // lbl_version
            // 
            this.lbl_version.AutoSize = true;
            this.lbl_version.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lbl_version.Location = new System.Drawing.Point(375, 10);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(59, 12);
            this.lbl_version.TabIndex = 1;
            this.lbl_version.Text = "V2.1.10.3";
            // 
            // p_Sync
            // 
            this.p_Sync.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.p_Sync.Controls.Add(this.lbl_SyncTitle);
            this.p_Sync.Controls.Add(this.bar_updates);
            this.p_Sync.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_Sync.Location = new System.Drawing.Point(0, 0);
            this.p_Sync.Name = "p_Sync";
            this.p_Sync.Size = new System.Drawing.Size(446, 49);
            this.p_Sync.TabIndex = 0;
            this.p_Sync.TabStop = true;
            // 
            // lbl_SyncTitle
            // 
            this.lbl_SyncTitle.Font = new System.Drawing.Font("宋体", 9F);
            this.lbl_SyncTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_SyncTitle.Location = new System.Drawing.Point(112, 23);
            this.lbl_SyncTitle.Name = "lbl_SyncTitle";
            this.lbl_SyncTitle.Size = new System.Drawing.Size(228, 22);
            this.lbl_SyncTitle.TabIndex = 1;
            this.lbl_SyncTitle.Text = "同步信息";
            this.lbl_SyncTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bar_updates
            // 
            this.bar_updates.Location = new System.Drawing.Point(112, 10);
            this.bar_updates.Name = "bar_updates";
            this.bar_updates.Size = new System.Drawing.Size(231, 10);
            this.bar_updates.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.bar_updates.TabIndex = 0;
            // 
            // txt_pwd
            // 
            cueInfo1.Text = "密码";
            this.cuer1.SetCue(this.txt_pwd, cueInfo1);
            this.txt_pwd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_pwd.Location = new System.Drawing.Point(112, 257);
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.PasswordChar = '*';
            this.txt_pwd.Size = new System.Drawing.Size(228, 26);
            this.txt_pwd.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Cash.Forms.Properties.Resources.login;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.formHead1);
            this.panel1.Controls.Add(this.cmb_username);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(446, 259);
            this.panel1.TabIndex = 0;
            // 
            // formHead1
            // 
            this.formHead1.BackColor = System.Drawing.Color.Transparent;
            this.formHead1.CloseImage = global::Cash.Forms.Properties.Resources.close_icon;
            this.formHead1.CloseStateBackMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.formHead1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHead1.IconPadding = 3;
            this.formHead1.Location = new System.Drawing.Point(0, 0);
            this.formHead1.MinStateImage = global::Cash.Forms.Properties.Resources.min_icon;
            this.formHead1.Name = "formHead1";
            this.formHead1.SettingImage = global::Cash.Forms.Properties.Resources.setting_icon;
            this.formHead1.Size = new System.Drawing.Size(446, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.formHead1.TabIndex = 3;
            this.formHead1.TabStop = false;
            this.formHead1.TitleFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.formHead1.SetClickEvent += new System.Action(this.OnSettingClick);
            // 
            // cmb_username
            // 
            cueInfo2.Text = "帐号";
            this.cuer1.SetCue(this.cmb_username, cueInfo2);
            this.cmb_username.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_username.FormattingEnabled = true;
            this.cmb_username.Location = new System.Drawing.Point(112, 221);
            this.cmb_username.Name = "cmb_username";
            this.cmb_username.Size = new System.Drawing.Size(228, 28);
            this.cmb_username.TabIndex = 1;
            // 
            // loginBtn
            // 
            this.loginBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.loginBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(25)))), ((int)(((byte)(36)))));
            this.loginBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.loginBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.loginBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loginBtn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.loginBtn.ForeColor = System.Drawing.Color.White;
            this.loginBtn.IsConfirm = true;
            this.loginBtn.Location = new System.Drawing.Point(112, 299);
            this.loginBtn.Name = "loginBtn";
            this.loginBtn.Size = new System.Drawing.Size(228, 39);
            this.loginBtn.TabIndex = 4;
            this.loginBtn.Text = "登  录";
            this.loginBtn.UseVisualStyleBackColor = false;
            this.loginBtn.Click += new System.EventHandler(this.OnLoginBtnClicked);
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(446, 420);
            this.ControlBox = false;
            this.Controls.Add(this.txt_pwd);
            this.Controls.Add(this.loginBtn);
            this.Controls.Add(this.p_bottom);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnLoginFormClosed);
            this.Load += new System.EventHandler(this.OnLoginWindowLoaded);
            this.p_bottom.ResumeLayout(false);
            this.p_info.ResumeLayout(false);
            this.p_info.PerformLayout();
            this.p_Sync.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmb_username;
        private System.Windows.Forms.TextBox txt_pwd;
        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Panel p_bottom;
        private System.Windows.Forms.Panel p_info;
        private System.Windows.Forms.Label lbl_version;
        private System.Windows.Forms.Panel p_Sync;
        private System.Windows.Forms.Label lbl_SyncTitle;
        private System.Windows.Forms.ProgressBar bar_updates;
        private Cash.Forms.UserControls.Cuer cuer1;
        private UserControls.CustomButton loginBtn;
    }
}
