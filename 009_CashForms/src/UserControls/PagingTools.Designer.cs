namespace Cash.Forms.UserControls
{
    partial class PagingTools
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
            this.btn_HeadPage = new System.Windows.Forms.Button();
            this.btn_TailPage = new System.Windows.Forms.Button();
            this.btn_NextPage = new System.Windows.Forms.Button();
            this.btn_PreviousPage = new System.Windows.Forms.Button();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.txt_PageNum = new NumericTextBox();
            this.SuspendLayout();
            // 
            // btn_HeadPage
            // 
            this.btn_HeadPage.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btn_HeadPage.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_HeadPage.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gainsboro;
            this.btn_HeadPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btn_HeadPage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btn_HeadPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_HeadPage.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btn_HeadPage.Location = new System.Drawing.Point(312, 3);
            this.btn_HeadPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_HeadPage.Name = "btn_HeadPage";
            this.btn_HeadPage.Size = new System.Drawing.Size(35, 35);
            this.btn_HeadPage.TabIndex = 0;
            this.btn_HeadPage.TabStop = false;
            this.btn_HeadPage.Text = "|<";
            this.btn_HeadPage.UseVisualStyleBackColor = false;
            this.btn_HeadPage.Click += new System.EventHandler(this.OnNavigationClick);
            // 
            // btn_TailPage
            // 
            this.btn_TailPage.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btn_TailPage.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_TailPage.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gainsboro;
            this.btn_TailPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btn_TailPage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btn_TailPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_TailPage.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btn_TailPage.Location = new System.Drawing.Point(500, 3);
            this.btn_TailPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_TailPage.Name = "btn_TailPage";
            this.btn_TailPage.Size = new System.Drawing.Size(35, 35);
            this.btn_TailPage.TabIndex = 5;
            this.btn_TailPage.TabStop = false;
            this.btn_TailPage.Text = ">|";
            this.btn_TailPage.UseVisualStyleBackColor = false;
            this.btn_TailPage.Click += new System.EventHandler(this.OnNavigationClick);
            // 
            // btn_NextPage
            // 
            this.btn_NextPage.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btn_NextPage.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_NextPage.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gainsboro;
            this.btn_NextPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btn_NextPage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btn_NextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_NextPage.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btn_NextPage.Location = new System.Drawing.Point(459, 3);
            this.btn_NextPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_NextPage.Name = "btn_NextPage";
            this.btn_NextPage.Size = new System.Drawing.Size(35, 35);
            this.btn_NextPage.TabIndex = 6;
            this.btn_NextPage.TabStop = false;
            this.btn_NextPage.Text = ">";
            this.btn_NextPage.UseVisualStyleBackColor = false;
            this.btn_NextPage.Click += new System.EventHandler(this.OnNavigationClick);
            // 
            // btn_PreviousPage
            // 
            this.btn_PreviousPage.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btn_PreviousPage.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_PreviousPage.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gainsboro;
            this.btn_PreviousPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btn_PreviousPage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btn_PreviousPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PreviousPage.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btn_PreviousPage.Location = new System.Drawing.Point(353, 3);
            this.btn_PreviousPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_PreviousPage.Name = "btn_PreviousPage";
            this.btn_PreviousPage.Size = new System.Drawing.Size(35, 35);
            this.btn_PreviousPage.TabIndex = 7;
            this.btn_PreviousPage.TabStop = false;
            this.btn_PreviousPage.Text = "<";
            this.btn_PreviousPage.UseVisualStyleBackColor = false;
            this.btn_PreviousPage.Click += new System.EventHandler(this.OnNavigationClick);
            // 
            // lbl_Info
            // 
            this.lbl_Info.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.lbl_Info.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl_Info.Location = new System.Drawing.Point(3, 6);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(303, 28);
            this.lbl_Info.TabIndex = 8;
            this.lbl_Info.Tag = "共{0}条记录，每页{1}条，共{2}页";
            this.lbl_Info.Text = "共10000条记录，每页10000条，共10000页";
            this.lbl_Info.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_PageNum
            // 
            this.txt_PageNum.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.txt_PageNum.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txt_PageNum.IsDecimal = false;
            this.txt_PageNum.Location = new System.Drawing.Point(395, 7);
            this.txt_PageNum.Name = "txt_PageNum";
            this.txt_PageNum.Size = new System.Drawing.Size(58, 26);
            this.txt_PageNum.TabIndex = 9;
            this.txt_PageNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPageNumKeyDown);
            // 
            // PagingTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.Controls.Add(this.txt_PageNum);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.btn_PreviousPage);
            this.Controls.Add(this.btn_NextPage);
            this.Controls.Add(this.btn_TailPage);
            this.Controls.Add(this.btn_HeadPage);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PagingTools";
            this.Size = new System.Drawing.Size(542, 41);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_HeadPage;
        private System.Windows.Forms.Button btn_TailPage;
        private System.Windows.Forms.Button btn_NextPage;
        private System.Windows.Forms.Button btn_PreviousPage;
        private System.Windows.Forms.Label lbl_Info;
        private NumericTextBox txt_PageNum;
    }
}
