/*
 * Shows a read-only grid of shortcut keys and what each one does, bound to a fixed static list;
 * Escape closes the window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm.SystemSetting
{
    /// <summary>
    /// 快捷键帮助：列出主窗体 InitHotKeys 注册的快捷键
    /// </summary>
    public partial class HotkeyHelp : BlackBackForm
    {
        /// <summary>
        /// 快捷键及其功能，与 MainForm.InitHotKeys / HotKeyResponse 一致
        /// </summary>
        public static readonly List<KeyValuePair<string, string>> HotKeys = new Dictionary<string, string>
        {
            { "F1", "快捷键帮助" },
            { "F2", "会员积分查询" },
            { "F3", "会员储值查询" },
            { "F4", "打开钱箱" },
            { "F5", "重打小票" },
            { "F6", "锁屏" },
            { "F7", "数据同步" },
            { "F8", "读取划价单" },
            { "F9", "处方登记" },
            { "F10", "结算" },
            { "F11", "款员交班" },
            { "F12", "日结报表" },
            { "Enter", "确认输入（商品、数量、单价、折扣、会员）" },
            { "Delete", "清空输入框" },
            { "↑ / ↓", "选择上一行 / 下一行商品" },
            { "Alt+G", "修改单价" },
            { "Alt+Q", "修改单品折扣" },
            { "Alt+D", "修改整单折扣" },
            { "Alt+E", "修改抹零" },
            { "Alt+Z", "删除单品" },
            { "Alt+X", "删除整单" },
            { "Alt+C", "修改选中商品" },
            { "Alt+A", "会员查询" },
            { "Alt+S", "选择营业员" },
            { "Alt+V", "切换销售模式" },
            { "Alt+N", "打印/不打印小票" }
        }.ToList();

        /// <summary>
        /// Listing the same key twice in HotKeys makes Dictionary.Add throw while the static field
        /// is initialised, before any instance is built.
        /// </summary>
        public HotkeyHelp()
        {
            InitializeComponent();
            // The two designer columns read each pair's Key and Value through DataPropertyName,
            // and AutoGenerateColumns is off, so no other columns appear; a plain List sends no
            // change notifications, so later edits to HotKeys do not refresh an open grid.
            dgv_HotKeys.DataSource = HotKeys;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Adds Escape on top of whatever keys the base form registers.
            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                Close();
                return true;
            });
        }
    }
}
