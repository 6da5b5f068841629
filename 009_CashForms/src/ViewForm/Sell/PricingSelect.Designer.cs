namespace Cash.Forms.ViewForm.Sell
{
    partial class PricingSelect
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
            this.pricingView = new System.Windows.Forms.DataGridView();
            this.itemView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pricingView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemView)).BeginInit();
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
            this.formHead1.Size = new System.Drawing.Size(800, 38);
            this.formHead1.Title = "    读取划价单";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.formHead1.Name = "formHead1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Size = new System.Drawing.Size(800, 60);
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
            this.btSubmit.Location = new System.Drawing.Point(560, 13);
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
            this.btEsc.Location = new System.Drawing.Point(680, 13);
            this.btEsc.Size = new System.Drawing.Size(108, 34);
            this.btEsc.Text = "取消";
            this.btEsc.UseVisualStyleBackColor = false;
            this.btEsc.Click += new System.EventHandler(this.OnEscClick);
            this.btEsc.Name = "btEsc";
            // 
            // pricingView
            // 
            this.pricingView.AllowUserToAddRows = false;
            this.pricingView.AllowUserToDeleteRows = false;
            this.pricingView.AutoGenerateColumns = false;
            this.pricingView.BackgroundColor = System.Drawing.Color.White;
            this.pricingView.ColumnHeadersHeight = 30;
            this.pricingView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.pricingView.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pricingView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pricingView.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 231, 185);
            this.pricingView.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(238, 83, 78);
            this.pricingView.EnableHeadersVisualStyles = false;
            this.pricingView.Location = new System.Drawing.Point(12, 48);
            this.pricingView.MultiSelect = false;
            this.pricingView.RowHeadersVisible = false;
            this.pricingView.RowTemplate.Height = 32;
            this.pricingView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.pricingView.Size = new System.Drawing.Size(776, 170);
            this.pricingView.SelectionChanged += new System.EventHandler(this.OnPricingSelectionChanged);
            this.pricingView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2 });
            this.pricingView.Name = "pricingView";
            // 
            // itemView
            // 
            this.itemView.AllowUserToAddRows = false;
            this.itemView.AllowUserToDeleteRows = false;
            this.itemView.AutoGenerateColumns = false;
            this.itemView.BackgroundColor = System.Drawing.Color.White;
            this.itemView.ColumnHeadersHeight = 30;
            this.itemView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.itemView.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.itemView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.itemView.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 231, 185);
            this.itemView.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(238, 83, 78);
            this.itemView.EnableHeadersVisualStyles = false;
            this.itemView.Location = new System.Drawing.Point(12, 226);
            this.itemView.MultiSelect = false;
            this.itemView.RowHeadersVisible = false;
            this.itemView.RowTemplate.Height = 32;
            this.itemView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.itemView.Size = new System.Drawing.Size(776, 220);
            this.itemView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column11, this.Column12, this.Column13, this.Column14, this.Column15, this.Column16 });
            this.itemView.Name = "itemView";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Id";
            this.Column1.HeaderText = "划价单号";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 200;
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Pnum";
            this.Column2.HeaderText = "贴数";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 100;
            this.Column2.Name = "Column2";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "MatCode";
            this.Column11.HeaderText = "商品编码";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 110;
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "MatName";
            this.Column12.HeaderText = "商品名称";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 200;
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "Spec";
            this.Column13.HeaderText = "规格";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 110;
            this.Column13.Name = "Column13";
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "Amount";
            this.Column14.HeaderText = "用量";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 90;
            this.Column14.Name = "Column14";
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "Price";
            this.Column15.HeaderText = "单价";
            this.Column15.ReadOnly = true;
            this.Column15.Width = 90;
            this.Column15.Name = "Column15";
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "Total";
            this.Column16.HeaderText = "金额";
            this.Column16.ReadOnly = true;
            this.Column16.Width = 100;
            this.Column16.Name = "Column16";
            // 
            // PricingSelect
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 520);
            this.Controls.Add(this.itemView);
            this.Controls.Add(this.pricingView);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formHead1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PricingSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "读取划价单";
            ((System.ComponentModel.ISupportInitialize)(this.pricingView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Panel panel1;
        private Cash.Forms.UserControls.CustomButton btSubmit;
        private Cash.Forms.UserControls.CustomButton btEsc;
        private System.Windows.Forms.DataGridView pricingView;
        private System.Windows.Forms.DataGridView itemView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
    }
}
