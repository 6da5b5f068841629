namespace Cash.Forms
{
    partial class DownloadFrm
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
            this.lbl_info = new System.Windows.Forms.Label();
            this.bar_progress = new System.Windows.Forms.ProgressBar();
            this.lbl_percent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_info
            // 
            this.lbl_info.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_info.Location = new System.Drawing.Point(20, 20);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new System.Drawing.Size(400, 22);
            this.lbl_info.TabIndex = 0;
            this.lbl_info.Text = "正在连接下载服务器…";
            // 
            // bar_progress
            // 
            this.bar_progress.Location = new System.Drawing.Point(20, 52);
            this.bar_progress.Name = "bar_progress";
            this.bar_progress.Size = new System.Drawing.Size(340, 16);
            this.bar_progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.bar_progress.TabIndex = 1;
            // 
            // lbl_percent
            // 
            this.lbl_percent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_percent.Location = new System.Drawing.Point(366, 50);
            this.lbl_percent.Name = "lbl_percent";
            this.lbl_percent.Size = new System.Drawing.Size(60, 20);
            this.lbl_percent.TabIndex = 2;
            this.lbl_percent.Text = "0%";
            // 
            // DownloadFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 90);
            this.Controls.Add(this.lbl_percent);
            this.Controls.Add(this.bar_progress);
            this.Controls.Add(this.lbl_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载 .NET Framework 2.0 SP1";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbl_info;
        private System.Windows.Forms.ProgressBar bar_progress;
        private System.Windows.Forms.Label lbl_percent;
    }
}
