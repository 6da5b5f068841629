namespace Cash.Forms.ViewForm.MoreFunctions
{
    partial class FunctionMore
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
            this.btn_DayReport = new Cash.Forms.UserControls.ImageButton();
            this.btn_Changed = new Cash.Forms.UserControls.ImageButton();
            this.btn_UpdateData = new Cash.Forms.UserControls.ImageButton();
            this.btn_BakRestore = new Cash.Forms.UserControls.ImageButton();
            this.btn_ReturnSale = new Cash.Forms.UserControls.ImageButton();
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
            this.formHead1.Size = new System.Drawing.Size(523, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.Gray;
            this.formHead1.TabIndex = 20;
            this.formHead1.Title = "\u3000更多功能";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // btn_DayReport
            // 
            this.btn_DayReport.IconFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_DayReport.IconHoverImage = global::Cash.Forms.Properties.Resources.day_report2;
            this.btn_DayReport.IconImage = global::Cash.Forms.Properties.Resources.day_report1;
            this.btn_DayReport.IconName = "日结报表";
            this.btn_DayReport.Location = new System.Drawing.Point(66, 82);
            this.btn_DayReport.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_DayReport.MouseLeaveTextColor = System.Drawing.Color.Black;
            this.btn_DayReport.Name = "btn_DayReport";
            this.btn_DayReport.Size = new System.Drawing.Size(90, 97);
            this.btn_DayReport.TabIndex = 21;
            this.btn_DayReport.Click += new System.EventHandler(this.OnFuncClick);
            // 
            // btn_Changed
            // 
            this.btn_Changed.IconFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Changed.IconHoverImage = global::Cash.Forms.Properties.Resources.casher_shift2;
            this.btn_Changed.IconImage = global::Cash.Forms.Properties.Resources.casher_shift1;
            this.btn_Changed.IconName = "款员交班";
            this.btn_Changed.Location = new System.Drawing.Point(214, 82);
            this.btn_Changed.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_Changed.MouseLeaveTextColor = System.Drawing.Color.Black;
            this.btn_Changed.Name = "btn_Changed";
            this.btn_Changed.Size = new System.Drawing.Size(90, 97);
            this.btn_Changed.TabIndex = 22;
            this.btn_Changed.Click += new System.EventHandler(this.OnFuncClick);
            // 
            // btn_UpdateData
            // 
            this.btn_UpdateData.IconFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_UpdateData.IconHoverImage = global::Cash.Forms.Properties.Resources.update_sales2;
            this.btn_UpdateData.IconImage = global::Cash.Forms.Properties.Resources.update_sales1;
            this.btn_UpdateData.IconName = "销售上传";
            this.btn_UpdateData.Location = new System.Drawing.Point(364, 82);
            this.btn_UpdateData.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_UpdateData.MouseLeaveTextColor = System.Drawing.Color.Black;
            this.btn_UpdateData.Name = "btn_UpdateData";
            this.btn_UpdateData.Size = new System.Drawing.Size(90, 97);
            this.btn_UpdateData.TabIndex = 23;
            this.btn_UpdateData.Click += new System.EventHandler(this.OnFuncClick);
            // 
            // btn_BakRestore
            // 
            this.btn_BakRestore.IconFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_BakRestore.IconHoverImage = global::Cash.Forms.Properties.Resources.back_db2;
            this.btn_BakRestore.IconImage = global::Cash.Forms.Properties.Resources.back_db1;
            this.btn_BakRestore.IconName = "备份还原";
            this.btn_BakRestore.Location = new System.Drawing.Point(66, 228);
            this.btn_BakRestore.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_BakRestore.MouseLeaveTextColor = System.Drawing.Color.Black;
            this.btn_BakRestore.Name = "btn_BakRestore";
            this.btn_BakRestore.Size = new System.Drawing.Size(90, 97);
            this.btn_BakRestore.TabIndex = 24;
            this.btn_BakRestore.Click += new System.EventHandler(this.OnFuncClick);
            // 
            // btn_ReturnSale
            // 
            this.btn_ReturnSale.IconFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ReturnSale.IconHoverImage = global::Cash.Forms.Properties.Resources.return_mat2;
            this.btn_ReturnSale.IconImage = global::Cash.Forms.Properties.Resources.return_mat1;
            this.btn_ReturnSale.IconName = "销售退货";
            this.btn_ReturnSale.Location = new System.Drawing.Point(214, 228);
            this.btn_ReturnSale.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_ReturnSale.MouseLeaveTextColor = System.Drawing.Color.Black;
            this.btn_ReturnSale.Name = "btn_ReturnSale";
            this.btn_ReturnSale.Size = new System.Drawing.Size(90, 97);
            this.btn_ReturnSale.TabIndex = 25;
            this.btn_ReturnSale.Click += new System.EventHandler(this.OnFuncClick);
            // 
            // FunctionMore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(523, 382);
            this.Controls.Add(this.btn_ReturnSale);
            this.Controls.Add(this.btn_BakRestore);
            this.Controls.Add(this.btn_UpdateData);
            this.Controls.Add(this.btn_Changed);
            this.Controls.Add(this.btn_DayReport);
            this.Controls.Add(this.formHead1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FunctionMore";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FunctionMore";
            this.ResumeLayout(false);

        }

        #endregion

        private Cash.Forms.UserControls.FormHead formHead1;
        private Cash.Forms.UserControls.ImageButton btn_DayReport;
        private Cash.Forms.UserControls.ImageButton btn_Changed;
        private Cash.Forms.UserControls.ImageButton btn_UpdateData;
        private Cash.Forms.UserControls.ImageButton btn_BakRestore;
        private Cash.Forms.UserControls.ImageButton btn_ReturnSale;
    }
}
