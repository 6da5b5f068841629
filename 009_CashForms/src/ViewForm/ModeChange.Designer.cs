namespace Cash.Forms.ViewForm
{
    partial class ModeChange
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
            this.formHead1 = new Cash.Forms.UserControls.FormHead();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btSubmit = new Cash.Forms.UserControls.CustomButton();
            this.btEsc = new Cash.Forms.UserControls.CustomButton();
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.rbChinese = new System.Windows.Forms.RadioButton();
            this.ckComplement = new System.Windows.Forms.CheckBox();
            this.dtComplement = new System.Windows.Forms.DateTimePicker();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // formHead1
            // 
            this.formHead1.BackColor = System.Drawing.Color.Transparent;
            this.formHead1.BackgroundImage = global::Cash.Forms.Properties.Resources.head_1;
            this.formHead1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.formHead1.CanDrag = false;
            this.formHead1.CloseImage = global::Cash.Forms.Properties.Resources.close_icon2;
            this.formHead1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHead1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.formHead1.MinStateImage = global::Cash.Forms.Properties.Resources.min_icon3;
            this.formHead1.ShowIcon = false;
            this.formHead1.ShowMinState = false;
            this.formHead1.ShowSetting = false;
            this.formHead1.Size = new System.Drawing.Size(400, 38);
            this.formHead1.Title = "    销售模式";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.formHead1.Name = "formHead1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Size = new System.Drawing.Size(400, 60);
            this.panel1.Controls.Add(this.btSubmit);
            this.panel1.Controls.Add(this.btEsc);
            this.panel1.Name = "panel1";
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = System.Drawing.Color.FromArgb(239, 83, 78);
            this.btSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSubmit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btSubmit.ForeColor = System.Drawing.Color.White;
            this.btSubmit.IsConfirm = true;
            this.btSubmit.Location = new System.Drawing.Point(160, 13);
            this.btSubmit.Size = new System.Drawing.Size(108, 34);
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            this.btSubmit.Click += new System.EventHandler(this.OnSubmitClick);
            this.btSubmit.Name = "btSubmit";
            // 
            // btEsc
            // 
            this.btEsc.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.btEsc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEsc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btEsc.ForeColor = System.Drawing.Color.Black;
            this.btEsc.Location = new System.Drawing.Point(280, 13);
            this.btEsc.Size = new System.Drawing.Size(108, 34);
            this.btEsc.Text = "取消";
            this.btEsc.UseVisualStyleBackColor = false;
            this.btEsc.Click += new System.EventHandler(this.OnEscClick);
            this.btEsc.Name = "btEsc";
            // 
            // rbNormal
            // 
            this.rbNormal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rbNormal.Location = new System.Drawing.Point(60, 60);
            this.rbNormal.Size = new System.Drawing.Size(120, 30);
            this.rbNormal.Text = "常规模式";
            this.rbNormal.Name = "rbNormal";
            // 
            // rbChinese
            // 
            this.rbChinese.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rbChinese.Location = new System.Drawing.Point(210, 60);
            this.rbChinese.Size = new System.Drawing.Size(120, 30);
            this.rbChinese.Text = "中药模式";
            this.rbChinese.Name = "rbChinese";
            // 
            // ckComplement
            // 
            this.ckComplement.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ckComplement.Location = new System.Drawing.Point(60, 110);
            this.ckComplement.Size = new System.Drawing.Size(80, 30);
            this.ckComplement.Text = "补单";
            this.ckComplement.Name = "ckComplement";
            // 
            // dtComplement
            // 
            this.dtComplement.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dtComplement.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtComplement.Location = new System.Drawing.Point(150, 110);
            this.dtComplement.Size = new System.Drawing.Size(180, 26);
            this.dtComplement.Name = "dtComplement";
            // 
            // ModeChange
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.dtComplement);
            this.Controls.Add(this.ckComplement);
            this.Controls.Add(this.rbChinese);
            this.Controls.Add(this.rbNormal);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formHead1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ModeChange";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "销售模式";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Panel panel1;
        private Cash.Forms.UserControls.CustomButton btSubmit;
        private Cash.Forms.UserControls.CustomButton btEsc;
        private System.Windows.Forms.RadioButton rbNormal;
        private System.Windows.Forms.RadioButton rbChinese;
        private System.Windows.Forms.CheckBox ckComplement;
        private System.Windows.Forms.DateTimePicker dtComplement;
    }
}
