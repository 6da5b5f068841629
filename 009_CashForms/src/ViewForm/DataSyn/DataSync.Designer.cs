namespace Cash.Forms.ViewForm.DataSyn
{
    partial class DataSync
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
            this.lbl_SyncTitle = new System.Windows.Forms.Label();
            this.bar_Updates = new System.Windows.Forms.ProgressBar();
            this.lbl_ItemTitle = new System.Windows.Forms.Label();
            this.bar_Items = new System.Windows.Forms.ProgressBar();
            this.btn_Close = new Cash.Forms.UserControls.CustomButton();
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
            this.formHead1.Size = new System.Drawing.Size(500, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.Gray;
            this.formHead1.TabIndex = 0;
            this.formHead1.Title = "\u3000数据同步";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // lbl_SyncTitle
            // 
            this.lbl_SyncTitle.AutoSize = true;
            this.lbl_SyncTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_SyncTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_SyncTitle.Location = new System.Drawing.Point(25, 55);
            this.lbl_SyncTitle.Name = "lbl_SyncTitle";
            this.lbl_SyncTitle.Size = new System.Drawing.Size(450, 20);
            this.lbl_SyncTitle.Text = "(0/0)";
            // 
            // bar_Updates
            // 
            this.bar_Updates.Location = new System.Drawing.Point(25, 80);
            this.bar_Updates.Name = "bar_Updates";
            this.bar_Updates.Size = new System.Drawing.Size(450, 23);
            this.bar_Updates.TabIndex = 1;
            // 
            // lbl_ItemTitle
            // 
            this.lbl_ItemTitle.AutoSize = true;
            this.lbl_ItemTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_ItemTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_ItemTitle.Location = new System.Drawing.Point(25, 115);
            this.lbl_ItemTitle.Name = "lbl_ItemTitle";
            this.lbl_ItemTitle.Size = new System.Drawing.Size(450, 20);
            this.lbl_ItemTitle.Text = "(0/0)";
            // 
            // bar_Items
            // 
            this.bar_Items.Location = new System.Drawing.Point(25, 140);
            this.bar_Items.Name = "bar_Items";
            this.bar_Items.Size = new System.Drawing.Size(450, 23);
            this.bar_Items.TabIndex = 2;
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Close.Location = new System.Drawing.Point(367, 168);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(108, 35);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "关闭(Esc)";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // DataSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 210);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.bar_Items);
            this.Controls.Add(this.lbl_ItemTitle);
            this.Controls.Add(this.bar_Updates);
            this.Controls.Add(this.lbl_SyncTitle);
            this.Controls.Add(this.formHead1);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DataSync";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DataSync";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Label lbl_SyncTitle;
        private System.Windows.Forms.ProgressBar bar_Updates;
        private System.Windows.Forms.Label lbl_ItemTitle;
        private System.Windows.Forms.ProgressBar bar_Items;
        private Cash.Forms.UserControls.CustomButton btn_Close;
    }
}
