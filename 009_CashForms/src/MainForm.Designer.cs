namespace Cash.Forms
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Cash.Forms.UserControls.NumericTextBox tbOff;
        private Cash.Forms.UserControls.NumericTextBox tbAmount;
        private Cash.Forms.UserControls.NumericTextBox tbPrice;
        private Cash.Forms.UserControls.NumericTextBox tbRound;
        private Cash.Forms.UserControls.NumericTextBox tbOrderOff;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ListSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pBottom = new System.Windows.Forms.Panel();
            this.btState = new Cash.Forms.UserControls.StateButton();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.pTop = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.levipMsg = new System.Windows.Forms.Label();
            this.tbRealTotal = new System.Windows.Forms.Label();
            this.tbTotal = new System.Windows.Forms.Label();
            this.tbRepeat = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbRound = new Cash.Forms.UserControls.NumericTextBox();
            this.tbOrderOff = new Cash.Forms.UserControls.NumericTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.tbVipName = new System.Windows.Forms.Label();
            this.btBindEvip = new System.Windows.Forms.Button();
            this.btVipSelect = new System.Windows.Forms.PictureBox();
            this.tbVipValue = new System.Windows.Forms.Label();
            this.tbVipCredit = new System.Windows.Forms.Label();
            this.tbVipCode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbVip = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pRight = new System.Windows.Forms.Panel();
            this.imageButtonMainFrm4 = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.imageButtonMainFrm10 = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.imageButtonMainFrm9 = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.imageButtonMainFrm8 = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.imageButtonMainFrm7 = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.btn_AccountingDelay = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.imageButtonMainFrm5 = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.btn_ModeSelect = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.imageButtonMainFrm3 = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.imageButtonMainFrm2 = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.imageButtonMainFrm1 = new Cash.Forms.UserControls.ImageButtonMainFrm();
            this.btSettlement = new System.Windows.Forms.Button();
            this.btSelectUser = new System.Windows.Forms.PictureBox();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.tbOff = new Cash.Forms.UserControls.NumericTextBox();
            this.lbMakeupDate = new System.Windows.Forms.Label();
            this.lbMakeupState = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tbPrePayback = new System.Windows.Forms.Label();
            this.tbPreTotal = new System.Windows.Forms.Label();
            this.tbPreReceivable = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbAmount = new Cash.Forms.UserControls.NumericTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbPrice = new Cash.Forms.UserControls.NumericTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbBatchNum = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.formHead1 = new Cash.Forms.UserControls.FormHead();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolNetState = new System.Windows.Forms.ToolStripLabel();
            this.toolDate = new System.Windows.Forms.ToolStripLabel();
            this.toolPosNum = new System.Windows.Forms.ToolStripLabel();
            this.toolUser = new System.Windows.Forms.ToolStripLabel();
            this.toolPrint = new System.Windows.Forms.ToolStripLabel();
            this.toolModel = new System.Windows.Forms.ToolStripLabel();
            this.toolUpload = new System.Windows.Forms.ToolStripLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ListSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            this.pBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.pTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btVipSelect)).BeginInit();
            this.pRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btSelectUser)).BeginInit();
            this.panel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListSource
            // 
            this.ListSource.DataSource = typeof(Cash.Entity.SalesItem);
            // 
            // dataView
            // 
            this.dataView.AllowUserToAddRows = false;
            this.dataView.AllowUserToDeleteRows = false;
            this.dataView.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(240)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.dataView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataView.AutoGenerateColumns = false;
            this.dataView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.dataView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataView.ColumnHeadersHeight = 30;
            this.dataView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column18,
            this.Column3,
            this.Column16,
            this.Column17,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column19,
            this.Column15,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column20,
            this.Column12,
            this.Column13,
            this.Column14});
            this.dataView.DataSource = this.ListSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataView.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataView.EnableHeadersVisualStyles = false;
            this.dataView.Location = new System.Drawing.Point(0, 178);
            this.dataView.Name = "dataView";
            this.dataView.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(231)))), ((int)(((byte)(185)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(231)))), ((int)(((byte)(185)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.dataView.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataView.RowTemplate.Height = 42;
            this.dataView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataView.Size = new System.Drawing.Size(762, 465);
            this.dataView.TabIndex = 5;
            this.dataView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataView_CellDoubleClick);
            this.dataView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnIndexChanged);
            this.dataView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnIndexChanged);
            this.dataView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataView_DataError);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "MatCode";
            this.Column1.HeaderText = "商品编码";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "MatName";
            this.Column2.HeaderText = "商品名称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "CommonName";
            this.Column18.HeaderText = "通用名";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Width = 68;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "ManufName";
            this.Column3.HeaderText = "生产厂家";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "LicenseNum";
            this.Column16.HeaderText = "批准文号";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Width = 80;
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "Dosage";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column17.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column17.HeaderText = "剂型";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.Width = 56;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "UnitName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column4.HeaderText = "单位";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 56;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Spec";
            this.Column5.HeaderText = "规格";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 56;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "BatchNum";
            this.Column6.HeaderText = "批号";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 56;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "Amount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column7.HeaderText = "数量";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 56;
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "ShelfName";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column19.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column19.HeaderText = "货位";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column19.Width = 56;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "Repeat";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column15.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column15.HeaderText = "帖数";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Width = 56;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Price";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column8.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column8.HeaderText = "单价";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 56;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "Off";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column9.DefaultCellStyle = dataGridViewCellStyle12;
            this.Column9.HeaderText = "行折扣";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 68;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "OrderOff";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column10.DefaultCellStyle = dataGridViewCellStyle13;
            this.Column10.HeaderText = "整单折扣";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 80;
            // 
            // Column20
            // 
            this.Column20.DataPropertyName = "Total";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column20.DefaultCellStyle = dataGridViewCellStyle14;
            this.Column20.HeaderText = "折后金额";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.Width = 80;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "SalerName";
            this.Column12.HeaderText = "营业员";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 68;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "ValidateDate";
            this.Column13.HeaderText = "有效期至";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 80;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "PromStr";
            this.Column14.HeaderText = "优惠活动";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 80;
            // 
            // pBottom
            // 
            this.pBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBottom.Controls.Add(this.btState);
            this.pBottom.Controls.Add(this.picBox);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBottom.Location = new System.Drawing.Point(0, 643);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(762, 100);
            this.pBottom.TabIndex = 3;
            // 
            // btState
            // 
            this.btState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btState.DefaultImage = global::Cash.Forms.Properties.Resources.add;
            this.btState.Location = new System.Drawing.Point(743, 3);
            this.btState.Name = "btState";
            this.btState.Size = new System.Drawing.Size(13, 13);
            this.btState.State = false;
            this.btState.StateImage = global::Cash.Forms.Properties.Resources.min_icon3;
            this.btState.TabIndex = 1;
            this.btState.StateChange += new Cash.Forms.UserControls.StateButton.stateChange(this.btState_StateChange);
            // 
            // picBox
            // 
            this.picBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBox.Location = new System.Drawing.Point(0, 0);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(760, 98);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            this.picBox.Click += new System.EventHandler(this.picBox_Click);
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.panel2);
            this.pTop.Controls.Add(this.panel1);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 38);
            this.pTop.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(762, 140);
            this.pTop.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.levipMsg);
            this.panel2.Controls.Add(this.tbRealTotal);
            this.panel2.Controls.Add(this.tbTotal);
            this.panel2.Controls.Add(this.tbRepeat);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.tbRound);
            this.panel2.Controls.Add(this.tbOrderOff);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(345, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(50, 50, 50, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(417, 149);
            this.panel2.TabIndex = 1;
            // 
            // levipMsg
            // 
            this.levipMsg.AutoSize = true;
            this.levipMsg.Location = new System.Drawing.Point(250, 102);
            this.levipMsg.Name = "levipMsg";
            this.levipMsg.Size = new System.Drawing.Size(83, 12);
            this.levipMsg.TabIndex = 18;
            this.levipMsg.Text = "e会员优惠信息";
            // 
            // tbRealTotal
            // 
            this.tbRealTotal.AutoSize = true;
            this.tbRealTotal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbRealTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.tbRealTotal.Location = new System.Drawing.Point(115, 14);
            this.tbRealTotal.Name = "tbRealTotal";
            this.tbRealTotal.Size = new System.Drawing.Size(17, 20);
            this.tbRealTotal.TabIndex = 17;
            this.tbRealTotal.Text = "0";
            // 
            // tbTotal
            // 
            this.tbTotal.AutoSize = true;
            this.tbTotal.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.tbTotal.Location = new System.Drawing.Point(322, 52);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.Size = new System.Drawing.Size(52, 31);
            this.tbTotal.TabIndex = 16;
            this.tbTotal.Text = "￥0";
            // 
            // tbRepeat
            // 
            this.tbRepeat.BackColor = System.Drawing.Color.White;
            this.tbRepeat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbRepeat.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbRepeat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbRepeat.Location = new System.Drawing.Point(333, 12);
            this.tbRepeat.Name = "tbRepeat";
            this.tbRepeat.ReadOnly = true;
            this.tbRepeat.Size = new System.Drawing.Size(50, 26);
            this.tbRepeat.TabIndex = 15;
            this.tbRepeat.Text = "1";
            this.tbRepeat.Leave += new System.EventHandler(this.tbRepeat_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label19.Location = new System.Drawing.Point(276, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(51, 20);
            this.label19.TabIndex = 14;
            this.label19.Text = "贴数：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label9.Location = new System.Drawing.Point(248, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = "实收金额：";
            // 
            // tbRound
            // 
            this.tbRound.BackColor = System.Drawing.Color.White;
            this.tbRound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbRound.DecimalDigits = 2;
            this.tbRound.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbRound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbRound.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbRound.IntLength = 14;
            this.tbRound.Location = new System.Drawing.Point(115, 99);
            this.tbRound.MaxLength = 17;
            this.tbRound.Name = "tbRound";
            this.tbRound.Size = new System.Drawing.Size(72, 26);
            this.tbRound.TabIndex = 10;
            this.tbRound.Text = "0";
            this.tbRound.Leave += new System.EventHandler(this.tbRound_Leave);
            // 
            // tbOrderOff
            // 
            this.tbOrderOff.BackColor = System.Drawing.Color.White;
            this.tbOrderOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbOrderOff.DecimalDigits = 4;
            this.tbOrderOff.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbOrderOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbOrderOff.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbOrderOff.IntLength = 1;
            this.tbOrderOff.Location = new System.Drawing.Point(115, 57);
            this.tbOrderOff.MaxLength = 17;
            this.tbOrderOff.Name = "tbOrderOff";
            this.tbOrderOff.Size = new System.Drawing.Size(72, 26);
            this.tbOrderOff.TabIndex = 9;
            this.tbOrderOff.Text = "1";
            this.tbOrderOff.Leave += new System.EventHandler(this.tbOrderOff_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label7.Location = new System.Drawing.Point(54, 101);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 20);
            this.label7.TabIndex = 8;
            this.label7.Text = "抹零：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label8.Location = new System.Drawing.Point(30, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.TabIndex = 7;
            this.label8.Text = "整单折扣：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label6.Location = new System.Drawing.Point(30, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 4;
            this.label6.Text = "销售合计：";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.btBindEvip);
            this.panel1.Controls.Add(this.btVipSelect);
            this.panel1.Controls.Add(this.tbVipValue);
            this.panel1.Controls.Add(this.tbVipCredit);
            this.panel1.Controls.Add(this.tbVipCode);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tbVip);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(50, 50, 50, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(346, 149);
            this.panel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.pbIcon);
            this.flowLayoutPanel1.Controls.Add(this.tbVipName);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(97, 51);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(85, 22);
            this.flowLayoutPanel1.TabIndex = 52;
            // 
            // pbIcon
            // 
            this.pbIcon.BackgroundImage = global::Cash.Forms.Properties.Resources.logo;
            this.pbIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbIcon.Location = new System.Drawing.Point(0, 0);
            this.pbIcon.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(17, 17);
            this.pbIcon.TabIndex = 0;
            this.pbIcon.TabStop = false;
            this.pbIcon.Visible = false;
            // 
            // tbVipName
            // 
            this.tbVipName.AutoSize = true;
            this.tbVipName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbVipName.Location = new System.Drawing.Point(17, 0);
            this.tbVipName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tbVipName.Name = "tbVipName";
            this.tbVipName.Size = new System.Drawing.Size(0, 20);
            this.tbVipName.TabIndex = 46;
            // 
            // btBindEvip
            // 
            this.btBindEvip.Location = new System.Drawing.Point(247, 15);
            this.btBindEvip.Name = "btBindEvip";
            this.btBindEvip.Size = new System.Drawing.Size(71, 23);
            this.btBindEvip.TabIndex = 51;
            this.btBindEvip.Text = "绑定e会员";
            this.btBindEvip.UseVisualStyleBackColor = true;
            this.btBindEvip.Visible = false;
            this.btBindEvip.Click += new System.EventHandler(this.OnBindEvip);
            // 
            // btVipSelect
            // 
            this.btVipSelect.BackColor = System.Drawing.Color.Transparent;
            this.btVipSelect.BackgroundImage = global::Cash.Forms.Properties.Resources.select;
            this.btVipSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btVipSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btVipSelect.Location = new System.Drawing.Point(195, 12);
            this.btVipSelect.Name = "btVipSelect";
            this.btVipSelect.Size = new System.Drawing.Size(26, 26);
            this.btVipSelect.TabIndex = 50;
            this.btVipSelect.TabStop = false;
            this.btVipSelect.Tag = "查";
            this.btVipSelect.Click += new System.EventHandler(this.btVipSelect_Click);
            // 
            // tbVipValue
            // 
            this.tbVipValue.AutoSize = true;
            this.tbVipValue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbVipValue.Location = new System.Drawing.Point(260, 91);
            this.tbVipValue.Name = "tbVipValue";
            this.tbVipValue.Size = new System.Drawing.Size(0, 20);
            this.tbVipValue.TabIndex = 49;
            // 
            // tbVipCredit
            // 
            this.tbVipCredit.AutoSize = true;
            this.tbVipCredit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbVipCredit.Location = new System.Drawing.Point(93, 91);
            this.tbVipCredit.Name = "tbVipCredit";
            this.tbVipCredit.Size = new System.Drawing.Size(0, 20);
            this.tbVipCredit.TabIndex = 48;
            // 
            // tbVipCode
            // 
            this.tbVipCode.AutoSize = true;
            this.tbVipCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbVipCode.Location = new System.Drawing.Point(260, 53);
            this.tbVipCode.Name = "tbVipCode";
            this.tbVipCode.Size = new System.Drawing.Size(0, 20);
            this.tbVipCode.TabIndex = 47;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(188, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "药店储值：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(188, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "药店会员：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(20, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "药店积分：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(20, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "会员姓名：";
            // 
            // tbVip
            // 
            this.tbVip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbVip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbVip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbVip.Location = new System.Drawing.Point(97, 12);
            this.tbVip.Name = "tbVip";
            this.tbVip.Size = new System.Drawing.Size(102, 26);
            this.tbVip.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(20, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "会员查询：";
            // 
            // pRight
            // 
            this.pRight.BackColor = System.Drawing.Color.White;
            this.pRight.Controls.Add(this.imageButtonMainFrm4);
            this.pRight.Controls.Add(this.imageButtonMainFrm10);
            this.pRight.Controls.Add(this.imageButtonMainFrm9);
            this.pRight.Controls.Add(this.imageButtonMainFrm8);
            this.pRight.Controls.Add(this.imageButtonMainFrm7);
            this.pRight.Controls.Add(this.btn_AccountingDelay);
            this.pRight.Controls.Add(this.imageButtonMainFrm5);
            this.pRight.Controls.Add(this.btn_ModeSelect);
            this.pRight.Controls.Add(this.imageButtonMainFrm3);
            this.pRight.Controls.Add(this.imageButtonMainFrm2);
            this.pRight.Controls.Add(this.imageButtonMainFrm1);
            this.pRight.Controls.Add(this.btSettlement);
            this.pRight.Controls.Add(this.btSelectUser);
            this.pRight.Controls.Add(this.tbUser);
            this.pRight.Controls.Add(this.tbOff);
            this.pRight.Controls.Add(this.lbMakeupDate);
            this.pRight.Controls.Add(this.lbMakeupState);
            this.pRight.Controls.Add(this.panel3);
            this.pRight.Controls.Add(this.label15);
            this.pRight.Controls.Add(this.label14);
            this.pRight.Controls.Add(this.tbAmount);
            this.pRight.Controls.Add(this.label13);
            this.pRight.Controls.Add(this.tbPrice);
            this.pRight.Controls.Add(this.label12);
            this.pRight.Controls.Add(this.tbBatchNum);
            this.pRight.Controls.Add(this.label11);
            this.pRight.Controls.Add(this.tbCode);
            this.pRight.Controls.Add(this.label10);
            this.pRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pRight.Location = new System.Drawing.Point(762, 38);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(262, 705);
            this.pRight.TabIndex = 0;
            // 
            // imageButtonMainFrm4
            // 
            this.imageButtonMainFrm4.BackColor = System.Drawing.Color.White;
            this.imageButtonMainFrm4.Content = "更多功能>>";
            this.imageButtonMainFrm4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.imageButtonMainFrm4.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButtonMainFrm4.Location = new System.Drawing.Point(142, 444);
            this.imageButtonMainFrm4.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.imageButtonMainFrm4.MouseLeaveTextColor = System.Drawing.Color.Empty;
            this.imageButtonMainFrm4.Name = "imageButtonMainFrm4";
            this.imageButtonMainFrm4.Size = new System.Drawing.Size(112, 72);
            this.imageButtonMainFrm4.TabIndex = 69;
            this.imageButtonMainFrm4.Click += new System.EventHandler(this.OnMoreFunCliked);
            // 
            // imageButtonMainFrm10
            // 
            this.imageButtonMainFrm10.BackColor = System.Drawing.Color.White;
            this.imageButtonMainFrm10.Content = "重打小票";
            this.imageButtonMainFrm10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.imageButtonMainFrm10.HotKey = "F5";
            this.imageButtonMainFrm10.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButtonMainFrm10.IconImage = global::Cash.Forms.Properties.Resources.重打小票;
            this.imageButtonMainFrm10.Location = new System.Drawing.Point(172, 372);
            this.imageButtonMainFrm10.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.imageButtonMainFrm10.MouseLeaveTextColor = System.Drawing.Color.Empty;
            this.imageButtonMainFrm10.Name = "imageButtonMainFrm10";
            this.imageButtonMainFrm10.Size = new System.Drawing.Size(82, 72);
            this.imageButtonMainFrm10.TabIndex = 68;
            this.imageButtonMainFrm10.Click += new System.EventHandler(this.btAgainPrint_Click);
            // 
            // imageButtonMainFrm9
            // 
            this.imageButtonMainFrm9.BackColor = System.Drawing.Color.White;
            this.imageButtonMainFrm9.Content = "打开钱箱";
            this.imageButtonMainFrm9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.imageButtonMainFrm9.HotKey = "F4";
            this.imageButtonMainFrm9.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButtonMainFrm9.IconImage = global::Cash.Forms.Properties.Resources.开钱箱;
            this.imageButtonMainFrm9.Location = new System.Drawing.Point(90, 372);
            this.imageButtonMainFrm9.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.imageButtonMainFrm9.MouseLeaveTextColor = System.Drawing.Color.Empty;
            this.imageButtonMainFrm9.Name = "imageButtonMainFrm9";
            this.imageButtonMainFrm9.Size = new System.Drawing.Size(82, 72);
            this.imageButtonMainFrm9.TabIndex = 67;
            this.imageButtonMainFrm9.Click += new System.EventHandler(this.btOpenbox_Click);
            // 
            // imageButtonMainFrm8
            // 
            this.imageButtonMainFrm8.BackColor = System.Drawing.Color.White;
            this.imageButtonMainFrm8.Content = "读取处方";
            this.imageButtonMainFrm8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.imageButtonMainFrm8.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButtonMainFrm8.IconImage = global::Cash.Forms.Properties.Resources.读取处方;
            this.imageButtonMainFrm8.Location = new System.Drawing.Point(172, 300);
            this.imageButtonMainFrm8.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.imageButtonMainFrm8.MouseLeaveTextColor = System.Drawing.Color.Empty;
            this.imageButtonMainFrm8.Name = "imageButtonMainFrm8";
            this.imageButtonMainFrm8.Size = new System.Drawing.Size(82, 72);
            this.imageButtonMainFrm8.TabIndex = 66;
            this.imageButtonMainFrm8.Click += new System.EventHandler(this.btPrescriptionSelect_Click);
            // 
            // imageButtonMainFrm7
            // 
            this.imageButtonMainFrm7.BackColor = System.Drawing.Color.White;
            this.imageButtonMainFrm7.Content = "读取划价";
            this.imageButtonMainFrm7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.imageButtonMainFrm7.HotKey = "F8";
            this.imageButtonMainFrm7.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButtonMainFrm7.IconImage = global::Cash.Forms.Properties.Resources.读取划价单;
            this.imageButtonMainFrm7.Location = new System.Drawing.Point(172, 228);
            this.imageButtonMainFrm7.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.imageButtonMainFrm7.MouseLeaveTextColor = System.Drawing.Color.Empty;
            this.imageButtonMainFrm7.Name = "imageButtonMainFrm7";
            this.imageButtonMainFrm7.Size = new System.Drawing.Size(82, 72);
            this.imageButtonMainFrm7.TabIndex = 65;
            this.imageButtonMainFrm7.Click += new System.EventHandler(this.btReadYunOrder_Click);
            // 
            // btn_AccountingDelay
            // 
            this.btn_AccountingDelay.BackColor = System.Drawing.Color.White;
            this.btn_AccountingDelay.Content = "挂单";
            this.btn_AccountingDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btn_AccountingDelay.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_AccountingDelay.IconImage = global::Cash.Forms.Properties.Resources.解挂;
            this.btn_AccountingDelay.Location = new System.Drawing.Point(90, 300);
            this.btn_AccountingDelay.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_AccountingDelay.MouseLeaveTextColor = System.Drawing.Color.Empty;
            this.btn_AccountingDelay.Name = "btn_AccountingDelay";
            this.btn_AccountingDelay.Size = new System.Drawing.Size(82, 72);
            this.btn_AccountingDelay.TabIndex = 64;
            this.btn_AccountingDelay.Click += new System.EventHandler(this.btAccountingDelay_Click);
            // 
            // imageButtonMainFrm5
            // 
            this.imageButtonMainFrm5.BackColor = System.Drawing.Color.White;
            this.imageButtonMainFrm5.Content = "删除整单";
            this.imageButtonMainFrm5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.imageButtonMainFrm5.HotKey = "Alt+X";
            this.imageButtonMainFrm5.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButtonMainFrm5.IconImage = global::Cash.Forms.Properties.Resources.删除整单;
            this.imageButtonMainFrm5.Location = new System.Drawing.Point(90, 228);
            this.imageButtonMainFrm5.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.imageButtonMainFrm5.MouseLeaveTextColor = System.Drawing.Color.Empty;
            this.imageButtonMainFrm5.Name = "imageButtonMainFrm5";
            this.imageButtonMainFrm5.Size = new System.Drawing.Size(82, 72);
            this.imageButtonMainFrm5.TabIndex = 63;
            this.imageButtonMainFrm5.Click += new System.EventHandler(this.btDelAllMaterial_Click);
            // 
            // btn_ModeSelect
            // 
            this.btn_ModeSelect.BackColor = System.Drawing.Color.White;
            this.btn_ModeSelect.Content = "饮片销售";
            this.btn_ModeSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btn_ModeSelect.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_ModeSelect.IconImage = global::Cash.Forms.Properties.Resources.常规模式;
            this.btn_ModeSelect.Location = new System.Drawing.Point(8, 444);
            this.btn_ModeSelect.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_ModeSelect.MouseLeaveTextColor = System.Drawing.Color.Empty;
            this.btn_ModeSelect.Name = "btn_ModeSelect";
            this.btn_ModeSelect.Size = new System.Drawing.Size(82, 72);
            this.btn_ModeSelect.TabIndex = 62;
            this.btn_ModeSelect.Click += new System.EventHandler(this.tbModeSelect_Click);
            // 
            // imageButtonMainFrm3
            // 
            this.imageButtonMainFrm3.BackColor = System.Drawing.Color.White;
            this.imageButtonMainFrm3.Content = "处方登记";
            this.imageButtonMainFrm3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.imageButtonMainFrm3.HotKey = "F9";
            this.imageButtonMainFrm3.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButtonMainFrm3.IconImage = global::Cash.Forms.Properties.Resources.处方登记;
            this.imageButtonMainFrm3.Location = new System.Drawing.Point(8, 300);
            this.imageButtonMainFrm3.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.imageButtonMainFrm3.MouseLeaveTextColor = System.Drawing.Color.Empty;
            this.imageButtonMainFrm3.Name = "imageButtonMainFrm3";
            this.imageButtonMainFrm3.Size = new System.Drawing.Size(82, 72);
            this.imageButtonMainFrm3.TabIndex = 61;
            this.imageButtonMainFrm3.Click += new System.EventHandler(this.btPrescriptionRegister_Click);
            // 
            // imageButtonMainFrm2
            // 
            this.imageButtonMainFrm2.BackColor = System.Drawing.Color.White;
            this.imageButtonMainFrm2.Content = "删除单品";
            this.imageButtonMainFrm2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.imageButtonMainFrm2.HotKey = "Alt+Z";
            this.imageButtonMainFrm2.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButtonMainFrm2.IconImage = global::Cash.Forms.Properties.Resources.删除单品;
            this.imageButtonMainFrm2.Location = new System.Drawing.Point(8, 228);
            this.imageButtonMainFrm2.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.imageButtonMainFrm2.MouseLeaveTextColor = System.Drawing.Color.Black;
            this.imageButtonMainFrm2.Name = "imageButtonMainFrm2";
            this.imageButtonMainFrm2.Size = new System.Drawing.Size(82, 72);
            this.imageButtonMainFrm2.TabIndex = 60;
            this.imageButtonMainFrm2.Click += new System.EventHandler(this.btDelMaterial_Click);
            // 
            // imageButtonMainFrm1
            // 
            this.imageButtonMainFrm1.BackColor = System.Drawing.Color.White;
            this.imageButtonMainFrm1.Content = "数据同步";
            this.imageButtonMainFrm1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.imageButtonMainFrm1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.imageButtonMainFrm1.HotKey = "F7";
            this.imageButtonMainFrm1.IconFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButtonMainFrm1.IconImage = global::Cash.Forms.Properties.Resources.数据同步;
            this.imageButtonMainFrm1.Location = new System.Drawing.Point(8, 372);
            this.imageButtonMainFrm1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.imageButtonMainFrm1.MouseHoverToolColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.imageButtonMainFrm1.MouseLeaveTextColor = System.Drawing.Color.Black;
            this.imageButtonMainFrm1.Name = "imageButtonMainFrm1";
            this.imageButtonMainFrm1.Size = new System.Drawing.Size(82, 72);
            this.imageButtonMainFrm1.TabIndex = 59;
            this.imageButtonMainFrm1.Click += new System.EventHandler(this.OnDataSyncClick);
            // 
            // btSettlement
            // 
            this.btSettlement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btSettlement.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(25)))), ((int)(((byte)(36)))));
            this.btSettlement.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btSettlement.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btSettlement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSettlement.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btSettlement.ForeColor = System.Drawing.Color.White;
            this.btSettlement.Location = new System.Drawing.Point(28, 527);
            this.btSettlement.Name = "btSettlement";
            this.btSettlement.Size = new System.Drawing.Size(208, 36);
            this.btSettlement.TabIndex = 6;
            this.btSettlement.Text = "结算[F10]";
            this.btSettlement.UseVisualStyleBackColor = false;
            this.btSettlement.Click += new System.EventHandler(this.btSettlement_Click);
            this.btSettlement.MouseEnter += new System.EventHandler(this.btSettlement_MouseEnter);
            this.btSettlement.MouseLeave += new System.EventHandler(this.btSettlement_MouseLeave);
            // 
            // btSelectUser
            // 
            this.btSelectUser.BackColor = System.Drawing.Color.Transparent;
            this.btSelectUser.BackgroundImage = global::Cash.Forms.Properties.Resources.select;
            this.btSelectUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSelectUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btSelectUser.Location = new System.Drawing.Point(228, 193);
            this.btSelectUser.Name = "btSelectUser";
            this.btSelectUser.Size = new System.Drawing.Size(26, 26);
            this.btSelectUser.TabIndex = 58;
            this.btSelectUser.TabStop = false;
            this.btSelectUser.Tag = "查";
            this.btSelectUser.Click += new System.EventHandler(this.OnSelSalerClick);
            // 
            // tbUser
            // 
            this.tbUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbUser.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbUser.Location = new System.Drawing.Point(73, 193);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(162, 26);
            this.tbUser.TabIndex = 14;
            // 
            // tbOff
            // 
            this.tbOff.BackColor = System.Drawing.Color.White;
            this.tbOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbOff.DecimalDigits = 4;
            this.tbOff.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbOff.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbOff.IntLength = 1;
            this.tbOff.Location = new System.Drawing.Point(73, 162);
            this.tbOff.Name = "tbOff";
            this.tbOff.ReadOnly = true;
            this.tbOff.Size = new System.Drawing.Size(181, 26);
            this.tbOff.TabIndex = 22;
            this.tbOff.Leave += new System.EventHandler(this.tbOff_Leave);
            // 
            // lbMakeupDate
            // 
            this.lbMakeupDate.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbMakeupDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(82)))), ((int)(((byte)(79)))));
            this.lbMakeupDate.Location = new System.Drawing.Point(28, 598);
            this.lbMakeupDate.Name = "lbMakeupDate";
            this.lbMakeupDate.Size = new System.Drawing.Size(208, 25);
            this.lbMakeupDate.TabIndex = 52;
            this.lbMakeupDate.Text = "2016-07-21";
            this.lbMakeupDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMakeupDate.Visible = false;
            // 
            // lbMakeupState
            // 
            this.lbMakeupState.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbMakeupState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(82)))), ((int)(((byte)(79)))));
            this.lbMakeupState.Location = new System.Drawing.Point(28, 573);
            this.lbMakeupState.Name = "lbMakeupState";
            this.lbMakeupState.Size = new System.Drawing.Size(208, 25);
            this.lbMakeupState.TabIndex = 51;
            this.lbMakeupState.Text = "补单状态";
            this.lbMakeupState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMakeupState.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tbPrePayback);
            this.panel3.Controls.Add(this.tbPreTotal);
            this.panel3.Controls.Add(this.tbPreReceivable);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Location = new System.Drawing.Point(0, 629);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(262, 82);
            this.panel3.TabIndex = 41;
            // 
            // tbPrePayback
            // 
            this.tbPrePayback.AutoSize = true;
            this.tbPrePayback.BackColor = System.Drawing.Color.Transparent;
            this.tbPrePayback.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbPrePayback.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbPrePayback.Location = new System.Drawing.Point(96, 59);
            this.tbPrePayback.Name = "tbPrePayback";
            this.tbPrePayback.Size = new System.Drawing.Size(17, 20);
            this.tbPrePayback.TabIndex = 43;
            this.tbPrePayback.Text = "0";
            // 
            // tbPreTotal
            // 
            this.tbPreTotal.AutoSize = true;
            this.tbPreTotal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbPreTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbPreTotal.Location = new System.Drawing.Point(96, 35);
            this.tbPreTotal.Name = "tbPreTotal";
            this.tbPreTotal.Size = new System.Drawing.Size(17, 20);
            this.tbPreTotal.TabIndex = 42;
            this.tbPreTotal.Text = "0";
            // 
            // tbPreReceivable
            // 
            this.tbPreReceivable.AutoSize = true;
            this.tbPreReceivable.BackColor = System.Drawing.Color.Transparent;
            this.tbPreReceivable.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbPreReceivable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbPreReceivable.Location = new System.Drawing.Point(96, 9);
            this.tbPreReceivable.Name = "tbPreReceivable";
            this.tbPreReceivable.Size = new System.Drawing.Size(17, 20);
            this.tbPreReceivable.TabIndex = 41;
            this.tbPreReceivable.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label17.Location = new System.Drawing.Point(8, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 20);
            this.label17.TabIndex = 35;
            this.label17.Text = "上单应收：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label16.Location = new System.Drawing.Point(8, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 20);
            this.label16.TabIndex = 36;
            this.label16.Text = "上单实收：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label18.Location = new System.Drawing.Point(8, 58);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 20);
            this.label18.TabIndex = 39;
            this.label18.Text = "上单找零：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(8, 196);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 20);
            this.label15.TabIndex = 23;
            this.label15.Text = "营业员：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(8, 165);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 20);
            this.label14.TabIndex = 21;
            this.label14.Text = "折扣率：";
            // 
            // tbAmount
            // 
            this.tbAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAmount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbAmount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbAmount.Location = new System.Drawing.Point(73, 100);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(181, 26);
            this.tbAmount.TabIndex = 17;
            this.tbAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAmount_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(8, 103);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 20);
            this.label13.TabIndex = 19;
            this.label13.Text = "数　量：";
            // 
            // tbPrice
            // 
            this.tbPrice.BackColor = System.Drawing.Color.White;
            this.tbPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPrice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbPrice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbPrice.Location = new System.Drawing.Point(73, 131);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.ReadOnly = true;
            this.tbPrice.Size = new System.Drawing.Size(181, 26);
            this.tbPrice.TabIndex = 18;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(8, 134);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 20);
            this.label12.TabIndex = 17;
            this.label12.Text = "价　格：";
            // 
            // tbBatchNum
            // 
            this.tbBatchNum.BackColor = System.Drawing.Color.White;
            this.tbBatchNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbBatchNum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tbBatchNum.Location = new System.Drawing.Point(73, 69);
            this.tbBatchNum.Name = "tbBatchNum";
            this.tbBatchNum.ReadOnly = true;
            this.tbBatchNum.Size = new System.Drawing.Size(181, 26);
            this.tbBatchNum.TabIndex = 16;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(8, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 20);
            this.label11.TabIndex = 15;
            this.label11.Text = "批　号：";
            // 
            // tbCode
            // 
            this.tbCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCode.ForeColor = System.Drawing.Color.Black;
            this.tbCode.Location = new System.Drawing.Point(8, 35);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(246, 29);
            this.tbCode.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label10.Location = new System.Drawing.Point(4, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(147, 20);
            this.label10.TabIndex = 12;
            this.label10.Text = "条码/商品编码/检索码";
            // 
            // formHead1
            // 
            this.formHead1.BackColor = System.Drawing.Color.Transparent;
            this.formHead1.BackgroundImage = global::Cash.Forms.Properties.Resources.head_3;
            this.formHead1.CanDrag = false;
            this.formHead1.CloseIconPadding = 12;
            this.formHead1.CloseImage = global::Cash.Forms.Properties.Resources.close_icon3;
            this.formHead1.CloseStateBackMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.formHead1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHead1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.formHead1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.formHead1.IconImage = global::Cash.Forms.Properties.Resources.logo;
            this.formHead1.IconPadding = 10;
            this.formHead1.Location = new System.Drawing.Point(0, 0);
            this.formHead1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.formHead1.MinStateIconPadding = 12;
            this.formHead1.MinStateImage = global::Cash.Forms.Properties.Resources.min_icon3;
            this.formHead1.Name = "formHead1";
            this.formHead1.SettingIconPadding = 12;
            this.formHead1.SettingImage = global::Cash.Forms.Properties.Resources.setting_icon2;
            this.formHead1.Size = new System.Drawing.Size(1024, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(173)))), ((int)(((byte)(173)))));
            this.formHead1.TabIndex = 3;
            this.formHead1.Title = "示例药店";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.formHead1.SetClickEvent += new System.Action(this.formHead1_SetClickEvent);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolNetState,
            this.toolDate,
            this.toolPosNum,
            this.toolUser,
            this.toolPrint,
            this.toolModel,
            this.toolUpload});
            this.toolStrip1.Location = new System.Drawing.Point(0, 743);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1024, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(5, 22);
            this.toolStripLabel1.Text = "   ";
            // 
            // toolNetState
            // 
            this.toolNetState.AutoSize = false;
            this.toolNetState.BackColor = System.Drawing.Color.Transparent;
            this.toolNetState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolNetState.Name = "toolNetState";
            this.toolNetState.Size = new System.Drawing.Size(24, 20);
            this.toolNetState.Text = "   ";
            // 
            // toolDate
            // 
            this.toolDate.AutoSize = false;
            this.toolDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolDate.Name = "toolDate";
            this.toolDate.Size = new System.Drawing.Size(145, 20);
            this.toolDate.Text = "年：月：日";
            this.toolDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolPosNum
            // 
            this.toolPosNum.AutoSize = false;
            this.toolPosNum.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolPosNum.Name = "toolPosNum";
            this.toolPosNum.Size = new System.Drawing.Size(80, 20);
            this.toolPosNum.Text = "pos";
            // 
            // toolUser
            // 
            this.toolUser.AutoSize = false;
            this.toolUser.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolUser.Name = "toolUser";
            this.toolUser.Size = new System.Drawing.Size(130, 20);
            this.toolUser.Text = "收款员：";
            // 
            // toolPrint
            // 
            this.toolPrint.AutoSize = false;
            this.toolPrint.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(100, 20);
            this.toolPrint.Text = "打印小票";
            // 
            // toolModel
            // 
            this.toolModel.AutoSize = false;
            this.toolModel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolModel.Name = "toolModel";
            this.toolModel.Size = new System.Drawing.Size(100, 20);
            this.toolModel.Text = "模式";
            // 
            // toolUpload
            // 
            this.toolUpload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.toolUpload.Name = "toolUpload";
            this.toolUpload.Size = new System.Drawing.Size(401, 22);
            this.toolUpload.Text = "你有未上传成功的单据，请到销售单同步界面同步未上传单据！";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.dataView);
            this.Controls.Add(this.pBottom);
            this.Controls.Add(this.pTop);
            this.Controls.Add(this.pRight);
            this.Controls.Add(this.formHead1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ListSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            this.pBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.pTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btVipSelect)).EndInit();
            this.pRight.ResumeLayout(false);
            this.pRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btSelectUser)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
