/*
 * Runs the settlement dialog for the shared current sales order. The cashier adds amounts by pay
 * type, including member stored value and e-member coupons, and ShowPayments refreshes the paid
 * total, the change and the remaining-amount box after every change. Payments stay in a private
 * list, merged to one entry per pay type, until Submit checks that they cover the receivable,
 * writes off any used coupon on the server and copies them onto the order with the change as an
 * extra entry. Enter, F10 and the confirm button all go through OnSubmitClick, which closes with
 * OK only when Submit returns no refusal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Support.Tools;
using NLog;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Cash.Tests")]

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 结算（F10）：按付款方式（t_payment_type）收款，可用会员储值卡和e会员优惠券，显示实收和找零；
    /// 未选会员而设置了默认药店会员时，单据记在默认会员卡上。
    /// 确定时把付款写入当前单据（找零记为付款方式0，小票上按“找零”列出），由销售界面保存单据。
    /// </summary>
    public partial class Settlement : BlackBackForm
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 优惠券付款方式（购物券）
        /// </summary>
        private const int CouponPayType = 4;

        /// <summary>
        /// The shared current order; this form writes its member card code, sales type, payments
        /// and change back onto it.
        /// </summary>
        private readonly SalesOrder _order;

        private readonly List<PayType> _payTypes;

        /// <summary>
        /// Payments entered so far, at most one per pay type because AddPayment merges amounts. The
        /// change entry is never kept here; it is only added to the order in Submit. The list order
        /// matches the rows of lbPayments.
        /// </summary>
        private readonly List<SalesPayment> _payments = new List<SalesPayment>();

        public Settlement()
        {
            InitializeComponent();
            _order = SalesService.CurrentOrder;
            _payTypes = Singleton<PaymentService>.GetInstance().PayTypes.ToList();
            cmbPayType.DataSource = _payTypes;
            cmbPayType.DisplayMember = "Name";
            cmbPayType.ValueMember = "Id";
            lReceivable.Text = Receivable.ToString("￥0.00");
            // 使用默认药店会员: a sale without a member goes on the default member's card (the
            // sales screen clears it again when settlement is cancelled).
            if (_order.Member == null && AppConfig.DefaultVip)
            {
                _order.MemberCardCode = AppConfig.VipCode;
            }
            if (_order.Member != null)
            {
                lVipValue.Text = string.Format("会员：{0}  储值余额：{1:0.00}", _order.Member.FullName, _order.Member.Value ?? 0);
            }
            // The coupon list and button are shown only when at least one coupon exists; with no
            // e-member, GetCoupons returns an empty list.
            listCoupon.DataSource = GetCoupons(_order.EvipInfo);
            listCoupon.Visible = btCoupon.Visible = listCoupon.DataSource.Count > 0;
            // With no payments yet, this presets the amount box with the whole receivable, so
            // Enter alone can pay it with the chosen type.
            ShowPayments();
            ActiveControl = tbPayment;
            SalesService.PlayVoice(true);
        }

        /// <summary>
        /// 应收：单据合计减去e会员首单优惠
        /// </summary>
        internal decimal Receivable
        {
            get { return _order.RealPay; }
        }

        internal decimal Paid
        {
            get { return _payments.Sum(p => p.Payment); }
        }

        /// <summary>
        /// The e-member's coupons and general coupons as coupon controls show them.
        /// </summary>
        internal static List<CouponInfo> GetCoupons(IxbenexVip evip)
        {
            List<CouponInfo> coupons = new List<CouponInfo>();
            if (evip == null)
            {
                return coupons;
            }
            // Null coupon lists count as empty. A coupon whose expression is not a number gets a
            // threshold of 0, and an unreadable coupon type becomes 1.
            foreach (Coupon c in evip.coupons ?? new List<Coupon>())
            {
                int type;
                decimal baseLine;
                coupons.Add(new CouponInfo(c.faceValue)
                {
                    Id = c.id, EvipId = evip.evipInfo?.id, ActivityId = c.activityId, Conditions = c.expression,
                    BaseLine = decimal.TryParse(c.expression, out baseLine) ? baseLine : 0M,
                    CouponType = int.TryParse(c.couponType, out type) ? type : 1, Validate = ToDate(c.endDate)
                });
            }
            foreach (GeneralCoupon c in evip.generalCouponList ?? new List<GeneralCoupon>())
            {
                // General coupons take the e-member's id when they carry none; their threshold and
                // coupon type are not set from the data here.
                coupons.Add(new CouponInfo(c.couponValue)
                {
                    Id = c.id, EvipId = c.evipId ?? evip.evipInfo?.id, ActivityId = c.activityId, Validate = ToDate(c.endDate)
                });
            }
            return coupons;
        }

        private static DateTime ToDate(string text)
        {
            DateTime date;
            // An end date that cannot be parsed, including null, becomes a date in the year 9999.
            return DateTime.TryParse(text, out date) ? date : new DateTime(9999, 1, 1);
        }

        /// <summary>
        /// Adds an amount of one pay type (amounts of the same type add up). The member card
        /// needs a member and may not pay more than the member's balance. Returns the refusal, or
        /// null when taken.
        /// </summary>
        internal string AddPayment(int payType, decimal amount, string content = null, int couponType = 0)
        {
            if (amount <= 0M)
            {
                return "支付金额必须大于0！";
            }
            SalesPayment payment = _payments.FirstOrDefault(p => p.PayType == payType);
            // The balance check below uses the merged total, not the new amount. With a balance of
            // 50 and 30 already on the card, adding 25 gives 55 and is refused.
            decimal total = (payment?.Payment ?? 0M) + amount;
            if (payType == PayType.Member)
            {
                if (_order.Member == null)
                {
                    return "未选择会员，不能使用储值卡支付！";
                }
                if (total > (decimal)(_order.Member.Value ?? 0))
                {
                    return "会员储值余额不足！";
                }
            }
            if (payment == null)
            {
                payment = new SalesPayment { PharmacyId = _order.PharmacyId, PayType = payType };
                _payments.Add(payment);
            }
            payment.Payment = total;
            // Content and coupon type are overwritten only when given, so a later top-up of the
            // same type keeps a coupon id that is already stored.
            payment.Content = content ?? payment.Content;
            payment.CouponType = couponType != 0 ? couponType : payment.CouponType;
            ShowPayments();
            return null;
        }

        internal void RemovePayment(int payType)
        {
            _payments.RemoveAll(p => p.PayType == payType);
            ShowPayments();
        }

        private void ShowPayments()
        {
            lbPayments.Items.Clear();
            foreach (SalesPayment p in _payments)
            {
                // Pay types missing from the loaded list are shown by number, except the coupon
                // type, which gets its own label.
                string name = _payTypes.FirstOrDefault(t => t.Id == p.PayType)?.Name ?? (p.PayType == CouponPayType ? "优惠券" : p.PayType.ToString());
                lbPayments.Items.Add(string.Format("{0}：{1:0.00}", name, p.Payment));
            }
            lPaid.Text = Paid.ToString("￥0.00");
            // For example, receivable 88.50 with 100 paid shows change 11.50 and 0.00 in the box;
            // with 50 paid it shows change 0.00 and 38.50 left to pay.
            lChange.Text = Math.Max(Paid - Receivable, 0M).ToString("￥0.00");
            tbPayment.Text = Math.Max(Receivable - Paid, 0M).ToString("0.00");
        }

        /// <summary>
        /// Uses a coupon for at most what is still to pay (one coupon per order); the coupon is
        /// written off on the server only when the order is settled. Returns the refusal, or null.
        /// </summary>
        internal string UseCoupon(CouponInfo coupon)
        {
            if (coupon == null || _payments.Any(p => p.PayType == CouponPayType))
            {
                return "每单只能使用一张优惠券！";
            }
            // The threshold is compared with the full receivable, not with what is still unpaid.
            if (Receivable < coupon.BaseLine)
            {
                return string.Format("应收金额未满{0:0.##}元，不能使用该优惠券！", coupon.BaseLine);
            }
            // The coupon pays at most the remainder: with 20 left, a 30 coupon puts 20 on the
            // coupon. With nothing left the amount is 0 and AddPayment refuses it. The coupon id
            // goes into Content, which marks the payment for write-off in Submit.
            return AddPayment(CouponPayType, Math.Min(coupon.Value, Math.Max(Receivable - Paid, 0M)), coupon.Id, coupon.CouponType);
        }

        private void OnCouponClick(object sender, EventArgs e)
        {
            string message = UseCoupon(listCoupon.SelectedCoupon);
            if (message != null)
            {
                MessageBox.Show(message, "提示信息");
            }
        }

        /// <summary>
        /// Checks that the payments cover the receivable, writes the coupon off, and fills the
        /// order's sales type, payments and change. Returns the refusal, or null when the order
        /// may be settled.
        /// </summary>
        internal string Submit()
        {
            if (_order.Items.Count == 0)
            {
                return "没有可结算的单据！";
            }
            if (Paid < Receivable)
            {
                return "实收金额不足！";
            }
            // Only a coupon payment that carries an id is written off. The server call runs before
            // the order is touched, so a failed write-off leaves the order unchanged.
            SalesPayment coupon = _payments.FirstOrDefault(p => p.PayType == CouponPayType && !string.IsNullOrEmpty(p.Content));
            if (coupon != null)
            {
                string message;
                if (!EvipService.UseVoucher(_order.EvipInfo?.evipInfo?.id, coupon.Content, _order.EvipInfo?.ruleInfo?.id, "0", "0", "", coupon.CouponType.ToString(), out message))
                {
                    return "优惠券核销失败：" + message;
                }
            }
            decimal change = Paid - Receivable;
            _order.SalesType = "销售";
            // Clearing first means a repeated Submit replaces the order's payments instead of
            // adding to them.
            _order.Payments.Clear();
            _order.Payments.AddRange(_payments);
            if (change > 0M)
            {
                // Change is added as pay type 0; for example, 100 paid on a receivable of 88.50
                // adds an entry of 11.50.
                _order.Payments.Add(new SalesPayment { PharmacyId = _order.PharmacyId, PayType = 0, Payment = change });
            }
            _order.PayBack = change;
            return null;
        }

        private void TakeInput()
        {
            decimal amount;
            // Does nothing without a chosen pay type or an amount. An amount that is not a number
            // is reported in a message box rather than thrown.
            if (cmbPayType.SelectedValue == null || string.IsNullOrEmpty(tbPayment.Text.Trim()))
            {
                return;
            }
            string message = decimal.TryParse(tbPayment.Text.Trim(), out amount) ? AddPayment((int)cmbPayType.SelectedValue, amount) : "支付金额输入有误！";
            if (message != null)
            {
                MessageBox.Show(message, "提示信息");
            }
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            try
            {
                // An amount still in the box counts as paid with the chosen type.
                if (Paid < Receivable)
                {
                    TakeInput();
                }
                string message = Submit();
                if (message != null)
                {
                    MessageBox.Show(message, "提示信息");
                    tbPayment.Focus();
                    return;
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the coupon write-off, is logged and shown, and
                // the dialog stays open.
                Logger.Error(ex, "结算出错");
                MessageBox.Show("结算出错，错误信息：" + ex.Message, "提示信息");
            }
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter takes the amount in the box; once the payments cover the receivable it settles.
            RegisterHotKey(Keys.None, Keys.Return, () =>
            {
                if (Paid < Receivable)
                {
                    TakeInput();
                }
                // Submitting only once payments cover the receivable keeps a refused entry from
                // also raising the shortfall message. Because Paid is already checked here,
                // OnSubmitClick does not take the box amount a second time.
                if (Paid >= Receivable)
                {
                    OnSubmitClick(null, null);
                }
                return true;
            });
            RegisterHotKey(Keys.None, Keys.F10, () => { OnSubmitClick(null, null); return true; });
            // Delete takes the chosen payment back out.
            RegisterHotKey(Keys.None, Keys.Delete, () =>
            {
                if (!lbPayments.Focused || lbPayments.SelectedIndex < 0)
                {
                    // Returning false leaves Delete unhandled when the payment list is not focused
                    // or nothing is selected.
                    return false;
                }
                // The selected row index is used directly on _payments, which works only because
                // ShowPayments lists them in the same order.
                RemovePayment(_payments[lbPayments.SelectedIndex].PayType);
                return true;
            });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
