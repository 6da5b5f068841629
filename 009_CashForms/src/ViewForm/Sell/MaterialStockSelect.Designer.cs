namespace Cash.Forms.ViewForm.Sell
{
    partial class MaterialStockSelect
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
            this.formHead1 = new Cash.Forms.UserControls.FormHead();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btSubmit = new Cash.Forms.UserControls.CustomButton();
            this.btEsc = new Cash.Forms.UserControls.CustomButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.dataView = new System.Windows.Forms.DataGridView();
            this.storageView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storageView)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // formHead1
            // 
            this.formHead1.BackColor = System.Drawing.Color.Transparent;
            this.formHead1.BackgroundImage = global::Cash.Forms.Properties.Resources.head_1;
            this.formHead1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.formHead1.CanDrag = false;
            this.formHead1.CloseImage = global::Cash.Forms.Properties.Resources.close_icon2;
            this.formHead1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHead1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.formHead1.MinStateImage = global::Cash.Forms.Properties.Resources.min_icon3;
            this.formHead1.ShowIcon = false;
            this.formHead1.ShowMinState = false;
            this.formHead1.ShowSetting = false;
            this.formHead1.Size = new System.Drawing.Size(900, 38);
            this.formHead1.Title = "    商品查询";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.formHead1.Name = "formHead1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Size = new System.Drawing.Size(900, 60);
            this.panel1.Controls.Add(this.btSubmit);
            this.panel1.Controls.Add(this.btEsc);
            this.panel1.Name = "panel1";
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = System.Drawing.Color.FromArgb(239, 83, 78);
            this.btSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSubmit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btSubmit.ForeColor = System.Drawing.Color.White;
            this.btSubmit.IsConfirm = true;
            this.btSubmit.Location = new System.Drawing.Point(660, 13);
            this.btSubmit.Size = new System.Drawing.Size(108, 34);
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            this.btSubmit.Click += new System.EventHandler(this.OnSubmitClick);
            this.btSubmit.Name = "btSubmit";
            // 
            // btEsc
            // 
            this.btEsc.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btEsc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEsc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btEsc.ForeColor = System.Drawing.Color.Black;
            this.btEsc.Location = new System.Drawing.Point(780, 13);
            this.btEsc.Size = new System.Drawing.Size(108, 34);
            this.btEsc.Text = "取消";
            this.btEsc.UseVisualStyleBackColor = false;
            this.btEsc.Click += new System.EventHandler(this.OnEscClick);
            this.btEsc.Name = "btEsc";
            // 
            // label1
            // 
            this.label1.AutoSize = false;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(10, 48);
            this.label1.Size = new System.Drawing.Size(80, 24);
            this.label1.Text = "查询：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Name = "label1";
            // 
            // tbCode
            // 
            this.tbCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbCode.Location = new System.Drawing.Point(100, 48);
            this.tbCode.Size = new System.Drawing.Size(300, 26);
            this.tbCode.Name = "tbCode";
            // 
            // dataView
            // 
            this.dataView.AllowUserToAddRows = false;
            this.dataView.AllowUserToDeleteRows = false;
            this.dataView.AutoGenerateColumns = false;
            this.dataView.BackgroundColor = System.Drawing.Color.White;
            this.dataView.ColumnHeadersHeight = 30;
            this.dataView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataView.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dataView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dataView.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 231, 185);
            this.dataView.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(238, 83, 78);
            this.dataView.EnableHeadersVisualStyles = false;
            this.dataView.Location = new System.Drawing.Point(12, 84);
            this.dataView.MultiSelect = false;
            this.dataView.RowHeadersVisible = false;
            this.dataView.RowTemplate.Height = 32;
            this.dataView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataView.Size = new System.Drawing.Size(876, 250);
            this.dataView.SelectionChanged += new System.EventHandler(this.OnMaterialSelectionChanged);
            this.dataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7, this.Column8 });
            this.dataView.Name = "dataView";
            // 
            // storageView
            // 
            this.storageView.AllowUserToAddRows = false;
            this.storageView.AllowUserToDeleteRows = false;
            this.storageView.AutoGenerateColumns = false;
            this.storageView.BackgroundColor = System.Drawing.Color.White;
            this.storageView.ColumnHeadersHeight = 30;
            this.storageView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.storageView.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.storageView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.storageView.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 231, 185);
            this.storageView.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(238, 83, 78);
            this.storageView.EnableHeadersVisualStyles = false;
            this.storageView.Location = new System.Drawing.Point(12, 342);
            this.storageView.MultiSelect = false;
            this.storageView.RowHeadersVisible = false;
            this.storageView.RowTemplate.Height = 32;
            this.storageView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.storageView.Size = new System.Drawing.Size(876, 170);
            this.storageView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnStorageDoubleClick);
            this.storageView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column11, this.Column12, this.Column13, this.Column14 });
            this.storageView.Name = "storageView";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "MatCode";
            this.Column1.HeaderText = "商品编码";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 110;
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "MatName";
            this.Column2.HeaderText = "商品名称";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 150;
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "CommonName";
            this.Column3.HeaderText = "通用名";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 140;
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Spec";
            this.Column4.HeaderText = "规格";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 110;
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "ManufName";
            this.Column5.HeaderText = "生产厂家";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 140;
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "UnitName";
            this.Column6.HeaderText = "单位";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 60;
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "Retail";
            this.Column7.HeaderText = "零售价";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 80;
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Amount";
            this.Column8.HeaderText = "库存";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 80;
            this.Column8.Name = "Column8";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "BatchNum";
            this.Column11.HeaderText = "批号";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 150;
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "ValidateDate";
            this.Column12.HeaderText = "有效期";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 120;
            this.Column12.DefaultCellStyle.Format = "yyyy-MM-dd";
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "Amount";
            this.Column13.HeaderText = "库存";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 100;
            this.Column13.Name = "Column13";
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "ShelfName";
            this.Column14.HeaderText = "货位";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 150;
            this.Column14.Name = "Column14";
            // 
            // MaterialStockSelect
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 580);
            this.Controls.Add(this.storageView);
            this.Controls.Add(this.dataView);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formHead1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MaterialStockSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品查询";
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storageView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Panel panel1;
        private Cash.Forms.UserControls.CustomButton btSubmit;
        private Cash.Forms.UserControls.CustomButton btEsc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.DataGridView dataView;
        private System.Windows.Forms.DataGridView storageView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
    }
}
