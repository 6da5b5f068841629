/*
 * Shows a grid of function buttons, each tagged with the form type it stands for, and closes on
 * the first click after recording that type in FuncForm; Escape closes with FuncForm left unset.
 * ButtonProc turns any such type into a modal dialog by reflection.
 */
using System;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Forms.Common;
using Cash.Extension;

namespace Cash.Forms.ViewForm.MoreFunctions
{
    /// <summary>
    /// 展示更多功能
    /// </summary>
    public partial class FunctionMore : FormBase
    {
        /// <summary>
        /// 功能页面
        /// </summary>
        public Type FuncForm { get; set; }

        public FunctionMore()
        {
            InitializeComponent();
            btn_DayReport.Tag = typeof(ReportDay);
            btn_Changed.Tag = typeof(ShiftsWork);
            btn_UpdateData.Tag = typeof(UploadData);
            btn_BakRestore.Tag = typeof(BackupAndRestore);
            btn_ReturnSale.Tag = typeof(SellReturn.SaleReturn);
            // The return-sale button is enabled only when the current user passes IsGjsk or holds
            // role 53 or 59.
            if (!GlobalState.CurrentUser.IsGjsk() && !GlobalState.CurrentUser.Roles.Contains(53) && !GlobalState.CurrentUser.Roles.Contains(59))
            {
                btn_ReturnSale.Enabled = false;
            }
            else
            {
                btn_ReturnSale.Enabled = true;
            }
        }

        /// <summary>
        /// 功能点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFuncClick(object sender, EventArgs e)
        {
            // The sender's Tag is read as a Type; a Tag that is not a Type leaves FuncForm null,
            // and the form closes either way.
            var cus_btn = sender as Control;
            if (cus_btn != null)
                FuncForm = cus_btn.Tag as Type;
            Close();
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <param name="formType"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static DialogResult? ButtonProc(Type formType, IWin32Window owner)
        {
            // Looks up a public ShowDialog overload taking exactly an IWin32Window; a type without
            // one yields null instead of a result.
            var info = formType.GetMethod("ShowDialog", new[] { typeof(IWin32Window) });
            if (info == null)
                return null;
            // Activator needs a public parameterless constructor on the type, or this call throws.
            var form = Activator.CreateInstance(formType);
            return (DialogResult?)info.Invoke(form, new object[] { owner });
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                Close();
                return true;
            });
        }
    }
}
