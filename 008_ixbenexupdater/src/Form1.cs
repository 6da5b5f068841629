/*
 * Runs one update check for an app and reports its progress on the label and the progress bar.
 * When a pipe name is given and the connection succeeds, it also writes that progress as
 * PipeMessage frames to the pipe. Load connects the pipe, subscribes to the static UpdateEngine
 * events and calls CheckUpdate. FormClosed unsubscribes those handlers and disposes the pipe.
 * exitTimer closes the form 5000 ms after completion, or after a failure when NoWindow is set. The
 * public properties are read in Load, so they must be set before the form is shown.
 */
using System;
using System.IO.Pipes;
using System.Windows.Forms;
using ixbenex.updater.engines;
using ixbenex.updater.Properties;
using ixbenex.updater.util;
using log4net;

namespace ixbenex.updater {
    /// <summary>
    /// Runs UpdateEngine for one app and shows its progress, or, with a pipe (NoWindow), sends it to the launcher.
    /// </summary>
    public partial class Form1 : Form {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(Form1));

        private NamedPipeClientStream _pipe;
        private bool _noWindow;

        public Form1() {
            InitializeComponent();
        }

        public string AppName { get; set; }
        public int AppId { get; set; }
        public string Channel { get; set; }
        public string Pipe { get; set; }
        public string Target { get; set; }

        /// <summary>
        /// Hides the form through zero opacity and no taskbar button instead of not showing it, so
        /// Load, the handlers and the timer still run.
        /// </summary>
        public bool NoWindow {
            get { return _noWindow; }
            set {
                _noWindow = value;
                ShowInTaskbar = !value;
                Opacity = value ? 0 : 1;
            }
        }

        private void Form1_Load(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(Pipe)) {
                try {
                    _pipe = new NamedPipeClientStream(".", Pipe, PipeDirection.InOut);
                    // Waits at most 5000 ms. If the connection fails, the pipe is dropped and the
                    // update goes on with the window alone.
                    _pipe.Connect(5000);
                } catch (Exception ex) {
                    Logger.Error("Pipe " + Pipe + " not connected.", ex);
                    _pipe = null;
                }
            }

            // These events are static, so FormClosed must remove the handlers, or a closed form
            // would keep receiving events.
            UpdateEngine.UpdateStart += OnUpdateStart;
            UpdateEngine.ItemResolved += OnItemResolved;
            UpdateEngine.UpdateCompleted += OnUpdateCompleted;
            UpdateEngine.UpdateFail += OnUpdateFail;
            try {
                UpdateEngine.CheckUpdate(AppId, AppName, Channel, Target);
            } catch (Exception ex) {
                // A failure thrown by CheckUpdate itself sends Fail as the UpdateFail event does,
                // but it does not start exitTimer.
                Logger.Error(ex.Message, ex);
                ShowMessage(string.Format(Resources.UpdateEngine_UpdateFail_Info, ex.Message));
                Send(PipeMessageType.Fail, new byte[0]);
            }
        }

        private void OnUpdateStart(object sender, UpdateStartEventArgs e) {
            // Maximum is at least 1, so a TotalCount of 0 still gives a valid bar with Maximum 1.
            progressBar1.Maximum = Math.Max(e.TotalCount, 1);
            progressBar1.Value = 0;
            Send(PipeMessageType.UpdateStart, Converter.ToBytes(e.TotalCount));
        }

        private void OnItemResolved(object sender, EventArgs e) {
            // Clamped, because setting Value above Maximum throws.
            progressBar1.Value = Math.Min(progressBar1.Value + 1, progressBar1.Maximum);
            Send(PipeMessageType.ItemResolved, new byte[0]);
        }

        private void OnUpdateCompleted(object sender, EventArgs e) {
            progressBar1.Value = progressBar1.Maximum;
            ShowMessage(Resources.UpdateEngine_UpdateCompleted);
            Send(PipeMessageType.UpdateComplete, new byte[0]);
            exitTimer.Start();
        }

        /// <summary>
        /// Without NoWindow, the form stays open and shows the failure until the user closes it.
        /// </summary>
        private void OnUpdateFail(object sender, EventArgs e) {
            ShowMessage(Resources.UpdateEngine_UpdateFail);
            Send(PipeMessageType.Fail, new byte[0]);
            if (NoWindow) {
                exitTimer.Start();
            }
        }

        private void ShowMessage(string message) {
            Logger.Info(message);
            lblMessage.Text = message;
        }

        private void Send(byte type, byte[] body) {
            // Returns without writing when there is no pipe or it has disconnected, so every
            // handler can call Send without checking.
            if (_pipe == null || !_pipe.IsConnected) return;
            var message = new PipeMessage { MessageType = type, MessageLength = body.Length, MessageBody = body };
            var bytes = message.ToBytes();
            _pipe.Write(bytes, 0, bytes.Length);
            _pipe.Flush();
        }

        private void exitTimer_Tick(object sender, EventArgs e) {
            exitTimer.Stop();
            Close();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e) {
            UpdateEngine.UpdateStart -= OnUpdateStart;
            UpdateEngine.ItemResolved -= OnItemResolved;
            UpdateEngine.UpdateCompleted -= OnUpdateCompleted;
            UpdateEngine.UpdateFail -= OnUpdateFail;
            if (_pipe != null) _pipe.Dispose();
        }
    }
}
