namespace Cash.Forms.ViewForm.MoreFunctions
{
    partial class UploadData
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
            this.label1 = new System.Windows.Forms.Label();
            this.dtp_From = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_To = new System.Windows.Forms.DateTimePicker();
            this.btn_Query = new Cash.Forms.UserControls.CustomButton();
            this.colTimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSalesModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCasherName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFailError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Sales = new System.Windows.Forms.DataGridView();
            this.lbl_Count = new System.Windows.Forms.Label();
            this.btn_Upload = new Cash.Forms.UserControls.CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sales)).BeginInit();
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
            this.formHead1.Size = new System.Drawing.Size(760, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.Gray;
            this.formHead1.TabIndex = 0;
            this.formHead1.Title = "\u3000销售上传";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(20, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "开始时间：";
            // 
            // dtp_From
            // 
            this.dtp_From.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_From.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dtp_From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_From.Location = new System.Drawing.Point(100, 53);
            this.dtp_From.Name = "dtp_From";
            this.dtp_From.Size = new System.Drawing.Size(170, 26);
            this.dtp_From.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(290, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "结束时间：";
            // 
            // dtp_To
            // 
            this.dtp_To.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_To.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dtp_To.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_To.Location = new System.Drawing.Point(370, 53);
            this.dtp_To.Name = "dtp_To";
            this.dtp_To.Size = new System.Drawing.Size(170, 26);
            this.dtp_To.TabIndex = 2;
            // 
            // btn_Query
            // 
            this.btn_Query.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_Query.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Query.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Query.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Query.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Query.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_Query.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Query.Location = new System.Drawing.Point(560, 49);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(90, 35);
            this.btn_Query.TabIndex = 3;
            this.btn_Query.Text = "查询";
            this.btn_Query.UseVisualStyleBackColor = false;
            this.btn_Query.Click += new System.EventHandler(this.OnQueryClick);
            // 
            // colTimeStamp
            // 
            this.colTimeStamp.DataPropertyName = "TimeStamp";
            this.colTimeStamp.HeaderText = "小票号";
            this.colTimeStamp.Name = "colTimeStamp";
            this.colTimeStamp.Width = 130;
            // 
            // colOrderDate
            // 
            this.colOrderDate.DataPropertyName = "OrderDate";
            this.colOrderDate.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            this.colOrderDate.HeaderText = "销售时间";
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.Width = 150;
            // 
            // colSalesType
            // 
            this.colSalesType.DataPropertyName = "SalesType";
            this.colSalesType.HeaderText = "类型";
            this.colSalesType.Name = "colSalesType";
            this.colSalesType.Width = 60;
            // 
            // colSalesModel
            // 
            this.colSalesModel.DataPropertyName = "SalesModel";
            this.colSalesModel.HeaderText = "销售模式";
            this.colSalesModel.Name = "colSalesModel";
            this.colSalesModel.Width = 90;
            // 
            // colTotal
            // 
            this.colTotal.DataPropertyName = "Total";
            this.colTotal.DefaultCellStyle.Format = "0.00";
            this.colTotal.HeaderText = "金额";
            this.colTotal.Name = "colTotal";
            this.colTotal.Width = 80;
            // 
            // colCasherName
            // 
            this.colCasherName.DataPropertyName = "CasherName";
            this.colCasherName.HeaderText = "收银员";
            this.colCasherName.Name = "colCasherName";
            this.colCasherName.Width = 80;
            // 
            // colFailError
            // 
            this.colFailError.DataPropertyName = "FailError";
            this.colFailError.HeaderText = "失败原因";
            this.colFailError.Name = "colFailError";
            this.colFailError.Width = 200;
            // 
            // dgv_Sales
            // 
            this.dgv_Sales.AllowUserToAddRows = false;
            this.dgv_Sales.AllowUserToDeleteRows = false;
            this.dgv_Sales.AllowUserToResizeRows = false;
            this.dgv_Sales.AutoGenerateColumns = false;
            this.dgv_Sales.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Sales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTimeStamp,
            this.colOrderDate,
            this.colSalesType,
            this.colSalesModel,
            this.colTotal,
            this.colCasherName,
            this.colFailError});
            this.dgv_Sales.Location = new System.Drawing.Point(20, 92);
            this.dgv_Sales.MultiSelect = false;
            this.dgv_Sales.Name = "dgv_Sales";
            this.dgv_Sales.ReadOnly = true;
            this.dgv_Sales.RowHeadersVisible = false;
            this.dgv_Sales.RowTemplate.Height = 28;
            this.dgv_Sales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Sales.Size = new System.Drawing.Size(720, 340);
            this.dgv_Sales.TabIndex = 4;
            // 
            // lbl_Count
            // 
            this.lbl_Count.AutoSize = true;
            this.lbl_Count.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Count.Location = new System.Drawing.Point(20, 450);
            this.lbl_Count.Name = "lbl_Count";
            this.lbl_Count.Size = new System.Drawing.Size(200, 20);
            this.lbl_Count.Text = "";
            // 
            // btn_Upload
            // 
            this.btn_Upload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_Upload.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(25)))), ((int)(((byte)(36)))));
            this.btn_Upload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btn_Upload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btn_Upload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Upload.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_Upload.ForeColor = System.Drawing.Color.White;
            this.btn_Upload.IsConfirm = true;
            this.btn_Upload.Location = new System.Drawing.Point(632, 445);
            this.btn_Upload.Name = "btn_Upload";
            this.btn_Upload.Size = new System.Drawing.Size(108, 35);
            this.btn_Upload.TabIndex = 5;
            this.btn_Upload.Text = "上传(Enter)";
            this.btn_Upload.UseVisualStyleBackColor = false;
            this.btn_Upload.Click += new System.EventHandler(this.OnUploadClick);
            // 
            // UploadData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.btn_Upload);
            this.Controls.Add(this.lbl_Count);
            this.Controls.Add(this.dgv_Sales);
            this.Controls.Add(this.btn_Query);
            this.Controls.Add(this.dtp_To);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtp_From);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.formHead1);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UploadData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UploadData";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sales)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtp_From;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtp_To;
        private Cash.Forms.UserControls.CustomButton btn_Query;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeStamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSalesModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCasherName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFailError;
        private System.Windows.Forms.DataGridView dgv_Sales;
        private System.Windows.Forms.Label lbl_Count;
        private Cash.Forms.UserControls.CustomButton btn_Upload;
    }
}
