/*
 * Lets the user pick which sale columns to show, and keeps the hidden ones in Setted as a
 * comma-separated list of checkbox name suffixes. Setted has to be assigned before the form loads
 * to take effect. On load each checkbox is ticked unless its suffix is listed. Confirming writes
 * the unticked suffixes back and returns OK, while cancelling leaves Setted as it was and returns
 * Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cash.Forms.Common;
using Cash.Forms.UserControls;


namespace Cash.Forms.ViewForm.SystemSetting
{
    /// <summary>
    /// 销售信息设置
    /// </summary>
    public partial class SellInfoSetting : FormBase
    {
        /// <summary>
        /// 设置状态字符串（以“，”分隔）
        /// </summary>
        public const string SETTED_STR = "MatCode,MatName,ManufName,UnitName,Spec,BatchNum,Repeat,Amount,Price,Off,OrderOff,Total,CasherName,ValidateDate,PromStr";

        private string _setted;        
        /// <summary>
        /// 设置状态
        /// </summary>
        public string Setted
        {
            get
            {
                // Null reads as empty so the load handler always has a string to split; an empty
                // value matches no checkbox, so every box starts ticked.
                return _setted ?? "";
            }
            set
            {
                _setted = value;
            }
        }
        
        public SellInfoSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SellInfoSetting_Load(object sender, EventArgs e)
        {
            var setted = Setted.Split(',').Select(x => x.ToLower()).ToList();
            Controls.OfType<CheckBox>().ToList().ForEach(x =>
            {
                // Every checkbox name must contain '_'. The text after the first one is lowercased
                // and compared with the lowercased list, so case never matters.
                var name = x.Name.Split('_')[1].ToLower();
                x.Checked = !setted.Contains(name);
            });
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSubmitClick(object sender, EventArgs e)
        {
            var ss = new System.Text.StringBuilder();
            var unChecked = Controls.OfType<CheckBox>().Where(x => !x.Checked).ToList();
            // Suffixes are joined in Controls order, which is the order the designer added them,
            // so unticking cbk_Spec and cbk_Price gives "Price,Spec".
            for (var i = 0; i < unChecked.Count; ++i)
            {
                var cbk = unChecked[i];
                ss.Append(cbk.Name.Split('_')[1]);
                if (i < unChecked.Count - 1)
                {
                    ss.Append(",");
                }
            }

            var setted = ss.ToString();
            // Only the lengths are compared. When this string is as long as SETTED_STR, a prompt
            // asks for columns to show, and the dialog stays open with Setted unchanged.
            if (setted.Length == SETTED_STR.Length)
            {
                MessageBox.Show("请选择显示的列！", "提示信息");
                return;
            }
            Setted = setted;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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

            // Enter runs the same check as the confirm button, so a rejected selection also keeps
            // the dialog open.
            RegisterHotKey(Keys.None, Keys.Enter, () => 
            {
                OnSubmitClick(btSubmit, null);
                return true; 
            });
        }
    }
}
