namespace Cash.Forms.ViewForm.SystemSetting
{
    partial class HotkeyHelp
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
            this.colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_HotKeys = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_HotKeys)).BeginInit();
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
            this.formHead1.Size = new System.Drawing.Size(420, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.Gray;
            this.formHead1.TabIndex = 0;
            this.formHead1.Title = "\u3000快捷键";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // colKey
            // 
            this.colKey.DataPropertyName = "Key";
            this.colKey.HeaderText = "快捷键";
            this.colKey.Name = "colKey";
            this.colKey.Width = 100;
            // 
            // colValue
            // 
            this.colValue.DataPropertyName = "Value";
            this.colValue.HeaderText = "功能";
            this.colValue.Name = "colValue";
            this.colValue.Width = 276;
            // 
            // dgv_HotKeys
            // 
            this.dgv_HotKeys.AllowUserToAddRows = false;
            this.dgv_HotKeys.AllowUserToDeleteRows = false;
            this.dgv_HotKeys.AllowUserToResizeRows = false;
            this.dgv_HotKeys.AutoGenerateColumns = false;
            this.dgv_HotKeys.BackgroundColor = System.Drawing.Color.White;
            this.dgv_HotKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKey,
            this.colValue});
            this.dgv_HotKeys.Location = new System.Drawing.Point(20, 52);
            this.dgv_HotKeys.MultiSelect = false;
            this.dgv_HotKeys.Name = "dgv_HotKeys";
            this.dgv_HotKeys.ReadOnly = true;
            this.dgv_HotKeys.RowHeadersVisible = false;
            this.dgv_HotKeys.RowTemplate.Height = 28;
            this.dgv_HotKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_HotKeys.Size = new System.Drawing.Size(380, 490);
            this.dgv_HotKeys.TabIndex = 1;
            // 
            // HotkeyHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 560);
            this.Controls.Add(this.dgv_HotKeys);
            this.Controls.Add(this.formHead1);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HotkeyHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HotkeyHelp";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_HotKeys)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridView dgv_HotKeys;
    }
}
