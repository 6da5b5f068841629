namespace ixbenex.updater
{
    partial class Form1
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.exitTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMessage.Location = new System.Drawing.Point(20, 20);
            this.lblMessage.Size = new System.Drawing.Size(360, 60);
            this.lblMessage.Text = "正在更新，请稍候……";
            this.lblMessage.Name = "lblMessage";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 90);
            this.progressBar1.Size = new System.Drawing.Size(360, 20);
            this.progressBar1.Name = "progressBar1";
            // 
            // exitTimer
            // 
            this.exitTimer.Interval = 5000;
            this.exitTimer.Tick += new System.EventHandler(this.exitTimer_Tick);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "程序更新";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Name = "Form1";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer exitTimer;
    }
}