private System.Windows.Forms.Panel pRight;
        private Cash.Forms.UserControls.FormHead formHead1;
        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbVip;
        private System.Windows.Forms.Label label1;
        private Cash.Forms.UserControls.StateButton btState;
        private System.Windows.Forms.DataGridView dataView;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbBatchNum;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbUser;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox btVipSelect;

        private System.Windows.Forms.BindingSource ListSource;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox btSelectUser;
        private System.Windows.Forms.Button btSettlement;
        private System.Windows.Forms.Label lbMakeupDate;
        private System.Windows.Forms.Label lbMakeupState;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.TextBox tbRepeat;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label tbRealTotal;
        private System.Windows.Forms.Label tbTotal;
        private System.Windows.Forms.Label tbVipValue;
        private System.Windows.Forms.Label tbVipCredit;
        private System.Windows.Forms.Label tbVipCode;
        private System.Windows.Forms.Label tbVipName;
        private System.Windows.Forms.Label tbPrePayback;
        private System.Windows.Forms.Label tbPreTotal;
        private System.Windows.Forms.Label tbPreReceivable;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolNetState;
        private System.Windows.Forms.ToolStripLabel toolDate;
        private System.Windows.Forms.ToolStripLabel toolPosNum;
        private System.Windows.Forms.ToolStripLabel toolUser;
        private System.Windows.Forms.ToolStripLabel toolPrint;
        private System.Windows.Forms.ToolStripLabel toolModel;
        private System.Windows.Forms.ToolStripLabel toolUpload;
        private Cash.Forms.UserControls.ImageButtonMainFrm imageButtonMainFrm10;
        private Cash.Forms.UserControls.ImageButtonMainFrm imageButtonMainFrm9;
        private Cash.Forms.UserControls.ImageButtonMainFrm imageButtonMainFrm8;
        private Cash.Forms.UserControls.ImageButtonMainFrm imageButtonMainFrm7;
        private Cash.Forms.UserControls.ImageButtonMainFrm btn_AccountingDelay;
        private Cash.Forms.UserControls.ImageButtonMainFrm imageButtonMainFrm5;
        private Cash.Forms.UserControls.ImageButtonMainFrm btn_ModeSelect;
        private Cash.Forms.UserControls.ImageButtonMainFrm imageButtonMainFrm4;
        private Cash.Forms.UserControls.ImageButtonMainFrm imageButtonMainFrm3;
        private Cash.Forms.UserControls.ImageButtonMainFrm imageButtonMainFrm2;
        private Cash.Forms.UserControls.ImageButtonMainFrm imageButtonMainFrm1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.Button btBindEvip;
        private System.Windows.Forms.Label levipMsg;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox pbIcon;
    }
}
