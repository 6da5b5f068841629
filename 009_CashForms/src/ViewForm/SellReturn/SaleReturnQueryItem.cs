/*
 * Shows a modal picker for past sale lines that can be returned, loaded page by page through
 * SalesService.GetReturnItem. The query button and the paging controls set CurrentPage, keep
 * numPage in step with it and call RefreshData, which rebuilds DataSource and rebinds the grid.
 * Rows already present in the caller's return list are left out. Clicks toggle IsChecked on the
 * bound items, and OK copies the checked items into Selected and closes with DialogResult.OK. Each
 * refresh replaces DataSource, so checks made on one page are lost when another page is loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Forms.UserControls;

namespace Cash.Forms.ViewForm.SellReturn
{
    public class SaleReturnQueryItem : BlackBackForm
    {
        /// <summary>
        /// 每页记录数量
        /// </summary>
        public const int PAGE_SIZE = 10;

        /// <summary>
        /// 所有的数据
        /// </summary>
        public List<ReturnSalesItem> DataSource;

        /// <summary>
        /// 查询出来并被选择的数据
        /// </summary>
        public List<ReturnSalesItem> Selected;

        /// <summary>
        /// 已经在列表里面的药品
        /// </summary>
        private readonly List<ReturnSalesItem> _returnList;

        /// <summary>
        /// 当前页
        /// </summary>
        public int CurrentPage;

        /// <summary>
        /// 总记录数
        /// </summary>
        public int TotalCount;

        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPage;

        private IContainer components;
        private TextBox tMatName;
        private TextBox tPinyin;
        private TextBox tMatCode;
        private DateTimePicker dtpEndDate;
        private DateTimePicker dtpStartDate;
        private TextBox tSaleCode;
        private CustomButton btAdd;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label1;
        private BindingSource bsReturnItem;
        private CustomButton btOK;
        private DataGridView dataGridView1;
        private CustomButton btPre;
        private CustomButton btNext;
        private NumericUpDown numPage;
        private CustomButton btGo;
        private Label label2;
        private FormHead formHead1;
        private Panel panel1;
        private DataGridViewCheckBoxColumn isChecked;
        private DataGridViewTextBoxColumn salesCode;
        private DataGridViewTextBoxColumn matCode;
        private DataGridViewTextBoxColumn matName;
        private DataGridViewTextBoxColumn unitName;
        private DataGridViewTextBoxColumn spec;
        private DataGridViewTextBoxColumn manufName;
        private DataGridViewTextBoxColumn batchNum;
        private DataGridViewTextBoxColumn validateDate;
        private DataGridViewTextBoxColumn tieshu;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewTextBoxColumn returnableAmount;

        /// <summary>
        /// rList is kept as the same list reference, not a copy; it may be null, in which case
        /// RefreshData excludes nothing.
        /// </summary>
        public SaleReturnQueryItem(List<ReturnSalesItem> rList)
        {
            InitializeComponent();
            _returnList = rList;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // A new query always starts from page 1, so changed filters never open on a page
            // number left from an earlier search.
            CurrentPage = 1;
            numPage.Value = CurrentPage;
            RefreshData();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // DataSource stays null until a RefreshData call gets a non-empty response.
            if (DataSource == null)
            {
                MessageBox.Show(@"没有可退货的药品！", @"提示信息");
                return;
            }

            if (!DataSource.Any(i => i.IsChecked))
            {
                MessageBox.Show(@"请选择退货的药品！", @"提示信息");
                return;
            }

            // Selected holds the same item objects shown in the grid, each with ReturnAmount
            // already set to ReturnableAmount by ToReturnItem.
            Selected = DataSource.Where(i => i.IsChecked).ToList();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void SaleReturnQueryItem_Load(object sender, EventArgs e)
        {
            // Replaces the designer's sample text with page 1 of 1 and zero records until the
            // first query runs.
            label2.Text = string.Format("第{0}页/共 {1} 页 共 {2} 条记录", 1, 1, 0);
        }

        private void btPre_Click(object sender, EventArgs e)
        {
            if (CurrentPage <= 1)
                return;

            CurrentPage--;
            numPage.Value = CurrentPage;
            RefreshData();
        }

        private void btGo_Click(object sender, EventArgs e)
        {
            // Before any query, numPage still has the control's default range; after one,
            // RefreshData caps its Maximum at TotalPage.
            CurrentPage = (int)numPage.Value;
            RefreshData();
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            // TotalPage is 0 until the first successful query, so this button does nothing before
            // then.
            if (CurrentPage >= TotalPage)
                return;

            CurrentPage++;
            numPage.Value = CurrentPage;
            RefreshData();
        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null)
                return;
            // A ColumnIndex of -1 means the row header was hit, not a data cell.
            if (dataGridView1.CurrentCell.ColumnIndex == -1)
            {
                MessageBox.Show("请选择退货药品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!(dataGridView1.SelectedRows[0].DataBoundItem is ReturnSalesItem returnSalesItem))
                return;
            // Only the checkbox column at index 0 toggles the row on double click.
            if (dataGridView1.CurrentCell.ColumnIndex != 0)
                return;
            returnSalesItem.IsChecked = !returnSalesItem.IsChecked;
            bsReturnItem.ResetBindings(false);
        }

        /// <summary>
        /// 服务器返回的销售明细行转为退货明细（SaleReturn 按单据加入的明细也由此转换）
        /// </summary>
        public static ReturnSalesItem ToReturnItem(object[] oItem)
        {
            // Maps the server row by position. Null text fields become "", while Convert turns a
            // null numeric field into 0. Prices are rounded to 6 decimals, rates to 4 and money to
            // 2, so a price of 3.14159265 becomes 3.141593. ReturnAmount starts equal to
            // ReturnableAmount, so by default a line returns everything still returnable.
            return new ReturnSalesItem
            {
                IsChecked = false,
                Id = Convert.ToInt32(oItem[0]),
                Code = oItem[1] == null ? "" : oItem[1].ToString(),
                MatCode = oItem[2] == null ? "" : oItem[2].ToString(),
                MatName = oItem[3] == null ? "" : oItem[3].ToString(),
                UnitName = oItem[4] == null ? "" : oItem[4].ToString(),
                Spec = oItem[5] == null ? "" : oItem[5].ToString(),
                ManufName = oItem[6] == null ? "" : oItem[6].ToString(),
                BatchNum = oItem[7] == null ? "" : oItem[7].ToString(),
                ShelfName = oItem[16] == null ? "" : oItem[16].ToString(),
                ShelfId = Convert.ToInt32(oItem[17]),
                PurchasePrice = Decimal.Round(Convert.ToDecimal(oItem[19]), 6),
                ValidateDate = Convert.ToDateTime(oItem[8]),
                Repeat = Convert.ToInt32(oItem[23]),
                Amount = Convert.ToDecimal(oItem[9]),
                ReturnableAmount = Convert.ToDecimal(oItem[21]),
                ReturnAmount = Convert.ToDecimal(oItem[21]),
                Price = Decimal.Round(Convert.ToDecimal(oItem[10]), 6),
                Off = Decimal.Round(Convert.ToDecimal(oItem[30]), 4),
                OrderOff = Decimal.Round(Convert.ToDecimal(oItem[31]), 4),
                TotalAfterOrderOff = Decimal.Round(Convert.ToDecimal(oItem[27]), 2),
                ItemOffMoney = Decimal.Round(Convert.ToDecimal(oItem[24]), 2),
                OrderOffMoney = Decimal.Round(Convert.ToDecimal(oItem[26]), 2),
                TotalAfterOff = Decimal.Round(Convert.ToDecimal(oItem[25]), 2),
                Total = Decimal.Round(Convert.ToDecimal(oItem[12]), 2),
                SalorName = oItem[14] == null ? "" : oItem[14].ToString(),
                Salor = Convert.ToInt32(oItem[13])
            };
        }

        public void RefreshData()
        {

            // The dates are sent as yyyy-MM-dd, whatever display format the pickers use.
            var response = SalesService.GetReturnItem(new Dictionary<string, string>
            {
                { "saleCode", tSaleCode.Text.Trim() },
                { "startDate", dtpStartDate.Value.ToString("yyyy-MM-dd") },
                { "endDate", dtpEndDate.Value.ToString("yyyy-MM-dd") },
                { "matCode", tMatCode.Text.Trim() },
                { "pinyin", tPinyin.Text.Trim() },
                { "matName", tMatName.Text.Trim() },
                { "currentPage", CurrentPage.ToString() },
                { "pageSize", PAGE_SIZE.ToString() }
            });
            // On a null or empty response the message is shown and DataSource, the grid, the
            // totals and numPage are all left as they were.
            if (response == null || !response.list.Any())
            {
                MessageBox.Show("没有药品数据！");
                return;
            }

            // The totals come from the server and still count lines that are filtered out below,
            // so the label can report more records than the grid shows.
            TotalCount = response.totalCount;
            TotalPage = response.totalPage;
            DataSource = new List<ReturnSalesItem>();
            foreach (var oItem in response.list)
            {
                var iNew = ToReturnItem(oItem);

                // A row is skipped when the return list already has an item with the same Code,
                // BatchNum, MatCode and Amount. Comparing with != true also lets every row through
                // when _returnList is null.
                if (_returnList?.Exists(x => x.Code == iNew.Code && x.BatchNum == iNew.BatchNum && x.MatCode == iNew.MatCode && x.Amount == iNew.Amount) != true)
                    DataSource.Add(iNew);
            }

            // ResetBindings makes the grid redraw from the new list.
            bsReturnItem.DataSource = DataSource;
            bsReturnItem.ResetBindings(false);
            label2.Text = string.Format("第{0}页/共 {1} 页 共 {2} 条记录", CurrentPage, TotalPage, TotalCount);
            label2.Refresh();
            // Capping Maximum stops Go from jumping past the last page; if the current value is
            // higher than the new Maximum, NumericUpDown lowers it to that Maximum.
            numPage.Maximum = TotalPage;
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A click on any data cell toggles the row; RowIndex -1 is the column header.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            // This indexes DataSource by grid row, which holds only while the grid shows the list
            // unsorted and in its original order.
            var iNew = DataSource[e.RowIndex];
            iNew.IsChecked = !iNew.IsChecked;
            bsReturnItem.ResetBindings(false);
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter works like the OK button, with the same checks before the form closes.
            RegisterHotKey(Keys.None, Keys.Return, () =>
            {
                btOK_Click(null, null);
                return true;
            });
        }

        protected override void Dispose(bool disposing)
        {
            // components owns bsReturnItem, so disposing it also releases the binding source.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns are bound by DataPropertyName to ReturnSalesItem properties, with
        /// AutoGenerateColumns turned off. The checkbox column is first, which is why the handlers
        /// test column 0. The grid is read-only, so checks change only through the click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.bsReturnItem = new BindingSource(this.components);
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.btAdd = new CustomButton();
            this.tSaleCode = new TextBox();
            this.dtpStartDate = new DateTimePicker();
            this.btOK = new CustomButton();
            this.dtpEndDate = new DateTimePicker();
            this.tMatName = new TextBox();
            this.tMatCode = new TextBox();
            this.tPinyin = new TextBox();
            this.formHead1 = new FormHead();
            this.label2 = new Label();
            this.btGo = new CustomButton();
            this.numPage = new NumericUpDown();
            this.btNext = new CustomButton();
            this.btPre = new CustomButton();
            this.dataGridView1 = new DataGridView();
            this.isChecked = new DataGridViewCheckBoxColumn();
            this.salesCode = new DataGridViewTextBoxColumn();
            this.matCode = new DataGridViewTextBoxColumn();
            this.matName = new DataGridViewTextBoxColumn();
            this.unitName = new DataGridViewTextBoxColumn();
            this.spec = new DataGridViewTextBoxColumn();
            this.manufName = new DataGridViewTextBoxColumn();
            this.batchNum = new DataGridViewTextBoxColumn();
            this.validateDate = new DataGridViewTextBoxColumn();
            this.tieshu = new DataGridViewTextBoxColumn();
            this.amount = new DataGridViewTextBoxColumn();
            this.returnableAmount = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.bsReturnItem)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.numPage)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.FromArgb(248, 248, 248);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.btAdd);
            this.panel1.Controls.Add(this.tSaleCode);
            this.panel1.Controls.Add(this.dtpStartDate);
            this.panel1.Controls.Add(this.btOK);
            this.panel1.Controls.Add(this.dtpEndDate);
            this.panel1.Controls.Add(this.tMatName);
            this.panel1.Controls.Add(this.tMatCode);
            this.panel1.Controls.Add(this.tPinyin);
            this.panel1.Location = new Point(12, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(984, 147);
            this.panel1.TabIndex = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(51, 51, 51);
            this.label1.Location = new Point(71, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "销售单号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = Color.FromArgb(51, 51, 51);
            this.label3.Location = new Point(379, 22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(79, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "销售日期：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.ForeColor = Color.FromArgb(51, 51, 51);
            this.label4.Location = new Point(639, 21);
            this.label4.Name = "label4";
            this.label4.Size = new Size(23, 20);
            this.label4.TabIndex = 20;
            this.label4.Text = "至";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label5.ForeColor = Color.FromArgb(51, 51, 51);
            this.label5.Location = new Point(71, 64);
            this.label5.Name = "label5";
            this.label5.Size = new Size(79, 20);
            this.label5.TabIndex = 21;
            this.label5.Text = "商品编码：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label6.ForeColor = Color.FromArgb(51, 51, 51);
            this.label6.Location = new Point(365, 64);
            this.label6.Name = "label6";
            this.label6.Size = new Size(93, 20);
            this.label6.TabIndex = 22;
            this.label6.Text = "拼音检索码：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label7.ForeColor = Color.FromArgb(51, 51, 51);
            this.label7.Location = new Point(681, 64);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 20);
            this.label7.TabIndex = 23;
            this.label7.Text = "商品名：";
            // 
            // btAdd
            // 
            this.btAdd.BackColor = Color.FromArgb(247, 247, 247);
            this.btAdd.FlatAppearance.BorderColor = Color.Gainsboro;
            this.btAdd.FlatAppearance.MouseDownBackColor = Color.FromArgb(205, 205, 205);
            this.btAdd.FlatAppearance.MouseOverBackColor = Color.FromArgb(205, 205, 205);
            this.btAdd.FlatStyle = FlatStyle.Flat;
            this.btAdd.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btAdd.ForeColor = Color.Black;
            this.btAdd.Location = new Point(721, 105);
            this.btAdd.Margin = new Padding(3, 3, 18, 3);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new Size(82, 30);
            this.btAdd.TabIndex = 24;
            this.btAdd.Text = "查询";
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            // 
            // tSaleCode
            // 
            this.tSaleCode.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.tSaleCode.ForeColor = Color.FromArgb(51, 51, 51);
            this.tSaleCode.Location = new Point(152, 18);
            this.tSaleCode.Name = "tSaleCode";
            this.tSaleCode.Size = new Size(154, 26);
            this.tSaleCode.TabIndex = 25;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CustomFormat = "'yyyy'/'dd'/'MM'";
            this.dtpStartDate.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.dtpStartDate.Location = new Point(464, 17);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new Size(154, 26);
            this.dtpStartDate.TabIndex = 26;
            // 
            // btOK
            // 
            this.btOK.BackColor = Color.FromArgb(239, 83, 78);
            this.btOK.FlatAppearance.BorderColor = Color.FromArgb(211, 25, 66);
            this.btOK.FlatStyle = FlatStyle.Flat;
            this.btOK.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btOK.ForeColor = Color.White;
            this.btOK.IsConfirm = true;
            this.btOK.Location = new Point(824, 105);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(82, 30);
            this.btOK.TabIndex = 31;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "'yyyy'/'dd'/'MM'";
            this.dtpEndDate.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.dtpEndDate.Location = new Point(681, 17);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new Size(154, 26);
            this.dtpEndDate.TabIndex = 27;
            // 
            // tMatName
            // 
            this.tMatName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.tMatName.ForeColor = Color.FromArgb(51, 51, 51);
            this.tMatName.Location = new Point(752, 61);
            this.tMatName.Name = "tMatName";
            this.tMatName.Size = new Size(154, 26);
            this.tMatName.TabIndex = 30;
            // 
            // tMatCode
            // 
            this.tMatCode.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.tMatCode.ForeColor = Color.FromArgb(51, 51, 51);
            this.tMatCode.Location = new Point(152, 61);
            this.tMatCode.Name = "tMatCode";
            this.tMatCode.Size = new Size(154, 26);
            this.tMatCode.TabIndex = 28;
            // 
            // tPinyin
            // 
            this.tPinyin.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.tPinyin.ForeColor = Color.FromArgb(51, 51, 51);
            this.tPinyin.Location = new Point(464, 61);
            this.tPinyin.Name = "tPinyin";
            this.tPinyin.Size = new Size(154, 26);
            this.tPinyin.TabIndex = 29;
            // 
            // formHead1
            // 
            this.formHead1.BackColor = Color.Transparent;
            this.formHead1.BackgroundImage = Properties.Resources.head_1;
            this.formHead1.BackgroundImageLayout = ImageLayout.Stretch;
            this.formHead1.CanDrag = false;
            this.formHead1.CloseIconPadding = 12;
            this.formHead1.CloseImage = Properties.Resources.close_icon3;
            this.formHead1.CloseStateBackMouseHover = Color.FromArgb(239, 83, 78);
            this.formHead1.Dock = DockStyle.Top;
            this.formHead1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.formHead1.IconPadding = 7;
            this.formHead1.Location = new Point(0, 0);
            this.formHead1.Margin = new Padding(4, 5, 4, 5);
            this.formHead1.MinStateIconPadding = 9;
            this.formHead1.MinStateImage = Properties.Resources.min_icon3;
            this.formHead1.Name = "formHead1";
            this.formHead1.ShowIcon = false;
            this.formHead1.ShowMinState = false;
            this.formHead1.ShowSetting = false;
            this.formHead1.Size = new Size(1008, 38);
            this.formHead1.StateBackMouseHover = Color.DimGray;
            this.formHead1.TabIndex = 38;
            this.formHead1.Title = "    退货-单品查询";
            this.formHead1.TitleFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.FromArgb(51, 51, 51);
            this.label2.Location = new Point(36, 695);
            this.label2.Name = "label2";
            this.label2.Size = new Size(179, 20);
            this.label2.TabIndex = 37;
            this.label2.Text = "第1页/共 2 页 共 19 条记录";
            // 
            // btGo
            // 
            this.btGo.BackColor = Color.FromArgb(247, 247, 247);
            this.btGo.FlatAppearance.BorderColor = Color.Gainsboro;
            this.btGo.FlatAppearance.MouseDownBackColor = Color.Gainsboro;
            this.btGo.FlatAppearance.MouseOverBackColor = Color.Gainsboro;
            this.btGo.FlatStyle = FlatStyle.Flat;
            this.btGo.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btGo.Location = new Point(313, 694);
            this.btGo.Name = "btGo";
            this.btGo.Size = new Size(41, 28);
            this.btGo.TabIndex = 36;
            this.btGo.Text = "Go";
            this.btGo.UseVisualStyleBackColor = false;
            this.btGo.Click += new EventHandler(this.btGo_Click);
            // 
            // numPage
            // 
            this.numPage.BorderStyle = BorderStyle.FixedSingle;
            this.numPage.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.numPage.Location = new Point(270, 696);
            this.numPage.Name = "numPage";
            this.numPage.Size = new Size(36, 26);
            this.numPage.TabIndex = 35;
            // 
            // btNext
            // 
            this.btNext.BackColor = Color.FromArgb(247, 247, 247);
            this.btNext.FlatAppearance.BorderColor = Color.Gainsboro;
            this.btNext.FlatAppearance.MouseDownBackColor = Color.Gainsboro;
            this.btNext.FlatAppearance.MouseOverBackColor = Color.Gainsboro;
            this.btNext.FlatStyle = FlatStyle.Flat;
            this.btNext.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btNext.Location = new Point(361, 694);
            this.btNext.Name = "btNext";
            this.btNext.Size = new Size(30, 28);
            this.btNext.TabIndex = 34;
            this.btNext.Text = ">";
            this.btNext.UseVisualStyleBackColor = false;
            this.btNext.Click += new EventHandler(this.btNext_Click);
            // 
            // btPre
            // 
            this.btPre.BackColor = Color.FromArgb(247, 247, 247);
            this.btPre.FlatAppearance.BorderColor = Color.Gainsboro;
            this.btPre.FlatAppearance.MouseDownBackColor = Color.Gainsboro;
            this.btPre.FlatAppearance.MouseOverBackColor = Color.Gainsboro;
            this.btPre.FlatStyle = FlatStyle.Flat;
            this.btPre.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btPre.Location = new Point(233, 694);
            this.btPre.Name = "btPre";
            this.btPre.Size = new Size(30, 28);
            this.btPre.TabIndex = 33;
            this.btPre.Text = "<";
            this.btPre.UseVisualStyleBackColor = false;
            this.btPre.Click += new EventHandler(this.btPre_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(228, 240, 220);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(255, 231, 185);
            dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(238, 83, 78);
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.BackgroundColor = Color.FromArgb(241, 241, 241);
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(230, 230, 230);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(230, 230, 230);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.isChecked,
                this.salesCode,
                this.matCode,
                this.matName,
                this.unitName,
                this.spec,
                this.manufName,
                this.batchNum,
                this.validateDate,
                this.tieshu,
                this.amount,
                this.returnableAmount});
            this.bsReturnItem.DataSource = typeof(ReturnSalesItem);
            this.dataGridView1.DataSource = this.bsReturnItem;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(241, 241, 241);
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 231, 185);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(238, 83, 78);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = Color.FromArgb(190, 195, 198);
            this.dataGridView1.Location = new Point(12, 203);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(255, 231, 185);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(238, 83, 78);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(255, 231, 185);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(238, 83, 78);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.RowTemplate.Height = 42;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(984, 485);
            this.dataGridView1.TabIndex = 32;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CurrentCellChanged += new EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.DoubleClick += new EventHandler(this.dataGridView1_DoubleClick);
            // 
            // isChecked
            // 
            this.isChecked.DataPropertyName = "IsChecked";
            this.isChecked.HeaderText = "选择";
            this.isChecked.Name = "isChecked";
            this.isChecked.ReadOnly = true;
            this.isChecked.Width = 42;
            // 
            // salesCode
            // 
            this.salesCode.DataPropertyName = "Code";
            this.salesCode.HeaderText = "销售单号";
            this.salesCode.Name = "salesCode";
            this.salesCode.ReadOnly = true;
            this.salesCode.Width = 89;
            // 
            // matCode
            // 
            this.matCode.DataPropertyName = "MatCode";
            this.matCode.HeaderText = "商品编码";
            this.matCode.Name = "matCode";
            this.matCode.ReadOnly = true;
            this.matCode.Width = 89;
            // 
            // matName
            // 
            this.matName.DataPropertyName = "MatName";
            this.matName.HeaderText = "商品名称";
            this.matName.Name = "matName";
            this.matName.ReadOnly = true;
            this.matName.Width = 89;
            // 
            // unitName
            // 
            this.unitName.DataPropertyName = "UnitName";
            this.unitName.HeaderText = "单位";
            this.unitName.Name = "unitName";
            this.unitName.ReadOnly = true;
            this.unitName.Width = 61;
            // 
            // spec
            // 
            this.spec.DataPropertyName = "Spec";
            this.spec.HeaderText = "规格";
            this.spec.Name = "spec";
            this.spec.ReadOnly = true;
            this.spec.Width = 61;
            // 
            // manufName
            // 
            this.manufName.DataPropertyName = "ManufName";
            this.manufName.HeaderText = "生产企业";
            this.manufName.Name = "manufName";
            this.manufName.ReadOnly = true;
            this.manufName.Width = 89;
            // 
            // batchNum
            // 
            this.batchNum.DataPropertyName = "BatchNum";
            this.batchNum.HeaderText = "批号";
            this.batchNum.Name = "batchNum";
            this.batchNum.ReadOnly = true;
            this.batchNum.Width = 61;
            // 
            // validateDate
            // 
            this.validateDate.DataPropertyName = "ValidateDate";
            this.validateDate.HeaderText = "有效期至";
            this.validateDate.Name = "validateDate";
            this.validateDate.ReadOnly = true;
            this.validateDate.Width = 89;
            // 
            // tieshu
            // 
            this.tieshu.DataPropertyName = "Repeat";
            this.tieshu.HeaderText = "帖数";
            this.tieshu.Name = "tieshu";
            this.tieshu.ReadOnly = true;
            this.tieshu.Width = 61;
            // 
            // amount
            // 
            this.amount.DataPropertyName = "Amount";
            this.amount.HeaderText = "销售数量";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.Width = 89;
            // 
            // returnableAmount
            // 
            this.returnableAmount.DataPropertyName = "ReturnableAmount";
            this.returnableAmount.HeaderText = "可退数量";
            this.returnableAmount.Name = "returnableAmount";
            this.returnableAmount.ReadOnly = true;
            this.returnableAmount.Width = 89;
            // 
            // SaleReturnQueryItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1008, 729);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formHead1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btGo);
            this.Controls.Add(this.numPage);
            this.Controls.Add(this.btNext);
            this.Controls.Add(this.btPre);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SaleReturnQueryItem";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SaleReturnQuery";
            this.Load += new EventHandler(this.SaleReturnQueryItem_Load);
            ((ISupportInitialize)(this.bsReturnItem)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.numPage)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
