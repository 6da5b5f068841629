/*
 * A two-grid picker: the text in tbCode queries goods in stock into dataView, and each change of
 * the current goods row reloads that item's batches into storageView. Confirming by button,
 * double-click or Enter hands the current goods row and current batch to SetSelected, which fills
 * SelSalesItem and SelStorage before DialogResult becomes OK. Callers should read those two
 * properties only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Support.ORM;
using Cash.Support.Tools;
using NLog;

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 商品查询：按条码、商品编码或检索码查出商品（只查有库存的、是否混合销售由设置决定），
    /// 再选一个批号。确定后 SelSalesItem 是商品行，SelStorage 是所选批号。
    /// </summary>
    public partial class MaterialStockSelect : BlackBackForm
    {
        /// <summary>
        /// Records the exceptions caught while confirming a selection.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public Storage SelStorage { get; private set; }

        public SalesItem SelSalesItem { get; private set; }

        public MaterialStockSelect(string code)
        {
            InitializeComponent();
            // Runs after InitializeComponent because dataView's columns only exist from then on.
            SetMaterialColumn();
            tbCode.Text = code;
            // Queries in the constructor so the dialog opens already listing matches for the code
            // it was given.
            Query();
        }

        /// <summary>
        /// With the custom style, MaterialColumn lists the DataPropertyNames to hide, as the
        /// sales grid does with SalesColumn.
        /// </summary>
        private void SetMaterialColumn()
        {
            if (AppConfig.IsDefaultMat || string.IsNullOrEmpty(AppConfig.MaterialColumn))
            {
                return;
            }
            // Entries are matched untrimmed and case-insensitively, e.g. "spec,Retail" hides the
            // Spec and Retail columns and leaves the rest shown.
            List<string> hidden = AppConfig.MaterialColumn.Split(',').ToList();
            foreach (DataGridViewColumn column in dataView.Columns)
            {
                // A column stays visible only when no entry equals its DataPropertyName.
                column.Visible = hidden.All(x => !string.Equals(x, column.DataPropertyName, StringComparison.CurrentCultureIgnoreCase));
            }
        }

        /// <summary>
        /// The same stock query as the sales screen, so QueryStyle, Promiscuous and the sales mode
        /// filter the list alike.
        /// </summary>
        internal DataTable Query()
        {
            // The returned table is bound as it is, replacing the previous rows.
            DataTable table = Singleton<StorageAndSalesService>.GetInstance().GetStorageTable(tbCode.Text.Trim(), 200, 1).Data;
            dataView.DataSource = table;
            return table;
        }

        /// <summary>
        /// Batches of the chosen material, earliest expiry first. Items of type F have no batch:
        /// they get the same made-up storage as on the sales screen.
        /// </summary>
        internal List<Storage> LoadStorages(SalesItem item)
        {
            List<Storage> storages;
            // A type F item gets one synthetic row with a large Amount, so SetSelected still
            // receives a non-null storage.
            if (item.TypeNum == "F")
            {
                storages = new List<Storage>
                {
                    new Storage
                    {
                        Id = 0, PharmacyId = GlobalState.CurrentPharmacy.Id, ShelfId = 0, MatId = item.MatId, Amount = 9999M,
                        UnitId = item.UnitId, BatchNum = "无", StoreDate = new DateTime(1970, 1, 1), ValidateDate = new DateTime(9999, 1, 1),
                        LatestMaintain = new DateTime(1970, 1, 1), ShelfName = "无", MatName = item.MatName, UnitName = item.UnitName, Cost = 0M
                    }
                };
            }
            else
            {
                storages = Singleton<StorageAndSalesService>.GetInstance().GetStorages(item.MatId.ToString());
            }
            storageView.DataSource = storages;
            return storages;
        }

        private SalesItem CurrentMaterial()
        {
            DataRowView row = dataView.CurrentRow?.DataBoundItem as DataRowView;
            // Yields null when there is no current row or the row is not a DataRowView; otherwise
            // MapClass turns the DataRow into a SalesItem.
            return row == null ? null : ClassMapProvider.MapClass<SalesItem>(row.Row);
        }

        private void OnMaterialSelectionChanged(object sender, EventArgs e)
        {
            SalesItem item = CurrentMaterial();
            // Clearing first keeps a null item from leaving the previous goods' batches on screen.
            storageView.DataSource = null;
            if (item != null)
            {
                LoadStorages(item);
            }
        }

        /// <summary>
        /// Returns the refusal, or null when the pair was taken.
        /// </summary>
        internal string SetSelected(SalesItem item, Storage storage)
        {
            if (item == null)
            {
                return "请选择药品！";
            }
            if (storage == null)
            {
                // A null storage means no batch row is current, as when the goods have no batches.
                return string.Format("药品：{0} 库存为0！", item.CommonName);
            }
            // Both properties are set only together, and only when both values are non-null.
            SelSalesItem = item;
            SelStorage = storage;
            return null;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            try
            {
                // Rows of storageView are bound from a List<Storage>, so the bound item casts
                // straight to Storage.
                string message = SetSelected(CurrentMaterial(), storageView.CurrentRow?.DataBoundItem as Storage);
                if (message != null)
                {
                    MessageBox.Show(message, "提示信息");
                    return;
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any failure, such as a mapping error, is logged and shown, and the dialog stays
                // open.
                Logger.Warn(ex, "选择商品出错");
                MessageBox.Show("选择商品出错，错误信息：" + ex.Message, "提示信息");
            }
        }

        private void OnStorageDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header does not confirm.
            if (e.RowIndex >= 0)
            {
                // The handler ignores its arguments, so null is passed for both.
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
            // Enter searches from the code box, moves from the goods to their batches, and
            // confirms from the batches.
            RegisterHotKey(Keys.None, Keys.Return, () =>
            {
                if (tbCode.Focused)
                {
                    // Re-runs the search with the edited text and then moves focus to the results.
                    Query();
                    dataView.Focus();
                }
                else if (dataView.Focused)
                {
                    storageView.Focus();
                }
                else
                {
                    OnSubmitClick(null, null);
                }
                return true;
            });
            // Escape closes the dialog with Cancel, the same as the cancel button.
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
