namespace Cash.Forms.ViewForm.SellReturn
{
    partial class SaleReturn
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
            this.txt_SaleCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_Start = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_End = new System.Windows.Forms.DateTimePicker();
            this.btn_QueryOrder = new Cash.Forms.UserControls.CustomButton();
            this.btn_QueryItem = new Cash.Forms.UserControls.CustomButton();
            this.colOrderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderCasher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Order = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.colIsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMatCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMatName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBatchNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnableAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalAfterOrderOff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Return = new System.Windows.Forms.DataGridView();
            this.lbl_Total = new System.Windows.Forms.Label();
            this.btn_Delete = new Cash.Forms.UserControls.CustomButton();
            this.btn_Ok = new Cash.Forms.UserControls.CustomButton();
            this.btn_Cancel = new Cash.Forms.UserControls.CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Order)).BeginInit();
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
            this.formHead1.Title = "\u3000销售退货";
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
            this.label1.Text = "销售单号：";
            // 
            // txt_SaleCode
            // 
            this.txt_SaleCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_SaleCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txt_SaleCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_SaleCode.Location = new System.Drawing.Point(100, 53);
            this.txt_SaleCode.Name = "txt_SaleCode";
            this.txt_SaleCode.Size = new System.Drawing.Size(170, 26);
            this.txt_SaleCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(290, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "销售日期：";
            // 
            // dtp_Start
            // 
            this.dtp_Start.CustomFormat = "yyyy-MM-dd";
            this.dtp_Start.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dtp_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Start.Location = new System.Drawing.Point(370, 53);
            this.dtp_Start.Name = "dtp_Start";
            this.dtp_Start.Size = new System.Drawing.Size(120, 26);
            this.dtp_Start.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(496, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 20);
            this.label3.Text = "至";
            // 
            // dtp_End
            // 
            this.dtp_End.CustomFormat = "yyyy-MM-dd";
            this.dtp_End.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dtp_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_End.Location = new System.Drawing.Point(520, 53);
            this.dtp_End.Name = "dtp_End";
            this.dtp_End.Size = new System.Drawing.Size(120, 26);
            this.dtp_End.TabIndex = 3;
            // 
            // btn_QueryOrder
            // 
            this.btn_QueryOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_QueryOrder.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_QueryOrder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_QueryOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_QueryOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_QueryOrder.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_QueryOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_QueryOrder.Location = new System.Drawing.Point(660, 49);
            this.btn_QueryOrder.Name = "btn_QueryOrder";
            this.btn_QueryOrder.Size = new System.Drawing.Size(100, 35);
            this.btn_QueryOrder.TabIndex = 4;
            this.btn_QueryOrder.Text = "查询单据";
            this.btn_QueryOrder.UseVisualStyleBackColor = false;
            this.btn_QueryOrder.Click += new System.EventHandler(this.OnQueryOrderClick);
            // 
            // btn_QueryItem
            // 
            this.btn_QueryItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_QueryItem.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_QueryItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_QueryItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_QueryItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_QueryItem.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_QueryItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_QueryItem.Location = new System.Drawing.Point(770, 49);
            this.btn_QueryItem.Name = "btn_QueryItem";
            this.btn_QueryItem.Size = new System.Drawing.Size(110, 35);
            this.btn_QueryItem.TabIndex = 5;
            this.btn_QueryItem.Text = "按商品查找";
            this.btn_QueryItem.UseVisualStyleBackColor = false;
            this.btn_QueryItem.Click += new System.EventHandler(this.OnQueryItemClick);
            // 
            // colOrderId
            // 
            this.colOrderId.DataPropertyName = "Id";
            this.colOrderId.HeaderText = "ID";
            this.colOrderId.Name = "colOrderId";
            this.colOrderId.Width = 60;
            // 
            // colOrderCode
            // 
            this.colOrderCode.DataPropertyName = "Code";
            this.colOrderCode.HeaderText = "销售单号";
            this.colOrderCode.Name = "colOrderCode";
            this.colOrderCode.Width = 200;
            // 
            // colOrderDate
            // 
            this.colOrderDate.DataPropertyName = "OrderDate";
            this.colOrderDate.HeaderText = "销售时间";
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.Width = 200;
            // 
            // colOrderTotal
            // 
            this.colOrderTotal.DataPropertyName = "Total";
            this.colOrderTotal.HeaderText = "金额";
            this.colOrderTotal.Name = "colOrderTotal";
            this.colOrderTotal.Width = 120;
            // 
            // colOrderCasher
            // 
            this.colOrderCasher.DataPropertyName = "CasherName";
            this.colOrderCasher.HeaderText = "收银员";
            this.colOrderCasher.Name = "colOrderCasher";
            this.colOrderCasher.Width = 120;
            // 
            // dgv_Order
            // 
            this.dgv_Order.AllowUserToAddRows = false;
            this.dgv_Order.AllowUserToDeleteRows = false;
            this.dgv_Order.AllowUserToResizeRows = false;
            this.dgv_Order.AutoGenerateColumns = false;
            this.dgv_Order.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Order.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderId,
            this.colOrderCode,
            this.colOrderDate,
            this.colOrderTotal,
            this.colOrderCasher});
            this.dgv_Order.Location = new System.Drawing.Point(20, 92);
            this.dgv_Order.MultiSelect = false;
            this.dgv_Order.Name = "dgv_Order";
            this.dgv_Order.ReadOnly = true;
            this.dgv_Order.RowHeadersVisible = false;
            this.dgv_Order.RowTemplate.Height = 28;
            this.dgv_Order.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Order.Size = new System.Drawing.Size(860, 150);
            this.dgv_Order.TabIndex = 6;
            this.dgv_Order.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnOrderDoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(20, 250);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(600, 20);
            this.label4.Text = "退货明细（双击上方销售单加入其药品，勾选要退的药品并填写退货数量）";
            // 
            // colIsChecked
            // 
            this.colIsChecked.DataPropertyName = "IsChecked";
            this.colIsChecked.HeaderText = "选择";
            this.colIsChecked.Name = "colIsChecked";
            this.colIsChecked.ReadOnly = true;
            this.colIsChecked.Width = 50;
            // 
            // colCode
            // 
            this.colCode.DataPropertyName = "Code";
            this.colCode.HeaderText = "销售单号";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.Width = 110;
            // 
            // colMatCode
            // 
            this.colMatCode.DataPropertyName = "MatCode";
            this.colMatCode.HeaderText = "商品编码";
            this.colMatCode.Name = "colMatCode";
            this.colMatCode.ReadOnly = true;
            this.colMatCode.Width = 90;
            // 
            // colMatName
            // 
            this.colMatName.DataPropertyName = "MatName";
            this.colMatName.HeaderText = "商品名称";
            this.colMatName.Name = "colMatName";
            this.colMatName.ReadOnly = true;
            this.colMatName.Width = 140;
            // 
            // colSpec
            // 
            this.colSpec.DataPropertyName = "Spec";
            this.colSpec.HeaderText = "规格";
            this.colSpec.Name = "colSpec";
            this.colSpec.ReadOnly = true;
            this.colSpec.Width = 80;
            // 
            // colUnitName
            // 
            this.colUnitName.DataPropertyName = "UnitName";
            this.colUnitName.HeaderText = "单位";
            this.colUnitName.Name = "colUnitName";
            this.colUnitName.ReadOnly = true;
            this.colUnitName.Width = 50;
            // 
            // colBatchNum
            // 
            this.colBatchNum.DataPropertyName = "BatchNum";
            this.colBatchNum.HeaderText = "批号";
            this.colBatchNum.Name = "colBatchNum";
            this.colBatchNum.ReadOnly = true;
            this.colBatchNum.Width = 80;
            // 
            // colAmount
            // 
            this.colAmount.DataPropertyName = "Amount";
            this.colAmount.HeaderText = "销售数量";
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colAmount.Width = 70;
            // 
            // colReturnableAmount
            // 
            this.colReturnableAmount.DataPropertyName = "ReturnableAmount";
            this.colReturnableAmount.HeaderText = "可退数量";
            this.colReturnableAmount.Name = "colReturnableAmount";
            this.colReturnableAmount.ReadOnly = true;
            this.colReturnableAmount.Width = 70;
            // 
            // colReturnAmount
            // 
            this.colReturnAmount.DataPropertyName = "ReturnAmount";
            this.colReturnAmount.HeaderText = "退货数量";
            this.colReturnAmount.Name = "colReturnAmount";
            this.colReturnAmount.Width = 70;
            // 
            // colTotalAfterOrderOff
            // 
            this.colTotalAfterOrderOff.DataPropertyName = "TotalAfterOrderOff";
            this.colTotalAfterOrderOff.DefaultCellStyle.Format = "0.00";
            this.colTotalAfterOrderOff.HeaderText = "金额";
            this.colTotalAfterOrderOff.Name = "colTotalAfterOrderOff";
            this.colTotalAfterOrderOff.ReadOnly = true;
            this.colTotalAfterOrderOff.Width = 70;
            // 
            // dgv_Return
            // 
            this.dgv_Return.AllowUserToAddRows = false;
            this.dgv_Return.AllowUserToDeleteRows = false;
            this.dgv_Return.AllowUserToResizeRows = false;
            this.dgv_Return.AutoGenerateColumns = false;
            this.dgv_Return.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Return.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsChecked,
            this.colCode,
            this.colMatCode,
            this.colMatName,
            this.colSpec,
            this.colUnitName,
            this.colBatchNum,
            this.colAmount,
            this.colReturnableAmount,
            this.colReturnAmount,
            this.colTotalAfterOrderOff});
            this.dgv_Return.Location = new System.Drawing.Point(20, 274);
            this.dgv_Return.MultiSelect = false;
            this.dgv_Return.Name = "dgv_Return";
            this.dgv_Return.ReadOnly = false;
            this.dgv_Return.RowHeadersVisible = false;
            this.dgv_Return.RowTemplate.Height = 28;
            this.dgv_Return.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_Return.Size = new System.Drawing.Size(860, 300);
            this.dgv_Return.TabIndex = 7;
            this.dgv_Return.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnReturnCellClick);
            this.dgv_Return.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnReturnCellEndEdit);
            this.dgv_Return.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnReturnDataError);
            // 
            // lbl_Total
            // 
            this.lbl_Total.AutoSize = true;
            this.lbl_Total.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Total.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Total.Location = new System.Drawing.Point(20, 594);
            this.lbl_Total.Name = "lbl_Total";
            this.lbl_Total.Size = new System.Drawing.Size(300, 20);
            this.lbl_Total.Text = "退款金额：0.00";
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_Delete.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Delete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Delete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Delete.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_Delete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Delete.Location = new System.Drawing.Point(546, 588);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(100, 35);
            this.btn_Delete.TabIndex = 8;
            this.btn_Delete.Text = "删除勾选";
            this.btn_Delete.UseVisualStyleBackColor = false;
            this.btn_Delete.Click += new System.EventHandler(this.OnDeleteClick);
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
            this.btn_Ok.Location = new System.Drawing.Point(656, 588);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(110, 35);
            this.btn_Ok.TabIndex = 9;
            this.btn_Ok.Text = "确定退货";
            this.btn_Ok.UseVisualStyleBackColor = false;
            this.btn_Ok.Click += new System.EventHandler(this.OnSubmitClick);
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
            this.btn_Cancel.Location = new System.Drawing.Point(776, 588);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(104, 35);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "取消(Esc)";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // SaleReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.lbl_Total);
            this.Controls.Add(this.dgv_Return);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dgv_Order);
            this.Controls.Add(this.btn_QueryItem);
            this.Controls.Add(this.btn_QueryOrder);
            this.Controls.Add(this.dtp_End);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtp_Start);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_SaleCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.formHead1);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SaleReturn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SaleReturn";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Return)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_SaleCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtp_Start;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtp_End;
        private Cash.Forms.UserControls.CustomButton btn_QueryOrder;
        private Cash.Forms.UserControls.CustomButton btn_QueryItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderCasher;
        private System.Windows.Forms.DataGridView dgv_Order;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMatCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMatName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBatchNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnableAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalAfterOrderOff;
        private System.Windows.Forms.DataGridView dgv_Return;
        private System.Windows.Forms.Label lbl_Total;
        private Cash.Forms.UserControls.CustomButton btn_Delete;
        private Cash.Forms.UserControls.CustomButton btn_Ok;
        private Cash.Forms.UserControls.CustomButton btn_Cancel;
    }
}
