namespace Cash.Forms.ViewForm.MoreFunctions
{
    partial class ReportDay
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
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_Casher = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Code = new System.Windows.Forms.TextBox();
            this.rdb_Local = new System.Windows.Forms.RadioButton();
            this.rdb_Online = new System.Windows.Forms.RadioButton();
            this.btn_Query = new Cash.Forms.UserControls.CustomButton();
            this.btn_Print = new Cash.Forms.UserControls.CustomButton();
            this.label5 = new System.Windows.Forms.Label();
            this.colSCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSOrderDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSMatCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSMatName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSMatCommon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSBatchNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSSalerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Sales = new System.Windows.Forms.DataGridView();
            this.label6 = new System.Windows.Forms.Label();
            this.colRCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colROrderDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRMatCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRMatName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRMatCommon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRBatchNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRSalerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Return = new System.Windows.Forms.DataGridView();
            this.lbl_Sum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Return)).BeginInit();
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
            this.formHead1.Size = new System.Drawing.Size(900, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.Gray;
            this.formHead1.TabIndex = 0;
            this.formHead1.Title = "\u3000日结报表";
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
            this.dtp_From.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtp_From.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dtp_From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_From.Location = new System.Drawing.Point(100, 53);
            this.dtp_From.Name = "dtp_From";
            this.dtp_From.Size = new System.Drawing.Size(190, 26);
            this.dtp_From.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(310, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "结束时间：";
            // 
            // dtp_To
            // 
            this.dtp_To.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtp_To.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dtp_To.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_To.Location = new System.Drawing.Point(390, 53);
            this.dtp_To.Name = "dtp_To";
            this.dtp_To.Size = new System.Drawing.Size(190, 26);
            this.dtp_To.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(600, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "收银员：";
            // 
            // cmb_Casher
            // 
            this.cmb_Casher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Casher.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmb_Casher.Location = new System.Drawing.Point(666, 53);
            this.cmb_Casher.Name = "cmb_Casher";
            this.cmb_Casher.Size = new System.Drawing.Size(130, 28);
            this.cmb_Casher.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(20, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "销售单号：";
            // 
            // txt_Code
            // 
            this.txt_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Code.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txt_Code.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_Code.Location = new System.Drawing.Point(100, 93);
            this.txt_Code.Name = "txt_Code";
            this.txt_Code.Size = new System.Drawing.Size(190, 26);
            this.txt_Code.TabIndex = 4;
            // 
            // rdb_Local
            // 
            this.rdb_Local.AutoSize = true;
            this.rdb_Local.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdb_Local.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rdb_Local.Location = new System.Drawing.Point(310, 94);
            this.rdb_Local.Name = "rdb_Local";
            this.rdb_Local.Size = new System.Drawing.Size(60, 24);
            this.rdb_Local.TabIndex = 5;
            this.rdb_Local.Text = "本地";
            this.rdb_Local.UseVisualStyleBackColor = true;
            // 
            // rdb_Online
            // 
            this.rdb_Online.AutoSize = true;
            this.rdb_Online.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdb_Online.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rdb_Online.Location = new System.Drawing.Point(380, 94);
            this.rdb_Online.Name = "rdb_Online";
            this.rdb_Online.Size = new System.Drawing.Size(60, 24);
            this.rdb_Online.TabIndex = 6;
            this.rdb_Online.Text = "在线";
            this.rdb_Online.UseVisualStyleBackColor = true;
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
            this.btn_Query.Location = new System.Drawing.Point(666, 88);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(108, 35);
            this.btn_Query.TabIndex = 7;
            this.btn_Query.Text = "查询(Enter)";
            this.btn_Query.UseVisualStyleBackColor = false;
            this.btn_Query.Click += new System.EventHandler(this.OnQueryClick);
            // 
            // btn_Print
            // 
            this.btn_Print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_Print.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Print.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_Print.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Print.Location = new System.Drawing.Point(780, 88);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(100, 35);
            this.btn_Print.TabIndex = 8;
            this.btn_Print.Text = "打印";
            this.btn_Print.UseVisualStyleBackColor = false;
            this.btn_Print.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(20, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "销售明细";
            // 
            // colSCode
            // 
            this.colSCode.DataPropertyName = "Code";
            this.colSCode.HeaderText = "单号";
            this.colSCode.Name = "colSCode";
            this.colSCode.Width = 110;
            // 
            // colSOrderDate
            // 
            this.colSOrderDate.DataPropertyName = "OrderDate";
            this.colSOrderDate.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            this.colSOrderDate.HeaderText = "时间";
            this.colSOrderDate.Name = "colSOrderDate";
            this.colSOrderDate.Width = 140;
            // 
            // colSMatCode
            // 
            this.colSMatCode.DataPropertyName = "MatCode";
            this.colSMatCode.HeaderText = "商品编码";
            this.colSMatCode.Name = "colSMatCode";
            this.colSMatCode.Width = 90;
            // 
            // colSMatName
            // 
            this.colSMatName.DataPropertyName = "MatName";
            this.colSMatName.HeaderText = "商品名称";
            this.colSMatName.Name = "colSMatName";
            this.colSMatName.Width = 140;
            // 
            // colSMatCommon
            // 
            this.colSMatCommon.DataPropertyName = "MatCommon";
            this.colSMatCommon.HeaderText = "通用名";
            this.colSMatCommon.Name = "colSMatCommon";
            this.colSMatCommon.Width = 110;
            // 
            // colSSpec
            // 
            this.colSSpec.DataPropertyName = "Spec";
            this.colSSpec.HeaderText = "规格";
            this.colSSpec.Name = "colSSpec";
            this.colSSpec.Width = 80;
            // 
            // colSUnitName
            // 
            this.colSUnitName.DataPropertyName = "UnitName";
            this.colSUnitName.HeaderText = "单位";
            this.colSUnitName.Name = "colSUnitName";
            this.colSUnitName.Width = 50;
            // 
            // colSBatchNum
            // 
            this.colSBatchNum.DataPropertyName = "BatchNum";
            this.colSBatchNum.HeaderText = "批号";
            this.colSBatchNum.Name = "colSBatchNum";
            this.colSBatchNum.Width = 80;
            // 
            // colSAmount
            // 
            this.colSAmount.DataPropertyName = "Amount";
            this.colSAmount.HeaderText = "数量";
            this.colSAmount.Name = "colSAmount";
            this.colSAmount.Width = 60;
            // 
            // colSPrice
            // 
            this.colSPrice.DataPropertyName = "Price";
            this.colSPrice.DefaultCellStyle.Format = "0.00";
            this.colSPrice.HeaderText = "单价";
            this.colSPrice.Name = "colSPrice";
            this.colSPrice.Width = 70;
            // 
            // colSTotal
            // 
            this.colSTotal.DataPropertyName = "Total";
            this.colSTotal.DefaultCellStyle.Format = "0.00";
            this.colSTotal.HeaderText = "金额";
            this.colSTotal.Name = "colSTotal";
            this.colSTotal.Width = 80;
            // 
            // colSSalerName
            // 
            this.colSSalerName.DataPropertyName = "SalerName";
            this.colSSalerName.HeaderText = "营业员";
            this.colSSalerName.Name = "colSSalerName";
            this.colSSalerName.Width = 70;
            // 
            // dgv_Sales
            // 
            this.dgv_Sales.AllowUserToAddRows = false;
            this.dgv_Sales.AllowUserToDeleteRows = false;
            this.dgv_Sales.AllowUserToResizeRows = false;
            this.dgv_Sales.AutoGenerateColumns = false;
            this.dgv_Sales.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Sales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSCode,
            this.colSOrderDate,
            this.colSMatCode,
            this.colSMatName,
            this.colSMatCommon,
            this.colSSpec,
            this.colSUnitName,
            this.colSBatchNum,
            this.colSAmount,
            this.colSPrice,
            this.colSTotal,
            this.colSSalerName});
            this.dgv_Sales.Location = new System.Drawing.Point(20, 156);
            this.dgv_Sales.MultiSelect = false;
            this.dgv_Sales.Name = "dgv_Sales";
            this.dgv_Sales.ReadOnly = true;
            this.dgv_Sales.RowHeadersVisible = false;
            this.dgv_Sales.RowTemplate.Height = 28;
            this.dgv_Sales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Sales.Size = new System.Drawing.Size(860, 230);
            this.dgv_Sales.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label6.Location = new System.Drawing.Point(20, 394);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 20);
            this.label6.Text = "退货明细";
            // 
            // colRCode
            // 
            this.colRCode.DataPropertyName = "Code";
            this.colRCode.HeaderText = "单号";
            this.colRCode.Name = "colRCode";
            this.colRCode.Width = 110;
            // 
            // colROrderDate
            // 
            this.colROrderDate.DataPropertyName = "OrderDate";
            this.colROrderDate.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            this.colROrderDate.HeaderText = "时间";
            this.colROrderDate.Name = "colROrderDate";
            this.colROrderDate.Width = 140;
            // 
            // colRMatCode
            // 
            this.colRMatCode.DataPropertyName = "MatCode";
            this.colRMatCode.HeaderText = "商品编码";
            this.colRMatCode.Name = "colRMatCode";
            this.colRMatCode.Width = 90;
            // 
            // colRMatName
            // 
            this.colRMatName.DataPropertyName = "MatName";
            this.colRMatName.HeaderText = "商品名称";
            this.colRMatName.Name = "colRMatName";
            this.colRMatName.Width = 140;
            // 
            // colRMatCommon
            // 
            this.colRMatCommon.DataPropertyName = "MatCommon";
            this.colRMatCommon.HeaderText = "通用名";
            this.colRMatCommon.Name = "colRMatCommon";
            this.colRMatCommon.Width = 110;
            // 
            // colRSpec
            // 
            this.colRSpec.DataPropertyName = "Spec";
            this.colRSpec.HeaderText = "规格";
            this.colRSpec.Name = "colRSpec";
            this.colRSpec.Width = 80;
            // 
            // colRUnitName
            // 
            this.colRUnitName.DataPropertyName = "UnitName";
            this.colRUnitName.HeaderText = "单位";
            this.colRUnitName.Name = "colRUnitName";
            this.colRUnitName.Width = 50;
            // 
            // colRBatchNum
            // 
            this.colRBatchNum.DataPropertyName = "BatchNum";
            this.colRBatchNum.HeaderText = "批号";
            this.colRBatchNum.Name = "colRBatchNum";
            this.colRBatchNum.Width = 80;
            // 
            // colRAmount
            // 
            this.colRAmount.DataPropertyName = "Amount";
            this.colRAmount.HeaderText = "数量";
            this.colRAmount.Name = "colRAmount";
            this.colRAmount.Width = 60;
            // 
            // colRPrice
            // 
            this.colRPrice.DataPropertyName = "Price";
            this.colRPrice.DefaultCellStyle.Format = "0.00";
            this.colRPrice.HeaderText = "单价";
            this.colRPrice.Name = "colRPrice";
            this.colRPrice.Width = 70;
            // 
            // colRTotal
            // 
            this.colRTotal.DataPropertyName = "Total";
            this.colRTotal.DefaultCellStyle.Format = "0.00";
            this.colRTotal.HeaderText = "金额";
            this.colRTotal.Name = "colRTotal";
            this.colRTotal.Width = 80;
            // 
            // colRSalerName
            // 
            this.colRSalerName.DataPropertyName = "SalerName";
            this.colRSalerName.HeaderText = "营业员";
            this.colRSalerName.Name = "colRSalerName";
            this.colRSalerName.Width = 70;
            // 
            // dgv_Return
            // 
            this.dgv_Return.AllowUserToAddRows = false;
            this.dgv_Return.AllowUserToDeleteRows = false;
            this.dgv_Return.AllowUserToResizeRows = false;
            this.dgv_Return.AutoGenerateColumns = false;
            this.dgv_Return.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Return.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRCode,
            this.colROrderDate,
            this.colRMatCode,
            this.colRMatName,
            this.colRMatCommon,
            this.colRSpec,
            this.colRUnitName,
            this.colRBatchNum,
            this.colRAmount,
            this.colRPrice,
            this.colRTotal,
            this.colRSalerName});
            this.dgv_Return.Location = new System.Drawing.Point(20, 418);
            this.dgv_Return.MultiSelect = false;
            this.dgv_Return.Name = "dgv_Return";
            this.dgv_Return.ReadOnly = true;
            this.dgv_Return.RowHeadersVisible = false;
            this.dgv_Return.RowTemplate.Height = 28;
            this.dgv_Return.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Return.Size = new System.Drawing.Size(860, 170);
            this.dgv_Return.TabIndex = 10;
            // 
            // lbl_Sum
            // 
            this.lbl_Sum.AutoSize = true;
            this.lbl_Sum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Sum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Sum.Location = new System.Drawing.Point(20, 602);
            this.lbl_Sum.Name = "lbl_Sum";
            this.lbl_Sum.Size = new System.Drawing.Size(600, 20);
            this.lbl_Sum.Text = "";
            // 
            // ReportDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.lbl_Sum);
            this.Controls.Add(this.dgv_Return);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgv_Sales);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_Print);
            this.Controls.Add(this.btn_Query);
            this.Controls.Add(this.rdb_Online);
            this.Controls.Add(this.rdb_Local);
            this.Controls.Add(this.txt_Code);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_Casher);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtp_To);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtp_From);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.formHead1);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReportDay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ReportDay";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Return)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtp_From;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtp_To;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_Casher;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Code;
        private System.Windows.Forms.RadioButton rdb_Local;
        private System.Windows.Forms.RadioButton rdb_Online;
        private Cash.Forms.UserControls.CustomButton btn_Query;
        private Cash.Forms.UserControls.CustomButton btn_Print;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSOrderDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSMatCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSMatName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSMatCommon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSBatchNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSSalerName;
        private System.Windows.Forms.DataGridView dgv_Sales;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colROrderDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRMatCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRMatName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRMatCommon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRBatchNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRSalerName;
        private System.Windows.Forms.DataGridView dgv_Return;
        private System.Windows.Forms.Label lbl_Sum;
    }
}
