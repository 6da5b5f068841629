/*
 * Builds a borderless 437×240 window with a TitleBar that carries one extra "设" button, plus a
 * com.ixbenex.controls.Button and a label; both buttons change the label's text, and closing asks
 * for confirmation first. Main runs the form on an STA thread until it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.ixbenex.controls;

namespace ControlsExample
{
    /// <summary>
    /// A borderless window with the TitleBar (drag, minimise, maximise, close), one title-bar button added with
    /// AddButton, and a com.ixbenex.controls.Button in the window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var form = new Form { FormBorderStyle = FormBorderStyle.None, Size = new Size(437, 240), StartPosition = FormStartPosition.CenterScreen };
            var titleBar = new TitleBar { Title = "com.ixbenex.controls 示例" };
            var label = new Label { Location = new Point(20, 100), AutoSize = true, Text = "点击按钮" };
            titleBar.AddButton(null, null, "设", (s, e) => label.Text = "标题栏按钮已点击");
            // Setting e.Cancel to true keeps the window open, so any answer other than Yes cancels
            // the close.
            titleBar.ClickClose += (s, e) => e.Cancel = MessageBox.Show(form, "关闭窗口？", "示例", MessageBoxButtons.YesNo) != DialogResult.Yes;
            var button = new com.ixbenex.controls.Button { Text = "确定", Location = new Point(20, 50), Size = new Size(100, 32) };
            button.Click += (s, e) => label.Text = "按钮已点击";
            form.Controls.Add(button);
            form.Controls.Add(label);
            form.Controls.Add(titleBar);
            Application.Run(form);
        }
    }
}
