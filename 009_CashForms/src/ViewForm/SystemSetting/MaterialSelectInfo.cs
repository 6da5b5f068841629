/*
 * Lets the user choose which product search columns stay visible, keeping the unchecked ones as a
 * comma-separated list in Setted. The caller sets Setted before the form loads. Submitting writes
 * the unticked names back and closes with OK. Enter and Escape run the same handlers as the
 * buttons.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm.SystemSetting
{
    /// <summary>
    /// 商品检索信息设置：选择商品查询列表显示的列，Setted 为隐藏列（以“,”分隔，与 SellInfoSetting 相同）
    /// </summary>
    public partial class MaterialSelectInfo : BlackBackForm
    {
        private string _setted;

        /// <summary>
        /// 设置状态：隐藏的列名（商品查询结果的列名，如 MatCode,Spec）
        /// </summary>
        public string Setted
        {
            // Never returns null, so the Split on load still works when nothing was assigned.
            get { return _setted ?? ""; }
            set { _setted = value; }
        }

        public MaterialSelectInfo()
        {
            InitializeComponent();
            this.Load += OnMaterialSelectInfoLoaded;
        }

        private void OnMaterialSelectInfoLoaded(object sender, EventArgs e)
        {
            var setted = Setted.Split(',').Select(x => x.ToLower()).ToList();
            // Matching ignores case and uses the text after the underscore. For example, Setted
            // "MatCode,Spec" unchecks cbk_MatCode and cbk_Spec. An empty Setted splits into one
            // empty entry and leaves every box checked.
            Controls.OfType<CheckBox>().ToList().ForEach(x => x.Checked = !setted.Contains(x.Name.Split('_')[1].ToLower()));
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            var boxes = Controls.OfType<CheckBox>().OrderBy(x => x.TabIndex).ToList();
            // Keeps the dialog open when every column would be hidden.
            if (boxes.All(x => !x.Checked))
            {
                MessageBox.Show("请选择显示的列！", "提示信息");
                return;
            }
            // Ordering by TabIndex means that unchecking Spec and Amount always yields
            // "Spec,Amount", whatever order they were clicked in.
            Setted = string.Join(",", boxes.Where(x => !x.Checked).Select(x => x.Name.Split('_')[1]));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                OnEscClick(btEsc, null);
                return true;
            });
            RegisterHotKey(Keys.None, Keys.Enter, () =>
            {
                OnSubmitClick(btSubmit, null);
                return true;
            });
        }
    }
}
