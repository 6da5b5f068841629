/*
 * Runs a dialog that records prescription details for a sales order. The constructor builds a grid
 * list from the order's items and fills the totals and member fields. It then loads four staff
 * lists, chosen by the current sales model, into the review boxes, and restores any prescription
 * already on the order. On submit, GetValue turns the controls into one Rx, which replaces the
 * order's prescription list. Enter and Escape go to the same submit and cancel handlers. The
 * grid's column layout goes through SaveColumnStyle under the key "PrescriptionRegister", both at
 * construction and when the form closes.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Core.User;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Forms.Properties;
using Cash.Forms.UserControls;
using Cash.Forms.Utils;
using Cash.Util;
using NLog;

namespace Cash.Forms.ViewForm.Sell
{
    using Resources = Cash.Forms.Properties.Resources;
    /// <summary>
    /// 处方信息登记Form
    /// </summary>
    public class PrescriptionRegister : BlackBackForm
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// 要保存的当前订单
        /// </summary>
        private SalesOrder _currentOrder;
        /// <summary>
        /// 当前的处方列表
        /// </summary>
        private List<RegisterItem> _listItem;
        /// <summary>
        /// 处方审方人
        /// </summary>
        private List<User> _listA;

        /// <summary>
        /// 处方复核人
        /// </summary>
        private List<User> _listB;

        /// <summary>
        /// 处方发药人
        /// </summary>
        private List<User> _listC;

        /// <summary>
        /// 调剂员
        /// </summary>
        private List<User> _listD;

        /// <summary>
        /// Designer-owned controls: InitializeComponent creates and places them, and Dispose
        /// releases components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel ptop;
        private ComboBox comRenal;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox tbMedicalType;
        private TextBox tbClinical;
        private TextBox tbVipCode;
        private TextBox tbPhone;
        private Label label12;
        private Label label11;
        private Label label9;
        private Label label8;
        private TextBox tbPrescriptionCode;
        private TextBox tbDepartment;
        private TextBox tbPatientName;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private TextBox tbOutPatient;
        private TextBox tbAgentName;
        private Label label24;
        private Label label21;
        private Label label20;
        private Label label19;
        private TextBox tbCardCode;
        private TextBox tbAgentCard;
        private ComboBox comSex;
        private TextBox tbAddress;
        private TextBox tbAdvice;
        private ComboBox comLiver;
        private DataGridView dataView;
        private TextBox tbAge;
        private Label label29;
        private ComboBox comGrantUserName;
        private Label label28;
        private ComboBox comRecheckUserName;
        private Label label27;
        private ComboBox comDeploymentUserName;
        private Label label26;
        private ComboBox comAuditUserName;
        private TextBox tbDoctor;
        private Label label25;
        private TextBox tbMoney;
        private Label label23;
        private TextBox tbRound;
        private Label label22;
        private TextBox tbOrderOff;
        private Label label10;
        private TextBox tbTotal;
        private Label label7;
        private CustomButton btSubmit;
        private CustomButton btEsc;
        private DateTimePicker dtPrescriptionDate;
        private ComboBox comPrescriptionType;
        private ComboBox comPayType;
        private FormHead formHead1;
        private Panel panel1;
        private Label label31;
        private Label label30;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PrescriptionRegister()
            : this(SalesService.CurrentOrder)
        {

        }

        /// <summary>
        /// Order matters here: controls must exist before anything touches them, and SetValue must
        /// run before SetRxValue, because SetRxValue selects staff by name in boxes SetValue fills
        /// and copies dosing into the list SetValue builds.
        /// </summary>
        public PrescriptionRegister(SalesOrder currentOrder)
        {
            InitializeComponent();
            SaveColumnStyle("PrescriptionRegister", dataView, null);
            // Without this, binding the list in SetValue would add a column for every RegisterItem
            // property; with it only the eleven designer columns show, each bound by
            // DataPropertyName.
            dataView.AutoGenerateColumns = false;
            SetValue(currentOrder);
            SetRxValue(currentOrder);
        }

        /// <summary>
        /// 设置界面上的值
        /// </summary>
        /// <param name="currentOrder"></param>
        private void SetValue(SalesOrder currentOrder)
        {
            _currentOrder = currentOrder;
            // The grid binds to this separate list built from the order's items, and GetValue
            // hands the same list object to the Rx, so dosing typed into the grid reaches the
            // saved prescription.
            _listItem = new List<RegisterItem>();
            foreach (SalesItem salesItem in _currentOrder.Items)
            {
                _listItem.Add(CopyHelp.SalesItemToRegisterItem(salesItem));
            }
            dataView.DataSource = _listItem;
            dataView.Refresh();
            if (currentOrder.Member != null)
            {
                tbVipCode.Text = currentOrder.Member.CardCode;
                tbPatientName.Text = currentOrder.Member.FullName;
            }
            // Shows the amount before the whole-order discount. For example, Total 90, OrderOff
            // 0.9 and Round 0.2 give 90 / 0.9 + 0.2 = 100.20. A null or zero OrderOff means no
            // whole-order discount, so Total + Round is shown.
            tbTotal.Text = decimal.Round(currentOrder.OrderOff == null || currentOrder.OrderOff == 0 ? currentOrder.Total + currentOrder.Round : (currentOrder.Total / currentOrder.OrderOff + currentOrder.Round).Value, 2).ToString("N");
            tbRound.Text = currentOrder.Round.ToString("N");
            // A null OrderOff leaves the discount box empty rather than showing 0.
            tbOrderOff.Text = currentOrder.OrderOff == null ? null : currentOrder.OrderOff.Value.ToString("N");
            tbMoney.Text = currentOrder.Total.ToString("N");
            // Each of these boxes gets its items from the designer (two or three entries), so
            // index 0 is its first listed option.
            if (comPayType.Items.Count > 0) comPayType.SelectedIndex = 0;
            if (comPrescriptionType.Items.Count > 0) comPrescriptionType.SelectedIndex = 0;
            if (comLiver.Items.Count > 0) comLiver.SelectedIndex = 0;
            if (comRenal.Items.Count > 0) comRenal.SelectedIndex = 0;
            if (comSex.Items.Count > 0) comSex.SelectedIndex = 0;

            // Either branch fixes the prescription type and disables the box; the choice of staff
            // lists follows the SalesModel of SalesService.CurrentOrder. Index 1 is "中药", which
            // GetValue maps to prescription type 6.
            if (SalesService.CurrentOrder.SalesModel == "中药模式" || SalesService.CurrentOrder.SalesModel == "中药补单")
            {
                comPrescriptionType.SelectedIndex = 1;//当前销售方式为中药销售方式则将“处方类型”改为中药并且不让修改
                comPrescriptionType.Enabled = false;
                _listA = UserService.GetZYYPCFSF();
                _listB = UserService.GetZYYPCFFH();
                _listC = UserService.GetZYYPCFFY();
                _listD = UserService.GetZYYPCFTJ();
            }
            else
            {
                
                comPrescriptionType.SelectedIndex = 0;//否则将“处方类型”改为普通并且不让修改
                comPrescriptionType.Enabled = false;
                _listA = UserService.GetCFSFCY();
                _listB = UserService.GetCYCFFH();
                _listC = UserService.GetCYCFFY();
                _listD = UserService.GetCYCFTJ();
            }
            // A blank user with Id 0 at the head of each list lets a box show nobody; if it stays
            // selected, GetValue stores id "0" and an empty name.
            _listA.Insert(0, new User { Id = 0, FullName = "" });
            _listB.Insert(0, new User { Id = 0, FullName = "" });
            _listC.Insert(0, new User { Id = 0, FullName = "" });
            _listD.Insert(0, new User { Id = 0, FullName = "" }); 
            AddToComBox(_listA, comAuditUserName);
            AddToComBox(_listB, comRecheckUserName);
            AddToComBox(_listC, comGrantUserName);
            AddToComBox(_listD, comDeploymentUserName);
        }
        
        /// <summary>
        /// Binds a staff list to a box, showing FullName with Id as the value. Index 1, the first
        /// real user, is selected whenever the list holds more than the blank entry; a list holding
        /// only the blank leaves index 0.
        /// </summary>
        private void AddToComBox(List<User> list, ComboBox box)
        {
            box.DataSource = list;            
            box.ValueMember = "Id";
            box.DisplayMember = "FullName";
            if (box.Items.Count > 1)
            {
                box.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Matches the whole display text; when no entry matches, the box keeps whatever
        /// AddToComBox selected.
        /// </summary>
        private static void SelectByName(ComboBox box, string name)
        {
            int index = box.FindStringExact(name);
            if (index >= 0) box.SelectedIndex = index;
        }

        /// <summary>
        /// Pairs saved items with the current list by position, not by lookup, and copies dosing
        /// only where both have the same MatCode; a mismatched pair is skipped but still uses up
        /// its slot. Example: saved A,B,C against current A,C copies A, skips B against C, then
        /// stops because the current list is used up, so C gets nothing.
        /// </summary>
        private void CopyDosing(IEnumerable<RegisterItem> savedItems)
        {
            if (savedItems == null) return;
            int i = 0;
            foreach (RegisterItem saved in savedItems)
            {
                if (i >= _listItem.Count) break;
                RegisterItem item = _listItem[i++];
                if (!Equals(item.MatCode, saved.MatCode)) continue;
                item.DailyFrequency = saved.DailyFrequency;
                item.FrequencyDay = saved.FrequencyDay;
                item.DosePerIntake = saved.DosePerIntake;
                item.UseMethod = saved.UseMethod;
            }
            dataView.Refresh();
        }

        /// <summary>
        /// 点击提交按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSubmitClick(object sender, EventArgs e)
        {
            // GetValue runs before the order is touched, so if it throws (for example on an
            // unparsable amount) the order keeps its previous prescription and the error is logged
            // and shown. On success the order holds exactly one Rx, which SetRxValue later reads
            // back as Rxes[0].
            try
            {
                Rx rx = GetValue();
                DialogResult = DialogResult.OK;
                _currentOrder.Rxes.Clear();
                _currentOrder.Rxes.Add(rx);
                
            }
            catch (Exception ex)
            {
                Logger.Warn("保存处方出错，错误信息："+ex.Message);
                MessageBox.Show("保存处方出错，错误信息：" + ex.Message,"提示信息");
            }
        }

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEscClick(object sender, EventArgs e)
        {
            // btEsc also carries DialogResult.Cancel from the designer; this handler sets it again
            // and closes, so the Escape hotkey behaves the same as the button.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Sets the inherited ColumnChanged flag whenever a grid column is reordered or resized.
        /// </summary>
        private void OnColumnChanged(object sender, DataGridViewColumnEventArgs e)
        {
            ColumnChanged = true;
        }

        private void PrescriptionRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveColumnStyle("PrescriptionRegister", dataView, null);
        }

        /// <summary>
        /// 处方登记录入次数为数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // ColumnIndex is the position in the Columns collection, not the display order, so
            // user reordering does not shift these cases: 7, 8 and 9 are the daily count, day
            // count and single-dose columns. Errors in any column are cancelled; only these three
            // show a message.
            switch (e.ColumnIndex)
            {
                case 7: MessageBox.Show(@"请输入正确的次数(数字)！"); break;
                case 8: MessageBox.Show(@"请输入正确的天数(数字)！"); break;
                case 9: MessageBox.Show(@"请输入正确的单次用量(数字)！"); break;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// 获取处方信息
        /// </summary>
        /// <returns></returns>
        public Rx GetValue()
        {
            // Reads every field from the controls each time it is called; it does not cache the
            // result.
            Rx rx = new Rx
            {
                Address = tbAddress.Text,
                Advice = tbAdvice.Text
            };
            // Text that does not convert to an int, including empty text, leaves Age at its
            // default.
            if (CommonTool.CanConvertToNumber<int>(tbAge.Text))
            {
                rx.Age = Convert.ToInt32(tbAge.Text);
            }
            rx.AgentCard = tbAgentCard.Text;
            rx.AgentName = tbAgentName.Text;

            // Besides filling the Rx, the audit user is also written onto
            // SalesService.CurrentOrder.
            if (comAuditUserName.SelectedItem != null)
            {
                rx.AuditUserId = comAuditUserName.SelectedValue.ToString();
                rx.AuditUserName = comAuditUserName.Text;
                SalesService.CurrentOrder.AuditUserId = rx.AuditUserId;
                SalesService.CurrentOrder.AuditUserName = rx.AuditUserName;
            }

            if (comDeploymentUserName.SelectedItem != null)
            {
                rx.DeploymentUserId = comDeploymentUserName.SelectedValue.ToString();
                rx.DeploymentUserName = comDeploymentUserName.Text;
            }

            if (comRecheckUserName.SelectedItem != null)
            {
                rx.RecheckUserId = comRecheckUserName.SelectedValue.ToString();
                rx.RecheckUserName = comRecheckUserName.Text;
            }

            if (comGrantUserName.SelectedItem != null)
            {
                rx.GrantUserId = comGrantUserName.SelectedValue.ToString();
                rx.GrantUserName = comGrantUserName.Text;
            }
            
            
            rx.BranchId =GlobalState.CurrentPharmacy.Id.ToString();
            rx.BranchName = GlobalState.CurrentPharmacy.Name;
            rx.CardCode = tbCardCode.Text;
            rx.Clinical = tbClinical.Text;
            rx.CreateDate = ServiceTime.Now;
            rx.CreateUserId = GlobalState.CurrentUser.Id.ToString();
            rx.Department = tbDepartment.Text;
            rx.Doctor = tbDoctor.Text;
            // Liver, Renal, Sex and PayType are stored as indexes into the designer's item lists,
            // e.g. Liver 0 is "正常" and 1 is "不正常".
            rx.Liver = comLiver.SelectedIndex;
            rx.MedicalType = tbMedicalType.Text;
            rx.Money =  string.IsNullOrEmpty(tbMoney.Text) ? 0 : Convert.ToDouble(tbMoney.Text);
            rx.Nature = 0;
            rx.OutPatient = tbOutPatient.Text;
            rx.PatientName = tbPatientName.Text;
            rx.PayType = comPayType.SelectedIndex;
            rx.PharmacyId = GlobalState.CurrentPharmacy.Id.ToString();
            rx.PharmacyName = GlobalState.CurrentPharmacy.Name;
            rx.Phone = tbPhone.Text;
            rx.PrescriptionCode = tbPrescriptionCode.Text;
            // The "中药" entry (index 1) becomes type 6; every other choice becomes 0.
            rx.PrescriptionType = comPrescriptionType.SelectedIndex == 1 ? 6 : 0;
            // The same list object bound to the grid, including any dosing edits made in it.
            rx.RegisterItems = _listItem;
            rx.Renal = comRenal.SelectedIndex;
            rx.Sex = comSex.SelectedIndex;
            rx.VipCode = tbVipCode.Text;
            return rx;
        }

        /// <summary>
        /// Restores the first saved Rx over the defaults SetValue set; an order with no
        /// prescription leaves the form untouched.
        /// </summary>
        public void SetRxValue(SalesOrder currentOrder)
        {
            if (currentOrder.Rxes.Count > 0)
            {
                Rx rx = currentOrder.Rxes[0];
                tbAddress.Text = rx.Address;
                tbAdvice.Text = rx.Advice;
                // Zero or negative ages show as empty, matching GetValue, which leaves Age unset
                // for empty text.
                tbAge.Text = rx.Age > 0 ? rx.Age.ToString() : "";
                tbAgentCard.Text = rx.AgentCard;
                tbAgentName.Text = rx.AgentName;

                if (!string.IsNullOrEmpty(rx.AuditUserName)) SelectByName(comAuditUserName, rx.AuditUserName);
                if (!string.IsNullOrEmpty(rx.DeploymentUserName)) SelectByName(comDeploymentUserName, rx.DeploymentUserName);
                if (!string.IsNullOrEmpty(rx.RecheckUserName)) SelectByName(comRecheckUserName, rx.RecheckUserName);
                if (!string.IsNullOrEmpty(rx.GrantUserName)) SelectByName(comGrantUserName, rx.GrantUserName);

                tbCardCode.Text = rx.CardCode;
                tbClinical.Text = rx.Clinical;

                tbDepartment.Text = rx.Department;
                tbDoctor.Text = rx.Doctor;
                // Liver, Renal and Sex are read with .Value, so a saved Rx is expected to carry
                // all three; PayType goes through Convert.ToInt32 instead.
                comLiver.SelectedIndex = rx.Liver.Value;
                comPayType.SelectedIndex = Convert.ToInt32(rx.PayType);
                tbMedicalType.Text = rx.MedicalType;
                // Written back without the "N" format that SetValue uses.
                tbMoney.Text = rx.Money.ToString();
                tbOutPatient.Text = rx.OutPatient;
                tbPatientName.Text = rx.PatientName;
                tbPhone.Text = rx.Phone;
                tbPrescriptionCode.Text = rx.PrescriptionCode;
                
                // Copies the saved dosing into the freshly built list, item by item, so earlier
                // entries show in the grid.
                CopyDosing(rx.RegisterItems);
                comRenal.SelectedIndex = rx.Renal.Value;
                comSex.SelectedIndex = rx.Sex.Value;
                tbVipCode.Text = rx.VipCode;
            }

        }

        /// <summary>
        /// Enter focuses the submit button and then calls the submit handler; Escape calls the
        /// cancel handler. Both pass null sender and arguments, which neither handler reads.
        /// </summary>
        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            RegisterHotKey(Keys.None, Keys.Return, () =>
            {
                if (!btSubmit.Focused)
                {
                    btSubmit.Focus();
                }
                OnSubmitClick(null, null);
                return true;
            });

            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                OnEscClick(null, null);
                return true;
            });

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order added here fixes the indexes that dataView_DataError tests. The first
        /// seven columns are read-only, so only the four dosing columns can be edited, and cells
        /// enter edit mode on focus.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrescriptionRegister));
            dataView = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            Column8 = new DataGridViewTextBoxColumn();
            Column11 = new DataGridViewTextBoxColumn();
            Column9 = new DataGridViewTextBoxColumn();
            Column10 = new DataGridViewTextBoxColumn();
            groupBox1 = new GroupBox();
            label29 = new Label();
            comGrantUserName = new ComboBox();
            label28 = new Label();
            comRecheckUserName = new ComboBox();
            label27 = new Label();
            comDeploymentUserName = new ComboBox();
            label26 = new Label();
            comAuditUserName = new ComboBox();
            tbDoctor = new TextBox();
            label25 = new Label();
            tbMoney = new TextBox();
            label23 = new Label();
            tbRound = new TextBox();
            label22 = new Label();
            tbOrderOff = new TextBox();
            label10 = new Label();
            tbTotal = new TextBox();
            label7 = new Label();
            ptop = new Panel();
            label31 = new Label();
            label30 = new Label();
            comPayType = new ComboBox();
            comPrescriptionType = new ComboBox();
            dtPrescriptionDate = new DateTimePicker();
            comRenal = new ComboBox();
            comLiver = new ComboBox();
            tbAdvice = new TextBox();
            tbAddress = new TextBox();
            comSex = new ComboBox();
            tbAgentCard = new TextBox();
            tbCardCode = new TextBox();
            label19 = new Label();
            label20 = new Label();
            label21 = new Label();
            label24 = new Label();
            tbAgentName = new TextBox();
            tbAge = new TextBox();
            tbOutPatient = new TextBox();
            label13 = new Label();
            label14 = new Label();
            label15 = new Label();
            label16 = new Label();
            label17 = new Label();
            label18 = new Label();
            tbPatientName = new TextBox();
            tbDepartment = new TextBox();
            tbPrescriptionCode = new TextBox();
            label8 = new Label();
            label9 = new Label();
            label11 = new Label();
            label12 = new Label();
            tbPhone = new TextBox();
            tbVipCode = new TextBox();
            tbClinical = new TextBox();
            tbMedicalType = new TextBox();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            formHead1 = new FormHead();
            panel1 = new Panel();
            btSubmit = new CustomButton();
            btEsc = new CustomButton();
            ((System.ComponentModel.ISupportInitialize)dataView).BeginInit();
            groupBox1.SuspendLayout();
            ptop.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // dataView
            // 
            dataView.AllowUserToAddRows = false;
            dataView.AllowUserToOrderColumns = true;
            alternatingCellStyle.BackColor = Color.FromArgb(228, 240, 220);
            alternatingCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            alternatingCellStyle.SelectionBackColor = Color.FromArgb(255, 231, 185);
            alternatingCellStyle.SelectionForeColor = Color.Black;
            dataView.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            dataView.BackgroundColor = Color.White;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(230, 230, 230);
            headerCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = Color.FromArgb(255, 231, 185);
            headerCellStyle.SelectionForeColor = Color.Black;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            dataView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            dataView.ColumnHeadersHeight = 30;
            dataView.Columns.AddRange(new DataGridViewColumn[] {
                Column1,
                Column2,
                Column3,
                Column4,
                Column5,
                Column6,
                Column7,
                Column8,
                Column11,
                Column9,
                Column10});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
            defaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(255, 231, 185);
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataView.DefaultCellStyle = defaultCellStyle;
            dataView.EditMode = DataGridViewEditMode.EditOnEnter;
            dataView.EnableHeadersVisualStyles = false;
            dataView.Location = new Point(22, 329);
            dataView.Name = "dataView";
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = SystemColors.Control;
            rowHeaderCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderCellStyle.ForeColor = SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = Color.FromArgb(255, 231, 185);
            rowHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            dataView.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            dataView.RowTemplate.Height = 42;
            dataView.Size = new Size(1037, 149);
            dataView.TabIndex = 7;
            dataView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(OnColumnChanged);
            dataView.ColumnWidthChanged += new DataGridViewColumnEventHandler(OnColumnChanged);
            dataView.DataError += new DataGridViewDataErrorEventHandler(dataView_DataError);
            // 
            // Column1
            // 
            Column1.DataPropertyName = "MatCode";
            Column1.HeaderText = "商品编码";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Width = 85;
            // 
            // Column2
            // 
            Column2.DataPropertyName = "MatName";
            Column2.HeaderText = "商品名称";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Width = 143;
            // 
            // Column3
            // 
            Column3.DataPropertyName = "Dosage";
            Column3.HeaderText = "剂型";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Width = 50;
            // 
            // Column4
            // 
            Column4.DataPropertyName = "Spec";
            Column4.HeaderText = "规格";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Width = 68;
            // 
            // Column5
            // 
            Column5.DataPropertyName = "UnitName";
            Column5.HeaderText = "单位";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.Width = 50;
            // 
            // Column6
            // 
            Column6.DataPropertyName = "ManufName";
            Column6.HeaderText = "生产厂家";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.Width = 130;
            // 
            // Column7
            // 
            Column7.DataPropertyName = "Amount";
            Column7.HeaderText = "数量";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            Column7.Width = 47;
            // 
            // Column8
            // 
            Column8.DataPropertyName = "DailyFrequency";
            Column8.HeaderText = "频次（次数）";
            Column8.Name = "Column8";
            Column8.Width = 88;
            // 
            // Column11
            // 
            Column11.DataPropertyName = "FrequencyDay";
            Column11.HeaderText = "频次（天数）";
            Column11.Name = "Column11";
            Column11.Width = 88;
            // 
            // Column9
            // 
            Column9.DataPropertyName = "DosePerIntake";
            Column9.HeaderText = "单次用量";
            Column9.Name = "Column9";
            Column9.Width = 67;
            // 
            // Column10
            // 
            Column10.DataPropertyName = "UseMethod";
            Column10.HeaderText = "用法";
            Column10.Name = "Column10";
            Column10.Width = 180;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label29);
            groupBox1.Controls.Add(comGrantUserName);
            groupBox1.Controls.Add(label28);
            groupBox1.Controls.Add(comRecheckUserName);
            groupBox1.Controls.Add(label27);
            groupBox1.Controls.Add(comDeploymentUserName);
            groupBox1.Controls.Add(label26);
            groupBox1.Controls.Add(comAuditUserName);
            groupBox1.Controls.Add(tbDoctor);
            groupBox1.Controls.Add(label25);
            groupBox1.Controls.Add(tbMoney);
            groupBox1.Controls.Add(label23);
            groupBox1.Controls.Add(tbRound);
            groupBox1.Controls.Add(label22);
            groupBox1.Controls.Add(tbOrderOff);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(tbTotal);
            groupBox1.Controls.Add(label7);
            groupBox1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            groupBox1.Location = new Point(25, 477);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(1037, 134);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "处方审核";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label29.Location = new Point(817, 91);
            label29.Name = "label29";
            label29.Size = new Size(65, 20);
            label29.TabIndex = 59;
            label29.Text = "发药员：";
            // 
            // comGrantUserName
            // 
            comGrantUserName.DropDownStyle = ComboBoxStyle.DropDownList;
            comGrantUserName.FlatStyle = FlatStyle.System;
            comGrantUserName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            comGrantUserName.FormattingEnabled = true;
            comGrantUserName.Location = new Point(889, 87);
            comGrantUserName.Name = "comGrantUserName";
            comGrantUserName.Size = new Size(100, 28);
            comGrantUserName.TabIndex = 58;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label28.Location = new Point(611, 87);
            label28.Name = "label28";
            label28.Size = new Size(65, 20);
            label28.TabIndex = 57;
            label28.Text = "核对员：";
            // 
            // comRecheckUserName
            // 
            comRecheckUserName.DropDownStyle = ComboBoxStyle.DropDownList;
            comRecheckUserName.FlatStyle = FlatStyle.System;
            comRecheckUserName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            comRecheckUserName.FormattingEnabled = true;
            comRecheckUserName.Location = new Point(697, 83);
            comRecheckUserName.Name = "comRecheckUserName";
            comRecheckUserName.Size = new Size(100, 28);
            comRecheckUserName.TabIndex = 56;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label27.Location = new Point(428, 87);
            label27.Name = "label27";
            label27.Size = new Size(65, 20);
            label27.TabIndex = 55;
            label27.Text = "调剂员：";
            // 
            // comDeploymentUserName
            // 
            comDeploymentUserName.DropDownStyle = ComboBoxStyle.DropDownList;
            comDeploymentUserName.FlatStyle = FlatStyle.System;
            comDeploymentUserName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            comDeploymentUserName.FormattingEnabled = true;
            comDeploymentUserName.Location = new Point(494, 83);
            comDeploymentUserName.Name = "comDeploymentUserName";
            comDeploymentUserName.Size = new Size(100, 28);
            comDeploymentUserName.TabIndex = 54;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label26.Location = new Point(235, 87);
            label26.Name = "label26";
            label26.Size = new Size(65, 20);
            label26.TabIndex = 53;
            label26.Text = "审方人：";
            // 
            // comAuditUserName
            // 
            comAuditUserName.DropDownStyle = ComboBoxStyle.DropDownList;
            comAuditUserName.FlatStyle = FlatStyle.System;
            comAuditUserName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            comAuditUserName.FormattingEnabled = true;
            comAuditUserName.Location = new Point(309, 83);
            comAuditUserName.Name = "comAuditUserName";
            comAuditUserName.Size = new Size(100, 28);
            comAuditUserName.TabIndex = 52;
            // 
            // tbDoctor
            // 
            tbDoctor.BorderStyle = BorderStyle.FixedSingle;
            tbDoctor.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbDoctor.Location = new Point(134, 84);
            tbDoctor.Name = "tbDoctor";
            tbDoctor.Size = new Size(100, 26);
            tbDoctor.TabIndex = 15;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label25.Location = new Point(28, 87);
            label25.Name = "label25";
            label25.Size = new Size(79, 20);
            label25.TabIndex = 14;
            label25.Text = "医师姓名：";
            // 
            // tbMoney
            // 
            tbMoney.BorderStyle = BorderStyle.FixedSingle;
            tbMoney.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbMoney.Location = new Point(697, 37);
            tbMoney.Name = "tbMoney";
            tbMoney.Size = new Size(100, 26);
            tbMoney.TabIndex = 13;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label23.Location = new Point(611, 40);
            label23.Name = "label23";
            label23.Size = new Size(79, 20);
            label23.TabIndex = 12;
            label23.Text = "药品金额：";
            // 
            // tbRound
            // 
            tbRound.BorderStyle = BorderStyle.FixedSingle;
            tbRound.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbRound.Location = new Point(494, 37);
            tbRound.Name = "tbRound";
            tbRound.Size = new Size(100, 26);
            tbRound.TabIndex = 11;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label22.Location = new Point(442, 40);
            label22.Name = "label22";
            label22.Size = new Size(51, 20);
            label22.TabIndex = 10;
            label22.Text = "抹零：";
            // 
            // tbOrderOff
            // 
            tbOrderOff.BorderStyle = BorderStyle.FixedSingle;
            tbOrderOff.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbOrderOff.Location = new Point(309, 37);
            tbOrderOff.Name = "tbOrderOff";
            tbOrderOff.Size = new Size(100, 26);
            tbOrderOff.TabIndex = 9;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label10.Location = new Point(235, 40);
            label10.Name = "label10";
            label10.Size = new Size(79, 20);
            label10.TabIndex = 8;
            label10.Text = "整单折扣：";
            // 
            // tbTotal
            // 
            tbTotal.BorderStyle = BorderStyle.FixedSingle;
            tbTotal.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbTotal.Location = new Point(134, 37);
            tbTotal.Name = "tbTotal";
            tbTotal.Size = new Size(100, 26);
            tbTotal.TabIndex = 7;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label7.Location = new Point(28, 40);
            label7.Name = "label7";
            label7.Size = new Size(93, 20);
            label7.TabIndex = 1;
            label7.Text = "折扣前合计：";
            // 
            // ptop
            // 
            ptop.Controls.Add(label31);
            ptop.Controls.Add(label30);
            ptop.Controls.Add(comPayType);
            ptop.Controls.Add(comPrescriptionType);
            ptop.Controls.Add(dtPrescriptionDate);
            ptop.Controls.Add(comRenal);
            ptop.Controls.Add(comLiver);
            ptop.Controls.Add(tbAdvice);
            ptop.Controls.Add(tbAddress);
            ptop.Controls.Add(comSex);
            ptop.Controls.Add(tbAgentCard);
            ptop.Controls.Add(tbCardCode);
            ptop.Controls.Add(label19);
            ptop.Controls.Add(label20);
            ptop.Controls.Add(label21);
            ptop.Controls.Add(label24);
            ptop.Controls.Add(tbAgentName);
            ptop.Controls.Add(tbAge);
            ptop.Controls.Add(tbOutPatient);
            ptop.Controls.Add(label13);
            ptop.Controls.Add(label14);
            ptop.Controls.Add(label15);
            ptop.Controls.Add(label16);
            ptop.Controls.Add(label17);
            ptop.Controls.Add(label18);
            ptop.Controls.Add(tbPatientName);
            ptop.Controls.Add(tbDepartment);
            ptop.Controls.Add(tbPrescriptionCode);
            ptop.Controls.Add(label8);
            ptop.Controls.Add(label9);
            ptop.Controls.Add(label11);
            ptop.Controls.Add(label12);
            ptop.Controls.Add(tbPhone);
            ptop.Controls.Add(tbVipCode);
            ptop.Controls.Add(tbClinical);
            ptop.Controls.Add(tbMedicalType);
            ptop.Controls.Add(label6);
            ptop.Controls.Add(label5);
            ptop.Controls.Add(label4);
            ptop.Controls.Add(label3);
            ptop.Controls.Add(label2);
            ptop.Controls.Add(label1);
            ptop.Dock = DockStyle.Top;
            ptop.Location = new Point(0, 38);
            ptop.Name = "ptop";
            ptop.Size = new Size(1084, 290);
            ptop.TabIndex = 0;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label31.Location = new Point(28, 129);
            label31.Name = "label31";
            label31.Size = new Size(1028, 17);
            label31.TabIndex = 57;
            label31.Text = resources.GetString("label31.Text");
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label30.Location = new Point(512, 51);
            label30.Name = "label30";
            label30.Size = new Size(23, 20);
            label30.TabIndex = 56;
            label30.Text = "科";
            // 
            // comPayType
            // 
            comPayType.FlatStyle = FlatStyle.System;
            comPayType.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            comPayType.FormattingEnabled = true;
            comPayType.Items.AddRange(new object[] {
                "自费",
                "公费",
                "医保"});
            comPayType.Location = new Point(112, 47);
            comPayType.Name = "comPayType";
            comPayType.Size = new Size(173, 28);
            comPayType.TabIndex = 55;
            // 
            // comPrescriptionType
            // 
            comPrescriptionType.DropDownStyle = ComboBoxStyle.DropDownList;
            comPrescriptionType.FlatStyle = FlatStyle.System;
            comPrescriptionType.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            comPrescriptionType.FormattingEnabled = true;
            comPrescriptionType.Items.AddRange(new object[] {
                "普通",
                "中药"});
            comPrescriptionType.Location = new Point(678, 7);
            comPrescriptionType.Name = "comPrescriptionType";
            comPrescriptionType.Size = new Size(100, 28);
            comPrescriptionType.TabIndex = 54;
            // 
            // dtPrescriptionDate
            // 
            dtPrescriptionDate.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            dtPrescriptionDate.Location = new Point(896, 8);
            dtPrescriptionDate.Name = "dtPrescriptionDate";
            dtPrescriptionDate.Size = new Size(161, 26);
            dtPrescriptionDate.TabIndex = 53;
            // 
            // comRenal
            // 
            comRenal.DropDownStyle = ComboBoxStyle.DropDownList;
            comRenal.FlatStyle = FlatStyle.System;
            comRenal.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            comRenal.FormattingEnabled = true;
            comRenal.Items.AddRange(new object[] {
                "正常",
                "不正常"});
            comRenal.Location = new Point(896, 155);
            comRenal.Name = "comRenal";
            comRenal.Size = new Size(161, 28);
            comRenal.TabIndex = 52;
            // 
            // comLiver
            // 
            comLiver.DropDownStyle = ComboBoxStyle.DropDownList;
            comLiver.FlatStyle = FlatStyle.System;
            comLiver.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            comLiver.FormattingEnabled = true;
            comLiver.Items.AddRange(new object[] {
                "正常",
                "不正常"});
            comLiver.Location = new Point(678, 155);
            comLiver.Name = "comLiver";
            comLiver.Size = new Size(100, 28);
            comLiver.TabIndex = 51;
            // 
            // tbAdvice
            // 
            tbAdvice.BorderStyle = BorderStyle.FixedSingle;
            tbAdvice.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbAdvice.Location = new Point(678, 86);
            tbAdvice.Multiline = true;
            tbAdvice.Name = "tbAdvice";
            tbAdvice.ScrollBars = ScrollBars.Vertical;
            tbAdvice.Size = new Size(379, 36);
            tbAdvice.TabIndex = 50;
            // 
            // tbAddress
            // 
            tbAddress.BorderStyle = BorderStyle.FixedSingle;
            tbAddress.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbAddress.Location = new Point(112, 238);
            tbAddress.Name = "tbAddress";
            tbAddress.Size = new Size(425, 26);
            tbAddress.TabIndex = 49;
            // 
            // comSex
            // 
            comSex.DropDownStyle = ComboBoxStyle.DropDownList;
            comSex.FlatStyle = FlatStyle.System;
            comSex.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            comSex.FormattingEnabled = true;
            comSex.Items.AddRange(new object[] {
                "男",
                "女"});
            comSex.Location = new Point(379, 191);
            comSex.Name = "comSex";
            comSex.Size = new Size(150, 28);
            comSex.TabIndex = 48;
            // 
            // tbAgentCard
            // 
            tbAgentCard.BorderStyle = BorderStyle.FixedSingle;
            tbAgentCard.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbAgentCard.Location = new Point(896, 238);
            tbAgentCard.MaxLength = 18;
            tbAgentCard.Name = "tbAgentCard";
            tbAgentCard.Size = new Size(163, 26);
            tbAgentCard.TabIndex = 47;
            // 
            // tbCardCode
            // 
            tbCardCode.BorderStyle = BorderStyle.FixedSingle;
            tbCardCode.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbCardCode.Location = new Point(896, 192);
            tbCardCode.MaxLength = 18;
            tbCardCode.Name = "tbCardCode";
            tbCardCode.Size = new Size(163, 26);
            tbCardCode.TabIndex = 46;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label19.Location = new Point(782, 241);
            label19.Name = "label19";
            label19.Size = new Size(121, 20);
            label19.TabIndex = 41;
            label19.Text = "代办人身份证号：";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label20.Location = new Point(818, 195);
            label20.Name = "label20";
            label20.Size = new Size(79, 20);
            label20.TabIndex = 40;
            label20.Text = "身份证号：";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label21.Location = new Point(830, 159);
            label21.Name = "label21";
            label21.Size = new Size(65, 20);
            label21.TabIndex = 39;
            label21.Text = "肾功能：";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label24.Location = new Point(818, 11);
            label24.Name = "label24";
            label24.Size = new Size(79, 20);
            label24.TabIndex = 36;
            label24.Text = "处方日期：";
            // 
            // tbAgentName
            // 
            tbAgentName.BorderStyle = BorderStyle.FixedSingle;
            tbAgentName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbAgentName.Location = new Point(678, 238);
            tbAgentName.Name = "tbAgentName";
            tbAgentName.Size = new Size(100, 26);
            tbAgentName.TabIndex = 35;
            // 
            // tbAge
            // 
            tbAge.BorderStyle = BorderStyle.FixedSingle;
            tbAge.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbAge.Location = new Point(678, 192);
            tbAge.Name = "tbAge";
            tbAge.Size = new Size(100, 26);
            tbAge.TabIndex = 34;
            // 
            // tbOutPatient
            // 
            tbOutPatient.BorderStyle = BorderStyle.FixedSingle;
            tbOutPatient.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbOutPatient.Location = new Point(678, 48);
            tbOutPatient.Name = "tbOutPatient";
            tbOutPatient.Size = new Size(379, 26);
            tbOutPatient.TabIndex = 31;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label13.Location = new Point(582, 241);
            label13.Name = "label13";
            label13.Size = new Size(101, 20);
            label13.TabIndex = 29;
            label13.Text = "代办人姓名  ：";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label14.Location = new Point(577, 94);
            label14.Name = "label14";
            label14.Size = new Size(83, 20);
            label14.TabIndex = 28;
            label14.Text = "医      嘱  ：";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label15.Location = new Point(614, 159);
            label15.Name = "label15";
            label15.Size = new Size(65, 20);
            label15.TabIndex = 27;
            label15.Text = "肝功能：";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label16.Location = new Point(626, 195);
            label16.Name = "label16";
            label16.Size = new Size(51, 20);
            label16.TabIndex = 26;
            label16.Text = "年龄：";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label17.Location = new Point(557, 51);
            label17.Name = "label17";
            label17.Size = new Size(103, 20);
            label17.TabIndex = 25;
            label17.Text = "门诊(住院)号：";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label18.Location = new Point(565, 11);
            label18.Name = "label18";
            label18.Size = new Size(95, 20);
            label18.TabIndex = 24;
            label18.Text = "处 方 类 型 ：";
            // 
            // tbPatientName
            // 
            tbPatientName.BorderStyle = BorderStyle.FixedSingle;
            tbPatientName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbPatientName.Location = new Point(379, 156);
            tbPatientName.Name = "tbPatientName";
            tbPatientName.Size = new Size(150, 26);
            tbPatientName.TabIndex = 21;
            // 
            // tbDepartment
            // 
            tbDepartment.BorderStyle = BorderStyle.FixedSingle;
            tbDepartment.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbDepartment.Location = new Point(379, 48);
            tbDepartment.Name = "tbDepartment";
            tbDepartment.Size = new Size(129, 26);
            tbDepartment.TabIndex = 19;
            // 
            // tbPrescriptionCode
            // 
            tbPrescriptionCode.BorderStyle = BorderStyle.FixedSingle;
            tbPrescriptionCode.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbPrescriptionCode.Location = new Point(379, 8);
            tbPrescriptionCode.Name = "tbPrescriptionCode";
            tbPrescriptionCode.Size = new Size(150, 26);
            tbPrescriptionCode.TabIndex = 18;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label8.Location = new Point(322, 195);
            label8.Name = "label8";
            label8.Size = new Size(51, 20);
            label8.TabIndex = 16;
            label8.Text = "性别：";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label9.Location = new Point(322, 159);
            label9.Name = "label9";
            label9.Size = new Size(51, 20);
            label9.TabIndex = 15;
            label9.Text = "姓名：";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label11.Location = new Point(322, 51);
            label11.Name = "label11";
            label11.Size = new Size(51, 20);
            label11.TabIndex = 13;
            label11.Text = "科别：";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label12.Location = new Point(298, 11);
            label12.Name = "label12";
            label12.Size = new Size(79, 20);
            label12.TabIndex = 12;
            label12.Text = "处方单号：";
            // 
            // tbPhone
            // 
            tbPhone.BorderStyle = BorderStyle.FixedSingle;
            tbPhone.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbPhone.Location = new Point(112, 192);
            tbPhone.Name = "tbPhone";
            tbPhone.Size = new Size(173, 26);
            tbPhone.TabIndex = 10;
            // 
            // tbVipCode
            // 
            tbVipCode.BorderStyle = BorderStyle.FixedSingle;
            tbVipCode.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbVipCode.Location = new Point(112, 156);
            tbVipCode.Name = "tbVipCode";
            tbVipCode.Size = new Size(173, 26);
            tbVipCode.TabIndex = 9;
            // 
            // tbClinical
            // 
            tbClinical.BorderStyle = BorderStyle.FixedSingle;
            tbClinical.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbClinical.Location = new Point(112, 91);
            tbClinical.Name = "tbClinical";
            tbClinical.Size = new Size(425, 26);
            tbClinical.TabIndex = 8;
            // 
            // tbMedicalType
            // 
            tbMedicalType.BorderStyle = BorderStyle.FixedSingle;
            tbMedicalType.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            tbMedicalType.Location = new Point(112, 8);
            tbMedicalType.Name = "tbMedicalType";
            tbMedicalType.Size = new Size(173, 26);
            tbMedicalType.TabIndex = 6;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label6.Location = new Point(53, 241);
            label6.Name = "label6";
            label6.Size = new Size(51, 20);
            label6.TabIndex = 5;
            label6.Text = "地址：";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label5.Location = new Point(53, 195);
            label5.Name = "label5";
            label5.Size = new Size(51, 20);
            label5.TabIndex = 4;
            label5.Text = "电话：";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label4.Location = new Point(29, 159);
            label4.Name = "label4";
            label4.Size = new Size(79, 20);
            label4.TabIndex = 3;
            label4.Text = "会员卡号：";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label3.Location = new Point(29, 94);
            label3.Name = "label3";
            label3.Size = new Size(79, 20);
            label3.TabIndex = 2;
            label3.Text = "临床诊断：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label2.Location = new Point(53, 51);
            label2.Name = "label2";
            label2.Size = new Size(51, 20);
            label2.TabIndex = 1;
            label2.Text = "费别：";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            label1.Location = new Point(29, 11);
            label1.Name = "label1";
            label1.Size = new Size(79, 20);
            label1.TabIndex = 0;
            label1.Text = "医疗机构：";
            // 
            // formHead1
            // 
            formHead1.BackColor = Color.Transparent;
            formHead1.BackgroundImage = Resources.head_1;
            formHead1.BackgroundImageLayout = ImageLayout.Stretch;
            formHead1.CloseIconPadding = 12;
            formHead1.CloseImage = Resources.close_icon3;
            formHead1.CloseStateBackMouseHover = Color.FromArgb(239, 83, 78);
            formHead1.Dock = DockStyle.Top;
            formHead1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            formHead1.IconPadding = 5;
            formHead1.Location = new Point(0, 0);
            formHead1.Margin = new Padding(4, 5, 4, 5);
            formHead1.MinStateIconPadding = 9;
            formHead1.MinStateImage = Resources.min_icon3;
            formHead1.Name = "formHead1";
            formHead1.ShowIcon = false;
            formHead1.ShowMinState = false;
            formHead1.ShowSetting = false;
            formHead1.Size = new Size(1084, 38);
            formHead1.StateBackMouseHover = Color.White;
            formHead1.TabIndex = 56;
            formHead1.Title = "    处方登记";
            formHead1.TitleFont = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(231, 231, 231);
            panel1.Controls.Add(btSubmit);
            panel1.Controls.Add(btEsc);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 611);
            panel1.Name = "panel1";
            panel1.Size = new Size(1084, 60);
            panel1.TabIndex = 57;
            // 
            // btSubmit
            // 
            btSubmit.BackColor = Color.FromArgb(239, 83, 78);
            btSubmit.FlatAppearance.BorderColor = Color.FromArgb(211, 25, 66);
            btSubmit.FlatStyle = FlatStyle.Flat;
            btSubmit.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            btSubmit.ForeColor = Color.White;
            btSubmit.IsConfirm = true;
            btSubmit.Location = new Point(822, 12);
            btSubmit.Margin = new Padding(3, 3, 18, 3);
            btSubmit.Name = "btSubmit";
            btSubmit.Size = new Size(108, 34);
            btSubmit.TabIndex = 3;
            btSubmit.Text = "确定";
            btSubmit.UseVisualStyleBackColor = false;
            btSubmit.Click += new EventHandler(OnSubmitClick);
            // 
            // btEsc
            // 
            btEsc.BackColor = Color.FromArgb(247, 247, 247);
            btEsc.DialogResult = DialogResult.Cancel;
            btEsc.FlatAppearance.BorderColor = Color.Gainsboro;
            btEsc.FlatStyle = FlatStyle.Flat;
            btEsc.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            btEsc.ForeColor = Color.Black;
            btEsc.IsConfirm = true;
            btEsc.Location = new Point(951, 12);
            btEsc.Name = "btEsc";
            btEsc.Size = new Size(108, 34);
            btEsc.TabIndex = 2;
            btEsc.Text = "取消";
            btEsc.UseVisualStyleBackColor = false;
            btEsc.Click += new EventHandler(OnEscClick);
            // 
            // PrescriptionRegister
            // 
            BackColor = Color.White;
            ClientSize = new Size(1084, 671);
            Controls.Add(dataView);
            Controls.Add(groupBox1);
            Controls.Add(ptop);
            Controls.Add(formHead1);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "PrescriptionRegister";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "处方注册";
            FormClosing += new FormClosingEventHandler(PrescriptionRegister_FormClosing);
            ((System.ComponentModel.ISupportInitialize)dataView).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ptop.ResumeLayout(false);
            ptop.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
