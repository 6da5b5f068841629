/*
 * Loads one drug's batches from StorageAndSalesService once, in the constructor, and binds them to
 * the grid. ShowBeforValidate picks a batch without the form being shown. It takes the first batch
 * whose stock is more than this order's lines already hold for that drug and batch. When it finds
 * none, the form is shown. Confirming by button, double-click or Enter puts the current row into
 * SelStorage, and Escape cancels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Support.Tools;

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 批号选择：列出药品的可售批号（效期近的在前）。ShowBeforValidate 不弹窗地取效期最近、
    /// 本单未用完的批号；取不到时才弹出本窗口由收银员选择，确定后所选批号在 SelStorage 中。
    /// </summary>
    public partial class MaterialBatchSelect : BlackBackForm
    {
        /// <summary>
        /// The service's order decides which batch ShowBeforValidate returns.
        /// </summary>
        private readonly List<Storage> _storages;

        /// <summary>
        /// Set only on confirm, so it stays null after Escape.
        /// </summary>
        public Storage SelStorage { get; private set; }

        public bool HasStorage
        {
            // False when the service returned no batches for the drug.
            get { return _storages.Count > 0; }
        }

        public MaterialBatchSelect(string matId)
        {
            InitializeComponent();
            _storages = Singleton<StorageAndSalesService>.GetInstance().GetStorages(matId);
            storageView.DataSource = _storages;
            if (_storages.Count > 0)
            {
                // The name comes from the first batch, so the label stays empty when there are
                // none.
                lMatName.Text = "药品：" + _storages[0].MatName;
            }
        }

        /// <summary>
        /// The batch nearest to its expiry date whose stock is not yet used up by this order's
        /// lines, or null when every batch is used up (then the cashier chooses).
        /// </summary>
        public Storage ShowBeforValidate()
        {
            // Example: batch A holds 5 and batch B holds 10. The order already holds 5 of A, so A
            // is skipped and B is returned.
            return _storages.FirstOrDefault(s => s.Amount > SalesService.SumAmountSalesItem(s.MatId, s.BatchNum));
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty, so the prompt is shown instead of a
            // crash.
            Storage storage = storageView.CurrentRow?.DataBoundItem as Storage;
            if (storage == null)
            {
                MessageBox.Show("请选择批号！", "提示信息");
                return;
            }
            SelStorage = storage;
            DialogResult = DialogResult.OK;
        }

        private void OnStorageDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the header row, so double-clicking a header selects nothing.
            if (e.RowIndex >= 0)
            {
                OnSubmitClick(null, null);
            }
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
