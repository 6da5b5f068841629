namespace Cash.Forms.ViewForm.Sell
{
    partial class Settlement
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
            this.label1 = new System.Windows.Forms.Label();
            this.lReceivable = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPayType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPayment = new System.Windows.Forms.TextBox();
            this.lbPayments = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lPaid = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lChange = new System.Windows.Forms.Label();
            this.lVipValue = new System.Windows.Forms.Label();
            this.listCoupon = new Cash.Forms.UserControls.ListCouponControl();
            this.btCoupon = new Cash.Forms.UserControls.CustomButton();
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
            this.formHead1.Size = new System.Drawing.Size(760, 38);
            this.formHead1.Title = "    结算";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.formHead1.Name = "formHead1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Size = new System.Drawing.Size(760, 60);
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
            this.btSubmit.Location = new System.Drawing.Point(520, 13);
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
            this.btEsc.Location = new System.Drawing.Point(640, 13);
            this.btEsc.Size = new System.Drawing.Size(108, 34);
            this.btEsc.Text = "取消";
            this.btEsc.UseVisualStyleBackColor = false;
            this.btEsc.Click += new System.EventHandler(this.OnEscClick);
            this.btEsc.Name = "btEsc";
            // 
            // label1
            // 
            this.label1.AutoSize = false;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(10, 50);
            this.label1.Size = new System.Drawing.Size(100, 24);
            this.label1.Text = "应收：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Name = "label1";
            // 
            // lReceivable
            // 
            this.lReceivable.AutoSize = false;
            this.lReceivable.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lReceivable.Location = new System.Drawing.Point(120, 50);
            this.lReceivable.Size = new System.Drawing.Size(200, 24);
            this.lReceivable.Text = "";
            this.lReceivable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lReceivable.ForeColor = System.Drawing.Color.FromArgb(239, 83, 78);
            this.lReceivable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lReceivable.Name = "lReceivable";
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 90);
            this.label2.Size = new System.Drawing.Size(100, 24);
            this.label2.Text = "支付方式：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // cmbPayType
            // 
            this.cmbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbPayType.Location = new System.Drawing.Point(120, 90);
            this.cmbPayType.Size = new System.Drawing.Size(200, 26);
            this.cmbPayType.Name = "cmbPayType";
            // 
            // label3
            // 
            this.label3.AutoSize = false;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(10, 130);
            this.label3.Size = new System.Drawing.Size(100, 24);
            this.label3.Text = "金额：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // tbPayment
            // 
            this.tbPayment.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbPayment.Location = new System.Drawing.Point(120, 130);
            this.tbPayment.Size = new System.Drawing.Size(200, 26);
            this.tbPayment.Name = "tbPayment";
            // 
            // lbPayments
            // 
            this.lbPayments.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbPayments.ItemHeight = 20;
            this.lbPayments.Location = new System.Drawing.Point(30, 170);
            this.lbPayments.Size = new System.Drawing.Size(290, 130);
            this.lbPayments.Name = "lbPayments";
            // 
            // label4
            // 
            this.label4.AutoSize = false;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(10, 310);
            this.label4.Size = new System.Drawing.Size(100, 24);
            this.label4.Text = "实收：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // lPaid
            // 
            this.lPaid.AutoSize = false;
            this.lPaid.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lPaid.Location = new System.Drawing.Point(120, 310);
            this.lPaid.Size = new System.Drawing.Size(200, 24);
            this.lPaid.Text = "";
            this.lPaid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lPaid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lPaid.Name = "lPaid";
            // 
            // label5
            // 
            this.label5.AutoSize = false;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(10, 345);
            this.label5.Size = new System.Drawing.Size(100, 24);
            this.label5.Text = "找零：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Name = "label5";
            // 
            // lChange
            // 
            this.lChange.AutoSize = false;
            this.lChange.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lChange.Location = new System.Drawing.Point(120, 345);
            this.lChange.Size = new System.Drawing.Size(200, 24);
            this.lChange.Text = "";
            this.lChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lChange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lChange.Name = "lChange";
            // 
            // lVipValue
            // 
            this.lVipValue.AutoSize = false;
            this.lVipValue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lVipValue.Location = new System.Drawing.Point(340, 50);
            this.lVipValue.Size = new System.Drawing.Size(400, 24);
            this.lVipValue.Text = "";
            this.lVipValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lVipValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lVipValue.Name = "lVipValue";
            // 
            // listCoupon
            // 
            this.listCoupon.Location = new System.Drawing.Point(360, 90);
            this.listCoupon.Size = new System.Drawing.Size(351, 256);
            this.listCoupon.Visible = false;
            this.listCoupon.Name = "listCoupon";
            // 
            // btCoupon
            // 
            this.btCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCoupon.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btCoupon.Location = new System.Drawing.Point(360, 352);
            this.btCoupon.Size = new System.Drawing.Size(140, 30);
            this.btCoupon.Text = "使用优惠券";
            this.btCoupon.Visible = false;
            this.btCoupon.Click += new System.EventHandler(this.OnCouponClick);
            this.btCoupon.Name = "btCoupon";
            // 
            // Settlement
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.btCoupon);
            this.Controls.Add(this.listCoupon);
            this.Controls.Add(this.lVipValue);
            this.Controls.Add(this.lChange);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lPaid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbPayments);
            this.Controls.Add(this.tbPayment);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbPayType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lReceivable);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formHead1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Settlement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "结算";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Panel panel1;
        private Cash.Forms.UserControls.CustomButton btSubmit;
        private Cash.Forms.UserControls.CustomButton btEsc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lReceivable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbPayType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPayment;
        private System.Windows.Forms.ListBox lbPayments;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lPaid;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lChange;
        private System.Windows.Forms.Label lVipValue;
        private Cash.Forms.UserControls.ListCouponControl listCoupon;
        private Cash.Forms.UserControls.CustomButton btCoupon;
    }
}
