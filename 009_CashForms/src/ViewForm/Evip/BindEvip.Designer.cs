namespace Cash.Forms.ViewForm.Evip
{
    partial class BindEvip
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeaderCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            Cash.Forms.UserControls.CueInfo cueInfo = new Cash.Forms.UserControls.CueInfo();
            this.dataSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btSubmit = new Cash.Forms.UserControls.CustomButton();
            this.btEsc = new Cash.Forms.UserControls.CustomButton();
            this.btSelect = new System.Windows.Forms.Button();
            this.dataView = new System.Windows.Forms.DataGridView();
            this.BindAction = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eVipCardCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.pagingTools1 = new Cash.Forms.UserControls.PagingTools();
            this.formHead1 = new Cash.Forms.UserControls.FormHead();
            this.lMessage = new System.Windows.Forms.Label();
            this.cuer1 = new Cash.Forms.UserControls.Cuer();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.panel1.Controls.Add(this.btSubmit);
            this.panel1.Controls.Add(this.btEsc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 432);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(654, 60);
            this.panel1.TabIndex = 64;
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = System.Drawing.Color.FromArgb(239, 83, 78);
            this.btSubmit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(211, 25, 36);
            this.btSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSubmit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btSubmit.ForeColor = System.Drawing.Color.White;
            this.btSubmit.IsConfirm = true;
            this.btSubmit.Location = new System.Drawing.Point(309, 13);
            this.btSubmit.Margin = new System.Windows.Forms.Padding(3, 3, 18, 3);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new System.Drawing.Size(108, 34);
            this.btSubmit.TabIndex = 7;
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            this.btSubmit.Click += new System.EventHandler(this.OnSubmitClick);
            // 
            // btEsc
            // 
            this.btEsc.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btEsc.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btEsc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEsc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btEsc.ForeColor = System.Drawing.Color.Black;
            this.btEsc.Location = new System.Drawing.Point(438, 13);
            this.btEsc.Name = "btEsc";
            this.btEsc.Size = new System.Drawing.Size(108, 34);
            this.btEsc.TabIndex = 8;
            this.btEsc.Text = "取消";
            this.btEsc.UseVisualStyleBackColor = false;
            this.btEsc.Click += new System.EventHandler(this.OnEscClick);
            // 
            // btSelect
            // 
            this.btSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelect.BackColor = System.Drawing.Color.FromArgb(238, 83, 78);
            this.btSelect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(211, 25, 36);
            this.btSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelect.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSelect.ForeColor = System.Drawing.Color.White;
            this.btSelect.Location = new System.Drawing.Point(535, 70);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(100, 30);
            this.btSelect.TabIndex = 9;
            this.btSelect.Text = "查询";
            this.btSelect.UseVisualStyleBackColor = false;
            this.btSelect.Click += new System.EventHandler(this.OnSelClick);
            // 
            // dataView
            // 
            this.dataView.AllowUserToAddRows = false;
            this.dataView.AllowUserToDeleteRows = false;
            this.dataView.AllowUserToOrderColumns = true;
            alternatingCellStyle.BackColor = System.Drawing.Color.FromArgb(228, 240, 220);
            alternatingCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            alternatingCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 231, 185);
            alternatingCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataView.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dataView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataView.AutoGenerateColumns = false;
            this.dataView.BackgroundColor = System.Drawing.Color.White;
            columnHeaderCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeaderCellStyle.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            columnHeaderCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            columnHeaderCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            columnHeaderCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            columnHeaderCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataView.ColumnHeadersDefaultCellStyle = columnHeaderCellStyle;
            this.dataView.ColumnHeadersHeight = 30;
            this.dataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BindAction,
            this.Column1,
            this.eVipCardCode,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dataView.DataSource = this.dataSource;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            defaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 231, 185);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataView.DefaultCellStyle = defaultCellStyle;
            this.dataView.EnableHeadersVisualStyles = false;
            this.dataView.Location = new System.Drawing.Point(17, 112);
            this.dataView.MultiSelect = false;
            this.dataView.Name = "dataView";
            this.dataView.ReadOnly = true;
            rowHeaderCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            rowHeaderCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 231, 185);
            rowHeaderCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            rowHeaderCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataView.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dataView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataView.RowTemplate.Height = 42;
            this.dataView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataView.Size = new System.Drawing.Size(618, 273);
            this.dataView.TabIndex = 0;
            this.dataView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellClick);
            this.dataView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnCellMouseDoubleClick);
            this.dataView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnChanged);
            this.dataView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnChanged);
            this.dataView.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.OnRowStateChanged);
            // 
            // BindAction
            // 
            this.BindAction.HeaderText = "操作";
            this.BindAction.Name = "BindAction";
            this.BindAction.ReadOnly = true;
            this.BindAction.Text = "绑定";
            this.BindAction.UseColumnTextForButtonValue = true;
            this.BindAction.Width = 50;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "CardCode";
            this.Column1.FillWeight = 87.05584F;
            this.Column1.HeaderText = "卡号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 83;
            // 
            // eVipCardCode
            // 
            this.eVipCardCode.DataPropertyName = "evipCardCode";
            this.eVipCardCode.FillWeight = 87.05584F;
            this.eVipCardCode.HeaderText = "e会员卡号";
            this.eVipCardCode.Name = "eVipCardCode";
            this.eVipCardCode.ReadOnly = true;
            this.eVipCardCode.Visible = false;
            this.eVipCardCode.Width = 83;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "credit";
            this.Column2.FillWeight = 87.05584F;
            this.Column2.HeaderText = "积分";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 83;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Value";
            this.Column3.FillWeight = 87.05584F;
            this.Column3.HeaderText = "储值";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 84;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "FullName";
            this.Column4.FillWeight = 87.05584F;
            this.Column4.HeaderText = "姓名";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 83;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Mobile";
            this.Column5.FillWeight = 87.05584F;
            this.Column5.HeaderText = "手机";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 83;
            // 
            // tbCode
            // 
            this.tbCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cueInfo.Text = "会员卡号/手机号";
            this.cuer1.SetCue(this.tbCode, cueInfo);
            this.tbCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbCode.Location = new System.Drawing.Point(17, 75);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(512, 23);
            this.tbCode.TabIndex = 2;
            // 
            // pagingTools1
            // 
            this.pagingTools1.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.pagingTools1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pagingTools1.Location = new System.Drawing.Point(99, 388);
            this.pagingTools1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pagingTools1.Name = "pagingTools1";
            this.pagingTools1.Size = new System.Drawing.Size(542, 41);
            this.pagingTools1.TabIndex = 65;
            // 
            // formHead1
            // 
            this.formHead1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.formHead1.CloseStateBackMouseHover = System.Drawing.Color.FromArgb(239, 83, 78);
            this.formHead1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHead1.Location = new System.Drawing.Point(0, 0);
            this.formHead1.Name = "formHead1";
            this.formHead1.ShowMinState = false;
            this.formHead1.ShowSetting = false;
            this.formHead1.Size = new System.Drawing.Size(654, 32);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.FromArgb(33, 255, 255, 255);
            this.formHead1.TabIndex = 66;
            this.formHead1.Title = "会员卡绑定";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lMessage
            // 
            this.lMessage.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lMessage.Location = new System.Drawing.Point(25, 35);
            this.lMessage.Name = "lMessage";
            this.lMessage.Size = new System.Drawing.Size(610, 37);
            this.lMessage.TabIndex = 67;
            this.lMessage.Text = "会员卡绑定";
            this.lMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BindEvip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(654, 492);
            this.Controls.Add(this.lMessage);
            this.Controls.Add(this.formHead1);
            this.Controls.Add(this.pagingTools1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.dataView);
            this.Controls.Add(this.tbCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BindEvip";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择VIP用户";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BindEvip_FormClosing);
            this.Load += new System.EventHandler(this.BindEvip_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.DataGridView dataView;
        private System.Windows.Forms.BindingSource dataSource;
        private Cash.Forms.UserControls.CustomButton btSubmit;
        private Cash.Forms.UserControls.CustomButton btEsc;
        private System.Windows.Forms.Button btSelect;
        private System.Windows.Forms.Panel panel1;
        private Cash.Forms.UserControls.PagingTools pagingTools1;
        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Label lMessage;
        private Cash.Forms.UserControls.Cuer cuer1;
        private System.Windows.Forms.DataGridViewButtonColumn BindAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn eVipCardCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    }
}
