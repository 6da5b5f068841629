namespace com.ixbenex.controls {
    partial class TitleBar {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.pIcon = new System.Windows.Forms.PictureBox();
            this.lTitle = new System.Windows.Forms.Label();
            this.bMin = new com.ixbenex.controls.ControlButton();
            this.bMax = new com.ixbenex.controls.ControlButton();
            this.bClose = new com.ixbenex.controls.ControlButton();
            ((System.ComponentModel.ISupportInitialize)(this.pIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pIcon
            // 
            this.pIcon.BackgroundImage = com.ixbenex.controls.ResPics.icon;
            this.pIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pIcon.Location = new System.Drawing.Point(0, 0);
            this.pIcon.Name = "pIcon";
            this.pIcon.Size = new System.Drawing.Size(32, 30);
            this.pIcon.TabIndex = 0;
            this.pIcon.TabStop = false;
            this.pIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseDown);
            this.pIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseMove);
            this.pIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseUp);
            // 
            // lTitle
            // 
            this.lTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lTitle.ForeColor = System.Drawing.Color.White;
            this.lTitle.Location = new System.Drawing.Point(32, 0);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(295, 30);
            this.lTitle.TabIndex = 1;
            this.lTitle.Text = "示例应用";
            this.lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseDown);
            this.lTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseMove);
            this.lTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseUp);
            // 
            // bMin
            // 
            this.bMin.BackColor = System.Drawing.Color.Transparent;
            this.bMin.BackgroundImage = com.ixbenex.controls.ResPics.ctrl_min;
            this.bMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.bMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.bMin.Location = new System.Drawing.Point(341, 0);
            this.bMin.Name = "bMin";
            this.bMin.Size = new System.Drawing.Size(32, 30);
            this.bMin.TabIndex = 4;
            this.bMin.UseVisualStyleBackColor = false;
            this.bMin.Click += new System.EventHandler(this.bMin_Click);
            this.bMin.MouseEnter += new System.EventHandler(this.bMin_MouseEnter);
            this.bMin.MouseLeave += new System.EventHandler(this.bMin_MouseLeave);
            // 
            // bMax
            // 
            this.bMax.BackColor = System.Drawing.Color.Transparent;
            this.bMax.BackgroundImage = com.ixbenex.controls.ResPics.ctrl_max;
            this.bMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.bMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.bMax.Location = new System.Drawing.Point(373, 0);
            this.bMax.Name = "bMax";
            this.bMax.Size = new System.Drawing.Size(32, 30);
            this.bMax.TabIndex = 3;
            this.bMax.UseVisualStyleBackColor = false;
            this.bMax.Click += new System.EventHandler(this.bMax_Click);
            this.bMax.MouseEnter += new System.EventHandler(this.bMax_MouseEnter);
            this.bMax.MouseLeave += new System.EventHandler(this.bMax_MouseLeave);
            // 
            // bClose
            // 
            this.bClose.BackColor = System.Drawing.Color.Transparent;
            this.bClose.BackgroundImage = com.ixbenex.controls.ResPics.ctrl_close;
            this.bClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.bClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.bClose.Location = new System.Drawing.Point(405, 0);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(32, 30);
            this.bClose.TabIndex = 2;
            this.bClose.UseVisualStyleBackColor = false;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            this.bClose.MouseEnter += new System.EventHandler(this.bClose_MouseEnter);
            this.bClose.MouseLeave += new System.EventHandler(this.bClose_MouseLeave);
            // 
            // TitleBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Controls.Add(this.bMin);
            this.Controls.Add(this.bMax);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.pIcon);
            this.Name = "TitleBar";
            this.Size = new System.Drawing.Size(437, 30);
            this.Load += new System.EventHandler(this.TitleBar_Load);
            this.DoubleClick += new System.EventHandler(this.bMax_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pIcon;
        private System.Windows.Forms.Label lTitle;
        private ControlButton bClose;
        private ControlButton bMax;
        private ControlButton bMin;
    }
}
