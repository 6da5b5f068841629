namespace Cash.Forms.ViewForm.DataSyn
{
    partial class DataSyncSelect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel5 = new System.Windows.Forms.Panel();
            this.btn_Cancel = new Cash.Forms.UserControls.CustomButton();
            this.btn_OK = new Cash.Forms.UserControls.CustomButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ckb_Repertory = new System.Windows.Forms.CheckBox();
            this.ckb_Mat = new System.Windows.Forms.CheckBox();
            this.ckb_Storage = new System.Windows.Forms.CheckBox();
            this.ckb_Piats = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ckb_Sales = new System.Windows.Forms.CheckBox();
            this.ckb_Shelves = new System.Windows.Forms.CheckBox();
            this.ckb_Unit = new System.Windows.Forms.CheckBox();
            this.ckb_PWJJ = new System.Windows.Forms.CheckBox();
            this.ckb_SYY = new System.Windows.Forms.CheckBox();
            this.ckb_TJZC = new System.Windows.Forms.CheckBox();
            this.ckb_CXXX = new System.Windows.Forms.CheckBox();
            this.ckb_TJSP = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ckb_Vip = new System.Windows.Forms.CheckBox();
            this.ckb_VipType = new System.Windows.Forms.CheckBox();
            this.ckb_VipDay = new System.Windows.Forms.CheckBox();
            this.ckb_VipInfo = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ckb_Org = new System.Windows.Forms.CheckBox();
            this.ckb_Pharmacy = new System.Windows.Forms.CheckBox();
            this.ckb_Users = new System.Windows.Forms.CheckBox();
            this.ckb_UserRole = new System.Windows.Forms.CheckBox();
            this.ckb_Department = new System.Windows.Forms.CheckBox();
            this.formHead1 = new Cash.Forms.UserControls.FormHead();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.panel5.Controls.Add(this.btn_Cancel);
            this.panel5.Controls.Add(this.btn_OK);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 329);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(473, 60);
            this.panel5.TabIndex = 20;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Cancel.Location = new System.Drawing.Point(343, 13);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(108, 35);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_OK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(25)))), ((int)(((byte)(36)))));
            this.btn_OK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btn_OK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_OK.ForeColor = System.Drawing.Color.White;
            this.btn_OK.IsConfirm = true;
            this.btn_OK.Location = new System.Drawing.Point(214, 13);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(3, 3, 18, 3);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(108, 35);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.OnOkClick);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ckb_Repertory);
            this.panel4.Controls.Add(this.ckb_Mat);
            this.panel4.Controls.Add(this.ckb_Storage);
            this.panel4.Controls.Add(this.ckb_Piats);
            this.panel4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel4.Location = new System.Drawing.Point(20, 244);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(433, 54);
            this.panel4.TabIndex = 18;
            // 
            // ckb_Repertory
            // 
            this.ckb_Repertory.AutoSize = true;
            this.ckb_Repertory.Location = new System.Drawing.Point(16, 3);
            this.ckb_Repertory.Name = "ckb_Repertory";
            this.ckb_Repertory.Size = new System.Drawing.Size(98, 24);
            this.ckb_Repertory.TabIndex = 14;
            this.ckb_Repertory.Text = "商品和库存";
            this.ckb_Repertory.UseVisualStyleBackColor = true;
            this.ckb_Repertory.CheckedChanged += new System.EventHandler(this.OnGroupCheckedChanged);
            // 
            // ckb_Mat
            // 
            this.ckb_Mat.AutoSize = true;
            this.ckb_Mat.Location = new System.Drawing.Point(36, 25);
            this.ckb_Mat.Name = "ckb_Mat";
            this.ckb_Mat.Size = new System.Drawing.Size(84, 24);
            this.ckb_Mat.TabIndex = 11;
            this.ckb_Mat.Text = "商品信息";
            this.ckb_Mat.UseVisualStyleBackColor = true;
            this.ckb_Mat.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_Storage
            // 
            this.ckb_Storage.AutoSize = true;
            this.ckb_Storage.Location = new System.Drawing.Point(143, 25);
            this.ckb_Storage.Name = "ckb_Storage";
            this.ckb_Storage.Size = new System.Drawing.Size(84, 24);
            this.ckb_Storage.TabIndex = 12;
            this.ckb_Storage.Text = "库存信息";
            this.ckb_Storage.UseVisualStyleBackColor = true;
            this.ckb_Storage.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_Piats
            // 
            this.ckb_Piats.AutoSize = true;
            this.ckb_Piats.Location = new System.Drawing.Point(228, 25);
            this.ckb_Piats.Name = "ckb_Piats";
            this.ckb_Piats.Size = new System.Drawing.Size(98, 24);
            this.ckb_Piats.TabIndex = 13;
            this.ckb_Piats.Text = "电子监管码";
            this.ckb_Piats.UseVisualStyleBackColor = true;
            this.ckb_Piats.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ckb_Sales);
            this.panel3.Controls.Add(this.ckb_Shelves);
            this.panel3.Controls.Add(this.ckb_Unit);
            this.panel3.Controls.Add(this.ckb_PWJJ);
            this.panel3.Controls.Add(this.ckb_SYY);
            this.panel3.Controls.Add(this.ckb_TJZC);
            this.panel3.Controls.Add(this.ckb_CXXX);
            this.panel3.Controls.Add(this.ckb_TJSP);
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel3.Location = new System.Drawing.Point(20, 163);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(433, 82);
            this.panel3.TabIndex = 17;
            // 
            // ckb_Sales
            // 
            this.ckb_Sales.AutoSize = true;
            this.ckb_Sales.Location = new System.Drawing.Point(16, 3);
            this.ckb_Sales.Name = "ckb_Sales";
            this.ckb_Sales.Size = new System.Drawing.Size(84, 24);
            this.ckb_Sales.TabIndex = 12;
            this.ckb_Sales.Text = "商品设置";
            this.ckb_Sales.UseVisualStyleBackColor = true;
            this.ckb_Sales.CheckedChanged += new System.EventHandler(this.OnGroupCheckedChanged);
            // 
            // ckb_Shelves
            // 
            this.ckb_Shelves.AutoSize = true;
            this.ckb_Shelves.Location = new System.Drawing.Point(36, 29);
            this.ckb_Shelves.Name = "ckb_Shelves";
            this.ckb_Shelves.Size = new System.Drawing.Size(56, 24);
            this.ckb_Shelves.TabIndex = 6;
            this.ckb_Shelves.Text = "货位";
            this.ckb_Shelves.UseVisualStyleBackColor = true;
            this.ckb_Shelves.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_Unit
            // 
            this.ckb_Unit.AutoSize = true;
            this.ckb_Unit.Location = new System.Drawing.Point(143, 29);
            this.ckb_Unit.Name = "ckb_Unit";
            this.ckb_Unit.Size = new System.Drawing.Size(56, 24);
            this.ckb_Unit.TabIndex = 7;
            this.ckb_Unit.Text = "单位";
            this.ckb_Unit.UseVisualStyleBackColor = true;
            this.ckb_Unit.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_PWJJ
            // 
            this.ckb_PWJJ.AutoSize = true;
            this.ckb_PWJJ.Location = new System.Drawing.Point(321, 29);
            this.ckb_PWJJ.Name = "ckb_PWJJ";
            this.ckb_PWJJ.Size = new System.Drawing.Size(84, 24);
            this.ckb_PWJJ.TabIndex = 8;
            this.ckb_PWJJ.Text = "配伍禁忌";
            this.ckb_PWJJ.UseVisualStyleBackColor = true;
            this.ckb_PWJJ.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_SYY
            // 
            this.ckb_SYY.AutoSize = true;
            this.ckb_SYY.Location = new System.Drawing.Point(228, 29);
            this.ckb_SYY.Name = "ckb_SYY";
            this.ckb_SYY.Size = new System.Drawing.Size(70, 24);
            this.ckb_SYY.TabIndex = 9;
            this.ckb_SYY.Text = "慎用药";
            this.ckb_SYY.UseVisualStyleBackColor = true;
            this.ckb_SYY.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_TJZC
            // 
            this.ckb_TJZC.AutoSize = true;
            this.ckb_TJZC.Location = new System.Drawing.Point(36, 55);
            this.ckb_TJZC.Name = "ckb_TJZC";
            this.ckb_TJZC.Size = new System.Drawing.Size(84, 24);
            this.ckb_TJZC.TabIndex = 10;
            this.ckb_TJZC.Text = "特价政策";
            this.ckb_TJZC.UseVisualStyleBackColor = true;
            this.ckb_TJZC.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_CXXX
            // 
            this.ckb_CXXX.AutoSize = true;
            this.ckb_CXXX.Location = new System.Drawing.Point(228, 55);
            this.ckb_CXXX.Name = "ckb_CXXX";
            this.ckb_CXXX.Size = new System.Drawing.Size(84, 24);
            this.ckb_CXXX.TabIndex = 13;
            this.ckb_CXXX.Text = "促销信息";
            this.ckb_CXXX.UseVisualStyleBackColor = true;
            this.ckb_CXXX.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_TJSP
            // 
            this.ckb_TJSP.AutoSize = true;
            this.ckb_TJSP.Location = new System.Drawing.Point(143, 55);
            this.ckb_TJSP.Name = "ckb_TJSP";
            this.ckb_TJSP.Size = new System.Drawing.Size(84, 24);
            this.ckb_TJSP.TabIndex = 11;
            this.ckb_TJSP.Text = "特价商品";
            this.ckb_TJSP.UseVisualStyleBackColor = true;
            this.ckb_TJSP.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ckb_Vip);
            this.panel2.Controls.Add(this.ckb_VipType);
            this.panel2.Controls.Add(this.ckb_VipDay);
            this.panel2.Controls.Add(this.ckb_VipInfo);
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel2.Location = new System.Drawing.Point(20, 111);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(433, 53);
            this.panel2.TabIndex = 16;
            // 
            // ckb_Vip
            // 
            this.ckb_Vip.AutoSize = true;
            this.ckb_Vip.Location = new System.Drawing.Point(16, 3);
            this.ckb_Vip.Name = "ckb_Vip";
            this.ckb_Vip.Size = new System.Drawing.Size(84, 24);
            this.ckb_Vip.TabIndex = 11;
            this.ckb_Vip.Text = "会员信息";
            this.ckb_Vip.UseVisualStyleBackColor = true;
            this.ckb_Vip.CheckedChanged += new System.EventHandler(this.OnGroupCheckedChanged);
            // 
            // ckb_VipType
            // 
            this.ckb_VipType.AutoSize = true;
            this.ckb_VipType.Location = new System.Drawing.Point(36, 27);
            this.ckb_VipType.Name = "ckb_VipType";
            this.ckb_VipType.Size = new System.Drawing.Size(84, 24);
            this.ckb_VipType.TabIndex = 6;
            this.ckb_VipType.Text = "会员类型";
            this.ckb_VipType.UseVisualStyleBackColor = true;
            this.ckb_VipType.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_VipDay
            // 
            this.ckb_VipDay.AutoSize = true;
            this.ckb_VipDay.Location = new System.Drawing.Point(143, 27);
            this.ckb_VipDay.Name = "ckb_VipDay";
            this.ckb_VipDay.Size = new System.Drawing.Size(70, 24);
            this.ckb_VipDay.TabIndex = 7;
            this.ckb_VipDay.Text = "会员日";
            this.ckb_VipDay.UseVisualStyleBackColor = true;
            this.ckb_VipDay.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_VipInfo
            // 
            this.ckb_VipInfo.AutoSize = true;
            this.ckb_VipInfo.Location = new System.Drawing.Point(228, 27);
            this.ckb_VipInfo.Name = "ckb_VipInfo";
            this.ckb_VipInfo.Size = new System.Drawing.Size(84, 24);
            this.ckb_VipInfo.TabIndex = 9;
            this.ckb_VipInfo.Text = "会员信息";
            this.ckb_VipInfo.UseVisualStyleBackColor = true;
            this.ckb_VipInfo.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ckb_Org);
            this.panel1.Controls.Add(this.ckb_Pharmacy);
            this.panel1.Controls.Add(this.ckb_Users);
            this.panel1.Controls.Add(this.ckb_UserRole);
            this.panel1.Controls.Add(this.ckb_Department);
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel1.Location = new System.Drawing.Point(20, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(433, 54);
            this.panel1.TabIndex = 15;
            // 
            // ckb_Org
            // 
            this.ckb_Org.AutoSize = true;
            this.ckb_Org.Location = new System.Drawing.Point(16, 3);
            this.ckb_Org.Name = "ckb_Org";
            this.ckb_Org.Size = new System.Drawing.Size(84, 24);
            this.ckb_Org.TabIndex = 10;
            this.ckb_Org.Text = "组织机构";
            this.ckb_Org.UseVisualStyleBackColor = true;
            this.ckb_Org.CheckedChanged += new System.EventHandler(this.OnGroupCheckedChanged);
            // 
            // ckb_Pharmacy
            // 
            this.ckb_Pharmacy.AutoSize = true;
            this.ckb_Pharmacy.Location = new System.Drawing.Point(36, 29);
            this.ckb_Pharmacy.Name = "ckb_Pharmacy";
            this.ckb_Pharmacy.Size = new System.Drawing.Size(84, 24);
            this.ckb_Pharmacy.TabIndex = 1;
            this.ckb_Pharmacy.Text = "企业信息";
            this.ckb_Pharmacy.UseVisualStyleBackColor = true;
            this.ckb_Pharmacy.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_Users
            // 
            this.ckb_Users.AutoSize = true;
            this.ckb_Users.Location = new System.Drawing.Point(143, 29);
            this.ckb_Users.Name = "ckb_Users";
            this.ckb_Users.Size = new System.Drawing.Size(56, 24);
            this.ckb_Users.TabIndex = 2;
            this.ckb_Users.Text = "用户";
            this.ckb_Users.UseVisualStyleBackColor = true;
            this.ckb_Users.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_UserRole
            // 
            this.ckb_UserRole.AutoSize = true;
            this.ckb_UserRole.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ckb_UserRole.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ckb_UserRole.Location = new System.Drawing.Point(321, 29);
            this.ckb_UserRole.Name = "ckb_UserRole";
            this.ckb_UserRole.Size = new System.Drawing.Size(56, 24);
            this.ckb_UserRole.TabIndex = 3;
            this.ckb_UserRole.Text = "角色";
            this.ckb_UserRole.UseVisualStyleBackColor = true;
            this.ckb_UserRole.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
            // 
            // ckb_Department
            // 
            this.ckb_Department.AutoSize = true;
            this.ckb_Department.Location = new System.Drawing.Point(228, 29);
            this.ckb_Department.Name = "ckb_Department";
            this.ckb_Department.Size = new System.Drawing.Size(56, 24);
            this.ckb_Department.TabIndex = 4;
            this.ckb_Department.Text = "部门";
            this.ckb_Department.UseVisualStyleBackColor = true;
            this.ckb_Department.CheckedChanged += new System.EventHandler(this.OnItemCheckedChanged);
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
            this.formHead1.Size = new System.Drawing.Size(473, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.DimGray;
            this.formHead1.TabIndex = 19;
            this.formHead1.Title = "\u3000同步内容";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // DataSyncSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(473, 389);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.formHead1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DataSyncSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DataSyncSelect";
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox ckb_Department;
        private System.Windows.Forms.CheckBox ckb_UserRole;
        private System.Windows.Forms.CheckBox ckb_Users;
        private System.Windows.Forms.CheckBox ckb_Pharmacy;
        private System.Windows.Forms.CheckBox ckb_VipInfo;
        private System.Windows.Forms.CheckBox ckb_VipDay;
        private System.Windows.Forms.CheckBox ckb_VipType;
        private System.Windows.Forms.CheckBox ckb_CXXX;
        private System.Windows.Forms.CheckBox ckb_TJSP;
        private System.Windows.Forms.CheckBox ckb_TJZC;
        private System.Windows.Forms.CheckBox ckb_SYY;
        private System.Windows.Forms.CheckBox ckb_PWJJ;
        private System.Windows.Forms.CheckBox ckb_Unit;
        private System.Windows.Forms.CheckBox ckb_Shelves;
        private System.Windows.Forms.CheckBox ckb_Piats;
        private System.Windows.Forms.CheckBox ckb_Storage;
        private System.Windows.Forms.CheckBox ckb_Mat;
        private Cash.Forms.UserControls.CustomButton btn_OK;
        private Cash.Forms.UserControls.CustomButton btn_Cancel;
        private System.Windows.Forms.CheckBox ckb_Org;
        private System.Windows.Forms.CheckBox ckb_Vip;
        private System.Windows.Forms.CheckBox ckb_Sales;
        private System.Windows.Forms.CheckBox ckb_Repertory;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Panel panel5;
    }
}
