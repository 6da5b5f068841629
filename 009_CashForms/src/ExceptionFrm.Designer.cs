namespace Cash.Forms
{
    partial class ExceptionFrm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_message = new System.Windows.Forms.Label();
            this.txt_detail = new System.Windows.Forms.TextBox();
            this.btn_Continue = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.lbl_title.Location = new System.Drawing.Point(20, 16);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(300, 22);
            this.lbl_title.TabIndex = 0;
            this.lbl_title.Text = "程序运行出错，错误信息如下：";
            // 
            // lbl_message
            // 
            this.lbl_message.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_message.Location = new System.Drawing.Point(20, 46);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(540, 44);
            this.lbl_message.TabIndex = 1;
            // 
            // txt_detail
            // 
            this.txt_detail.Font = new System.Drawing.Font("宋体", 9F);
            this.txt_detail.Location = new System.Drawing.Point(20, 96);
            this.txt_detail.Multiline = true;
            this.txt_detail.Name = "txt_detail";
            this.txt_detail.ReadOnly = true;
            this.txt_detail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_detail.Size = new System.Drawing.Size(540, 200);
            this.txt_detail.TabIndex = 2;
            this.txt_detail.WordWrap = false;
            // 
            // btn_Continue
            // 
            this.btn_Continue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_Continue.Location = new System.Drawing.Point(332, 310);
            this.btn_Continue.Name = "btn_Continue";
            this.btn_Continue.Size = new System.Drawing.Size(108, 35);
            this.btn_Continue.TabIndex = 3;
            this.btn_Continue.Text = "继续运行";
            this.btn_Continue.Click += new System.EventHandler(this.OnContinueClick);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_Exit.Location = new System.Drawing.Point(452, 310);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(108, 35);
            this.btn_Exit.TabIndex = 4;
            this.btn_Exit.Text = "退出程序";
            this.btn_Exit.Click += new System.EventHandler(this.OnExitClick);
            // 
            // ExceptionFrm
            // 
            this.AcceptButton = this.btn_Continue;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(580, 360);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.btn_Continue);
            this.Controls.Add(this.txt_detail);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.lbl_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExceptionFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "错误";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_message;
        private System.Windows.Forms.TextBox txt_detail;
        private System.Windows.Forms.Button btn_Continue;
        private System.Windows.Forms.Button btn_Exit;
    }
}
