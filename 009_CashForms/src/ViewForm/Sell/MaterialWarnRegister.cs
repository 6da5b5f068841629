/*
 * Collects a buyer's name, ID card number, phone and address and writes them onto the first
 * prescription of the sales order. If the order has no prescription, one is created from the
 * order's lines. The constructor prefills the boxes, and submitting runs Register on the box
 * texts. A non-null result is shown and keeps the dialog open, while null closes it with OK. Enter
 * and Escape act as submit and cancel.
 */
using System;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Util;

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 特殊药品购买登记：登记购药人的姓名和身份证号等。登记写在单据的处方上（没有处方时新建一张），
    /// 结算时按身份证号检查当日限购量，并随单据保存。
    /// </summary>
    public partial class MaterialWarnRegister : BlackBackForm
    {
        /// <summary>
        /// The order is edited in place, so the caller sees the new or updated prescription through
        /// this reference.
        /// </summary>
        private readonly SalesOrder _order;

        public MaterialWarnRegister(SalesOrder order)
        {
            InitializeComponent();
            _order = order;
            // Prescription data wins over member data; a member only fills name and phone, leaving
            // card code and address empty.
            if (order.Rxes.Count > 0)
            {
                Rx rx = order.Rxes[0];
                tbName.Text = rx.PatientName;
                tbCardCode.Text = rx.CardCode;
                tbPhone.Text = rx.Phone;
                tbAddress.Text = rx.Address;
            }
            else if (order.Member != null)
            {
                tbName.Text = order.Member.FullName;
                tbPhone.Text = order.Member.Mobile;
            }
        }

        /// <summary>
        /// Returns the refusal, or null when the buyer was written to the order's prescription.
        /// </summary>
        internal string Register(string name, string cardCode, string phone, string address)
        {
            // The name is trimmed before the test, so a name of only spaces is refused.
            if (string.IsNullOrEmpty(name.Trim()))
            {
                return "请输入购药人姓名！";
            }
            cardCode = cardCode.Trim();
            // Only the trimmed length is tested: 15 or 18 characters pass whatever they contain,
            // 17 is refused.
            if (cardCode.Length != 15 && cardCode.Length != 18)
            {
                return "请输入正确的身份证号！";
            }
            Rx rx;
            // Only the first prescription is written, and any values already on it are
            // overwritten.
            if (_order.Rxes.Count > 0)
            {
                rx = _order.Rxes[0];
            }
            else
            {
                // A new prescription carries the order's lines, as the prescription register does.
                rx = new Rx
                {
                    PharmacyId = GlobalState.CurrentPharmacy.Id.ToString(),
                    PharmacyName = GlobalState.CurrentPharmacy.Name,
                    BranchId = GlobalState.CurrentPharmacy.Id.ToString(),
                    BranchName = GlobalState.CurrentPharmacy.Name,
                    CreateDate = ServiceTime.Now,
                    CreateUserId = GlobalState.CurrentUser.Id.ToString()
                };
                // Each order line is copied through CopyHelp, so later changes to the order's
                // items don't reach the prescription's lines.
                foreach (SalesItem item in _order.Items)
                {
                    rx.RegisterItems.Add(CopyHelp.SalesItemToRegisterItem(item));
                }
                _order.Rxes.Add(rx);
            }
            // Runs for both branches, so the buyer fields are set whether the prescription was
            // found or just added.
            rx.PatientName = name.Trim();
            rx.CardCode = cardCode;
            rx.Phone = phone.Trim();
            rx.Address = address.Trim();
            return null;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            string message = Register(tbName.Text, tbCardCode.Text, tbPhone.Text, tbAddress.Text);
            if (message != null)
            {
                MessageBox.Show(message, "提示信息");
                return;
            }
            // Setting DialogResult closes the modal dialog and tells the caller the registration
            // was written.
            DialogResult = DialogResult.OK;
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            RegisterHotKey(Keys.None, Keys.Return, () => { OnSubmitClick(null, null); return true; });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
