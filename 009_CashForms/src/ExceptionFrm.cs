/*
 * Logs an unhandled exception and shows it. The label gets the innermost exception's message, and
 * the text box gets the full text of the outer exception. Continue only closes the dialog, while
 * Exit sets Program.ExceptionExit and exits the application.
 */
using System;
using System.Windows.Forms;
using NLog;

namespace Cash.Forms
{
    /// <summary>
    /// 未处理异常提示：显示错误信息与详细内容；“退出程序”不再询问直接退出。
    /// </summary>
    public partial class ExceptionFrm : Form
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public ExceptionFrm(Exception exception)
        {
            InitializeComponent();
            Logger.Error(exception, "未处理的异常");
            var inner = exception;
            // Walks to the deepest InnerException. For a null exception the loop is skipped and
            // the fallback text is shown.
            while (inner?.InnerException != null)
            {
                inner = inner.InnerException;
            }
            lbl_message.Text = inner?.Message ?? "发生未知错误。";
            txt_detail.Text = exception?.ToString() ?? "";
        }

        private void OnContinueClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            // MainForm 关闭时看到 ExceptionExit 便不再询问“确定退出吗？”
            Program.ExceptionExit = true;
            Close();
            Application.Exit();
        }
    }
}
