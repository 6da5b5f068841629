/*
 * Checks that the TitleBar close button obeys the Cancel flag set by a ClickClose handler. The
 * first click is cancelled and the form stays visible; once the flag is cleared, a second click
 * leaves the form disposed or hidden.
 */
using System.Windows.Forms;
using com.ixbenex.controls;
using Xunit;

namespace Cash.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void TitleBarCloseButtonClosesItsWindowUnlessAHandlerCancels()
        {
            using (var form = new Form())
            {
                var titleBar = new TitleBar();
                form.Controls.Add(titleBar);
                form.Show();
                var cancel = true;
                titleBar.ClickClose += (s, e) => e.Cancel = cancel;
                // The buttons are looked up by name through all nested children, so renaming
                // bClose breaks this test.
                System.Windows.Forms.Button Find(string name) => (System.Windows.Forms.Button)titleBar.Controls.Find(name, true)[0];

                Find("bClose").PerformClick();
                Assert.True(form.Visible);
                cancel = false;
                Find("bClose").PerformClick();
                Assert.True(form.IsDisposed || !form.Visible);
            }
        }
    }
}
