namespace Cash.Forms.ViewForm.Sell.HoyKeyResponse
{
    partial class Screensaver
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
            this.lTip = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btUnlock = new Cash.Forms.UserControls.CustomButton();
            this.SuspendLayout();
            // 
            // lTip
            // 
            this.lTip.AutoSize = false;
            this.lTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lTip.Location = new System.Drawing.Point(200, 240);
            this.lTip.Size = new System.Drawing.Size(400, 30);
            this.lTip.Text = "屏幕已锁定，请输入当前收银员密码解锁";
            this.lTip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lTip.ForeColor = System.Drawing.Color.White;
            this.lTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTip.Name = "lTip";
            // 
            // tbPassword
            // 
            this.tbPassword.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbPassword.Location = new System.Drawing.Point(250, 280);
            this.tbPassword.Size = new System.Drawing.Size(300, 26);
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.Name = "tbPassword";
            // 
            // btUnlock
            // 
            this.btUnlock.BackColor = System.Drawing.Color.FromArgb(239, 83, 78);
            this.btUnlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btUnlock.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btUnlock.ForeColor = System.Drawing.Color.White;
            this.btUnlock.IsConfirm = true;
            this.btUnlock.Location = new System.Drawing.Point(346, 320);
            this.btUnlock.Size = new System.Drawing.Size(108, 34);
            this.btUnlock.Text = "解锁";
            this.btUnlock.UseVisualStyleBackColor = false;
            this.btUnlock.Click += new System.EventHandler(this.OnUnlockClick);
            this.btUnlock.Name = "btUnlock";
            // 
            // Screensaver
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.btUnlock);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lTip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Screensaver";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "锁屏";
            this.BackColor = System.Drawing.Color.Black;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.TopMost = true;
            this.Resize += new System.EventHandler(this.OnResize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lTip;
        private System.Windows.Forms.TextBox tbPassword;
        private Cash.Forms.UserControls.CustomButton btUnlock;
    }
}
