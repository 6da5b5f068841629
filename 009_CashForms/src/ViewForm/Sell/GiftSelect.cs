/*
 * Shows a list of sales items in a grid with a tick box per row and lets the cashier pick some of
 * them. The constructor binds the caller's list, and the confirm path (button or Enter) gathers
 * the bound items of ticked rows into SelItems, then closes with OK. Cancel or Escape closes with
 * Cancel and leaves SelItems unset, so callers should read it only after an OK result.
 */
namespace Cash.Forms.ViewForm.Sell
{
    using Cash.Entity;
    using Cash.Forms.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class GiftSelect : BlackBackForm
    {
        private IContainer components;
        private Label label1;
        private Label label3;
        private DataGridView dataView;
        private BindingSource dataSource;
        private UserControls.CustomButton btSubmit;
        private UserControls.CustomButton btEsc;
        private UserControls.FormHead formHead1;
        private Panel panel1;
        private DataGridViewCheckBoxColumn checkColumn;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        /// <summary>
        /// Stays null until a confirm; holds at most one item per MatId.
        /// </summary>
        public List<SalesItem> SelItems;

        public GiftSelect(List<SalesItem> list)
        {
            this.InitializeComponent();
            this.dataSource.DataSource = list;
            // The false argument refreshes the grid rows without rebuilding its column schema.
            this.dataSource.ResetBindings(false);
        }

        private void btSubmit_Click(object sender, EventArgs e)
        {
            List<SalesItem> list = new List<SalesItem>();
            foreach (DataGridViewRow row in this.dataView.Rows)
            {
                // This reads the cell's tick, including an edit not yet committed, so only
                // ticked rows count as picked.
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell) row.Cells["checkColumn"]).EditedFormattedValue))
                {
                    SalesItem item = row.DataBoundItem as SalesItem;
                    // Keeps only the first ticked row for each MatId: if two batches of one MatId
                    // are ticked, only the upper one is returned.
                    if (!list.Exists(x => (x.MatId == item?.MatId)))
                    {
                        list.Add(item);
                    }
                }
            }
            this.SelItems = list;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Both hotkeys call the click handlers with null sender and args, which those handlers
            // never read.
            base.RegisterHotKey(Keys.None, Keys.Return, delegate {
                this.btSubmit_Click(null, null);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.Escape, delegate {
                this.OnEscClick(null, null);
                return true;
            });
        }

        protected override void Dispose(bool disposing)
        {
            // The BindingSource was created with this container, so it is disposed here too.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Automatic column generation is off, so only the listed columns appear; checkColumn is
        /// unbound, and its Name is the key the confirm handler looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            DataGridViewCellStyle style9 = new DataGridViewCellStyle();
            this.dataSource = new BindingSource(this.components);
            this.panel1 = new Panel();
            this.btSubmit = new UserControls.CustomButton();
            this.btEsc = new UserControls.CustomButton();
            this.formHead1 = new UserControls.FormHead();
            this.dataView = new DataGridView();
            this.checkColumn = new DataGridViewCheckBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.label3 = new Label();
            this.label1 = new Label();
            ((ISupportInitialize) this.dataSource).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.dataView).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(0xe7, 0xe7, 0xe7);
            this.panel1.Controls.Add(this.btSubmit);
            this.panel1.Controls.Add(this.btEsc);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x14c);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x330, 60);
            this.panel1.TabIndex = 0x1a;
            this.btSubmit.BackColor = Color.FromArgb(0xef, 0x53, 0x4e);
            this.btSubmit.FlatAppearance.BorderColor = Color.FromArgb(0xd3, 0x19, 0x42);
            this.btSubmit.FlatStyle = FlatStyle.Flat;
            this.btSubmit.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.btSubmit.ForeColor = Color.White;
            this.btSubmit.IsConfirm = true;
            this.btSubmit.Location = new Point(0x237, 14);
            this.btSubmit.Margin = new Padding(3, 3, 0x12, 3);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new Size(0x6c, 0x22);
            this.btSubmit.TabIndex = 6;
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            this.btSubmit.Click += new EventHandler(this.btSubmit_Click);
            this.btEsc.BackColor = Color.FromArgb(0xf7, 0xf7, 0xf7);
            this.btEsc.FlatAppearance.BorderColor = Color.Gainsboro;
            this.btEsc.FlatStyle = FlatStyle.Flat;
            this.btEsc.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.btEsc.ForeColor = Color.Black;
            this.btEsc.Location = new Point(0x2b8, 14);
            this.btEsc.Name = "btEsc";
            this.btEsc.Size = new Size(0x6c, 0x22);
            this.btEsc.TabIndex = 7;
            this.btEsc.Text = "取消";
            this.btEsc.UseVisualStyleBackColor = false;
            this.btEsc.Click += new EventHandler(this.OnEscClick);
            this.formHead1.BackColor = Color.Transparent;
            this.formHead1.BackgroundImage = Properties.Resources.head_1;
            this.formHead1.BackgroundImageLayout = ImageLayout.Stretch;
            this.formHead1.CanDrag = false;
            this.formHead1.CloseIconPadding = 13;
            this.formHead1.CloseImage = Properties.Resources.close_icon2;
            this.formHead1.CloseStateBackMouseHover = Color.FromArgb(0xef, 0x53, 0x4e);
            this.formHead1.Dock = DockStyle.Top;
            this.formHead1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.formHead1.IconPadding = 5;
            this.formHead1.Location = new Point(0, 0);
            this.formHead1.Margin = new Padding(4, 5, 4, 5);
            this.formHead1.MinStateIconPadding = 9;
            this.formHead1.MinStateImage = Properties.Resources.min_icon3;
            this.formHead1.Name = "formHead1";
            this.formHead1.ShowIcon = false;
            this.formHead1.ShowMinState = false;
            this.formHead1.ShowSetting = false;
            this.formHead1.Size = new Size(0x330, 0x26);
            this.formHead1.StateBackMouseHover = Color.DimGray;
            this.formHead1.TabIndex = 0x19;
            this.formHead1.Title = "    赠品";
            this.formHead1.TitleFont = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.dataView.AllowUserToAddRows = false;
            this.dataView.AllowUserToDeleteRows = false;
            style6.BackColor = Color.FromArgb(0xe4, 240, 220);
            style6.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            style6.ForeColor = Color.Black;
            style6.SelectionBackColor = Color.FromArgb(0xff, 0xe7, 0xb9);
            style6.SelectionForeColor = Color.FromArgb(0xee, 0x53, 0x4e);
            this.dataView.AlternatingRowsDefaultCellStyle = style6;
            this.dataView.AutoGenerateColumns = false;
            this.dataView.BackgroundColor = Color.White;
            style7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style7.BackColor = Color.FromArgb(230, 230, 230);
            style7.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            style7.ForeColor = Color.Black;
            style7.SelectionBackColor = Color.FromArgb(230, 230, 230);
            style7.SelectionForeColor = Color.Black;
            style7.WrapMode = DataGridViewTriState.True;
            this.dataView.ColumnHeadersDefaultCellStyle = style7;
            this.dataView.ColumnHeadersHeight = 30;
            this.dataView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataView.Columns.AddRange(new DataGridViewColumn[] { this.checkColumn, this.Column2, this.Column3, this.Column5, this.Column6, this.Column7, this.Column8, this.Column9, this.Column10, this.Column11, this.Column12, this.Column13 });
            this.dataView.DataSource = this.dataSource;
            style8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style8.BackColor = Color.FromArgb(0xf1, 0xf1, 0xf1);
            style8.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style8.ForeColor = Color.Black;
            style8.SelectionBackColor = Color.FromArgb(0xff, 0xe7, 0xb9);
            style8.SelectionForeColor = Color.FromArgb(0xee, 0x53, 0x4e);
            style8.WrapMode = DataGridViewTriState.False;
            this.dataView.DefaultCellStyle = style8;
            this.dataView.EnableHeadersVisualStyles = false;
            this.dataView.GridColor = Color.FromArgb(190, 0xc3, 0xc6);
            this.dataView.Location = new Point(12, 0x72);
            this.dataView.Name = "dataView";
            style9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style9.BackColor = Color.FromArgb(0xf1, 0xf1, 0xf1);
            style9.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            style9.ForeColor = SystemColors.WindowText;
            style9.SelectionBackColor = Color.FromArgb(0xff, 0xe7, 0xb9);
            style9.SelectionForeColor = Color.FromArgb(0xee, 0x53, 0x4e);
            style9.WrapMode = DataGridViewTriState.True;
            this.dataView.RowHeadersDefaultCellStyle = style9;
            this.dataView.RowHeadersVisible = false;
            this.dataView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataView.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.dataView.RowTemplate.Height = 0x2a;
            this.dataView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataView.Size = new Size(792, 200);
            this.dataView.TabIndex = 5;
            this.checkColumn.HeaderText = "";
            this.checkColumn.Name = "checkColumn";
            this.checkColumn.Resizable = DataGridViewTriState.True;
            this.checkColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.checkColumn.Width = 0x19;
            this.Column2.DataPropertyName = "MatCode";
            this.Column2.HeaderText = "商品编码";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column3.DataPropertyName = "MatName";
            this.Column3.HeaderText = "商品名称";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column5.DataPropertyName = "Spec";
            this.Column5.HeaderText = "规格";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column6.DataPropertyName = "BatchNum";
            this.Column6.HeaderText = "批次";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column7.DataPropertyName = "BatchAmount";
            this.Column7.HeaderText = "数量";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column8.DataPropertyName = "ShelfName";
            this.Column8.HeaderText = "货柜";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column9.DataPropertyName = "UnitName";
            this.Column9.HeaderText = "单位";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column10.DataPropertyName = "Cost";
            this.Column10.HeaderText = "成本";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column11.DataPropertyName = "DifferencePrice";
            this.Column11.HeaderText = "差价";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column12.DataPropertyName = "LicenseNum";
            this.Column12.HeaderText = "许可证号";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column13.DataPropertyName = "ManufName";
            this.Column13.HeaderText = "生产厂商";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.label3.Location = new Point(14, 0x55);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x6b, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "可选择的赠品：";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.label1.Location = new Point(12, 0x33);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x95, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "满足赠品要求的商品：";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.White;
            base.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(0x330, 0x188);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.formHead1);
            base.Controls.Add(this.dataView);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label1);
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "GiftSelect";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "赠品选择";
            ((ISupportInitialize) this.dataSource).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.dataView).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
