/*
 * Dims the owner while a modal dialog derived from this class is open. OnLoad shows a borderless,
 * half-transparent black form over the owner, or over FormManager.MainWindow when there is no
 * owner. OnShown raises the dialog above it, and OnFormClosed closes and disposes it. A dialog
 * shown modeless, or whose owner is hidden or disposed, gets no overlay.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cash.Forms.Common
{
    /// <summary>
    /// 对话框基类：显示时在父窗体上铺一层半透明黑色背景，关闭时移除。
    /// </summary>
    public class BlackBackForm : FormBase
    {
        private Form _blackBack;

        protected override void OnLoad(EventArgs e)
        {
            var owner = Owner ?? FormManager.MainWindow;
            if (Modal && owner != null && owner.Visible && !owner.IsDisposed)
            {
                // Bounds copies the owner's bounds once, so the overlay does not follow later
                // moves of the owner.
                _blackBack = new Form
                {
                    FormBorderStyle = FormBorderStyle.None,
                    BackColor = Color.Black,
                    Opacity = 0.5,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.Manual,
                    Bounds = owner.Bounds
                };
                // 先于对话框显示，对话框便在其上；点中背景时把对话框重新激活到前面
                _blackBack.Activated += (sender, args) => Activate();
                _blackBack.Show(owner);
            }
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            // 对话框留在背景之上（Mono 先映射对话框再显示背景）；须在 Shown 事件之前，其处理可能再开模态窗口
            if (_blackBack != null)
            {
                BringToFront();
            }
            base.OnShown(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The base closed handlers run first, so the owner stays dimmed until they finish.
            base.OnFormClosed(e);
            if (_blackBack != null)
            {
                _blackBack.Close();
                _blackBack.Dispose();
                _blackBack = null;
            }
        }
    }
}
