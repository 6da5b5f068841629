namespace Cash.Forms.UserControls
{
    partial class ListCouponControl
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
            this.flowCoupons = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowCoupons
            // 
            this.flowCoupons.AutoScroll = true;
            this.flowCoupons.BackColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.flowCoupons.Location = new System.Drawing.Point(0, 0);
            this.flowCoupons.Margin = new System.Windows.Forms.Padding(0);
            this.flowCoupons.Name = "flowCoupons";
            this.flowCoupons.Size = new System.Drawing.Size(351, 256);
            this.flowCoupons.TabIndex = 0;
            // 
            // ListCouponControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.Controls.Add(this.flowCoupons);
            this.Name = "ListCouponControl";
            this.Size = new System.Drawing.Size(351, 256);
            this.Load += new System.EventHandler(this.UserControl2_Load);
            this.Click += new System.EventHandler(this.ListCouponControl_Click);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowCoupons;
    }
}
