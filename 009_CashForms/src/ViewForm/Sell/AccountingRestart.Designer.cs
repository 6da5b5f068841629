namespace Cash.Forms.ViewForm.Sell
{
    partial class AccountingRestart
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
            this.dataView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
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
            this.formHead1.Size = new System.Drawing.Size(560, 38);
            this.formHead1.Title = "    解挂";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.formHead1.Name = "formHead1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Size = new System.Drawing.Size(560, 60);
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
            this.btSubmit.Location = new System.Drawing.Point(320, 13);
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
            this.btEsc.Location = new System.Drawing.Point(440, 13);
            this.btEsc.Size = new System.Drawing.Size(108, 34);
            this.btEsc.Text = "取消";
            this.btEsc.UseVisualStyleBackColor = false;
            this.btEsc.Click += new System.EventHandler(this.OnEscClick);
            this.btEsc.Name = "btEsc";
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
            this.dataView.Location = new System.Drawing.Point(12, 48);
            this.dataView.MultiSelect = false;
            this.dataView.RowHeadersVisible = false;
            this.dataView.RowTemplate.Height = 32;
            this.dataView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataView.Size = new System.Drawing.Size(536, 260);
            this.dataView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellDoubleClick);
            this.dataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column3 });
            this.dataView.Name = "dataView";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Name";
            this.Column1.HeaderText = "挂单名称";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 220;
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Count";
            this.Column2.HeaderText = "品种数";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Total";
            this.Column3.HeaderText = "金额";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 150;
            this.Column3.Name = "Column3";
            // 
            // AccountingRestart
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.Controls.Add(this.dataView);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formHead1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AccountingRestart";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "解挂";
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Panel panel1;
        private Cash.Forms.UserControls.CustomButton btSubmit;
        private Cash.Forms.UserControls.CustomButton btEsc;
        private System.Windows.Forms.DataGridView dataView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    }
}
