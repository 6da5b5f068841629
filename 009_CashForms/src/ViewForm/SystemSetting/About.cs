/*
 * Shows an about dialog that closes on Escape, with its version label filled in at load time from
 * the assembly that defines the form's runtime type.
 */
using Cash.Forms.Common;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Cash.Forms.ViewForm.SystemSetting
{
    /// <summary>
    /// 关于我们
    /// </summary>
    public partial class About : BlackBackForm
    {
        public About()
        {
            InitializeComponent();

            this.Load += OnLoaded;
        }

        private void OnLoaded(object sender, EventArgs e)
        {
            var version = this.GetType().Assembly.GetName().Version;
            lbl_version.Text = string.Format("V{0}", version);
        }

        ///  <summary>
        /// 初始化快捷键
        /// </summary>
        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            RegisterHotKey(Keys.None, Keys.Escape, (() =>
            {
                Close();
                return true;
            }));
        }
    }
}
