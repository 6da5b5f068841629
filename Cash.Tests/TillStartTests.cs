/*
 * Drives the till's start-up windows the way a cashier would. Each test prepares the database,
 * AppConfig and GlobalState, then opens a window on an STA thread through OnSta. Meanwhile an
 * Answerer thread polls the open forms and passes each one to a callback on that form's own UI
 * thread. Private controls, properties and handlers are reached through the reflection helpers
 * Field, Prop and Call. Jobs that end the application go through InOwnDomain instead: it calls a
 * TillDomain proxy living in a separate AppDomain, which hands back only the strings it saw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.Sys;
using Cash.Entity;
using Cash.Forms;
using Cash.Forms.ViewForm.SystemSetting;
using Cash.Support.Data;
using Xunit;

namespace Cash.Tests
{
    /// <summary>
    /// The till's start (009): the launcher gate, the server setting, login, the error dialog and exit. The windows are
    /// shown as the program shows them (under build.sh's virtual display) and answered by <see cref="Answerer"/> as a
    /// cashier would. The jobs that end in Application.Exit run in their own AppDomain, so the exit stays there.
    /// </summary>
    [Collection("db")]
    public class TillStartTests
    {
        /// <summary>
        /// Program is looked up by its full name so that its non-public static members (Main, the
        /// exception and exit handlers, ExceptionExit) can be invoked by reflection further down.
        /// </summary>
        private static readonly Assembly Till = typeof(Login).Assembly;
        private static readonly Type Program = Till.GetType("Cash.Forms.Program");

        /// <summary>
        /// A new ResourceManager is built on each call; GetString gives null for a name the
        /// resource set lacks.
        /// </summary>
        private static string Resource(string name) =>
            new ResourceManager("Cash.Forms.Resources.CashResource", Till).GetString(name);

        [Fact]
        public void StartWithoutTheLauncherArgumentShowsTheMessageAndEnds()
        {
            // Main gets an empty argument array, so the launcher argument is missing, and exactly
            // one message box is expected before the program ends.
            Assert.Equal(new[] { "请使用复方启动器打开程序。" }, InOwnDomain(d => d.StartWithoutLauncher()));
        }

        [Fact]
        public void ServerSettingAddsAndChoosesTheTillsServer()
        {
            TestDb.Reset();
            // Two saves in a row: the second server should end up selected and the first should
            // stay listed but unselected.
            Save("127.0.0.1:18555");
            Save("127.0.0.1:8090");
            Assert.Equal("127.0.0.1:8090", AppConfig.CurrentServer);
            var rows = SqliteQueryRunner.QueryForDictionaryList("select server, selected from t_servers order by server");
            Assert.Equal(new[] { "127.0.0.1:18555:False", "127.0.0.1:8090:True" },
                rows.Select(r => r["server"] + ":" + Convert.ToBoolean(r["selected"])));

            // The form is never shown, so no Answerer is needed: the combo text is set and the
            // private submit handler is invoked directly with a null sender.
            void Save(string server)
            {
                using (var form = new ServerSetting())
                {
                    Field<ComboBox>(form, "cmb_server").Text = server;
                    Call(form, "OnSubmitClick", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            }
        }

        [Fact]
        public void LoginRefusesAWrongPasswordThenSyncsAndStartsTheShift()
        {
            TestDb.Reset();
            var port = TestDb.FreePort();
            CloudServer.Server.Start(port);
            try
            {
                AppConfig.CurrentServer = "127.0.0.1:" + port;
                AppConfig.ForceChange = true;
                GlobalState.Clear();
                // step tracks the dialogue: 0 types the wrong password and 1 waits for its
                // message, then 2 types the right one and 3 means nothing more is typed.
                var step = 0;
                var messages = new List<string>();
                DialogResult result = DialogResult.None;
                using (new Answerer(form =>
                {
                    // Nothing is typed while a login attempt is still running, so the next
                    // password cannot land in the middle of the previous try.
                    if (form is Login login && !(bool)Prop(login, "IsLoging") && (step == 0 || step == 2))
                    {
                        Field<ComboBox>(login, "cmb_username").Text = "sy01";
                        Field<TextBox>(login, "txt_pwd").Text = step == 0 ? "654321" : "123456";
                        step++;
                        // BeginInvoke queues the click to run after answer returns. A direct click
                        // inside Invoke would block the Answerer thread until the login finished,
                        // and no message box it raised could then be answered.
                        login.BeginInvoke(new Action(() => Field<Button>(login, "loginBtn").PerformClick()));
                        // Returning false leaves the Login window unmarked, so it is offered again
                        // on the next poll for the following step.
                        return false;
                    }
                    if (MessageText(form) == null) return false;
                    messages.Add(MessageText(form));
                    // Only the message that follows the wrong password moves the dialogue on to
                    // typing the right one.
                    if (step == 1) step = 2;
                    form.Close();
                    return true;
                }))
                {
                    OnSta(() => { using (var login = new Login()) result = login.ShowDialog(); });
                }
                // Exactly one message is expected, so the successful second login must raise no
                // message box that this answerer sees.
                Assert.Equal(new[] { Resource("UserPwdError") }, messages);
                // The server's client-time answer (1) is the complement question under either of its names.
                Assert.Equal(Resource("Complement"), Resource(Cash.Entity.Enum.LoginResult.Complement.ToString()));
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("示例大药房(人民路店)", GlobalState.CurrentPharmacy.Name);
                Assert.Equal("sy01", GlobalState.CurrentUser.UserName);
                // LoginUser is stored as user|time, the same shape the next test seeds for gj01.
                Assert.StartsWith("sy01|", SystemService.GetSystemValue("LoginUser", GlobalState.CurrentPharmacy.Id));
                Assert.NotEmpty(SqliteQueryRunner.QueryForDictionaryList("select * from t_user where username = 'sy01'"));
            }
            finally
            {
                AppConfig.ForceChange = false;
                CloudServer.Server.Stop();
            }
        }

        [Fact]
        public void AnOpenShiftMakesTheCashierLogInAsItsUser()
        {
            // The seeded LoginUser row for pharmacy 1001 stands for a shift that is still open
            // under gj01.
            TestDb.Reset(TestDb.Schema + "INSERT INTO t_system VALUES ('LoginUser',1001,'gj01|2026-12-14 08:00:00');");
            string user = null;
            using (new Answerer(form =>
            {
                // The SignUser window is matched by its type name and submitted once; returning
                // true keeps it from being handled again.
                if (form.GetType().Name == "SignUser")
                {
                    form.BeginInvoke(new Action(() => Call(form, "OnSubmitClick", null, EventArgs.Empty)));
                    return true;
                }
                // The Login window is skipped until its user box has been filled, then the filled
                // name is recorded and the window is closed.
                if (!(form is Login) || Field<ComboBox>(form, "cmb_username").Text == "") return false;
                user = Field<ComboBox>(form, "cmb_username").Text;
                form.Close();
                return true;
            }))
            {
                OnSta(() => { using (var login = new Login()) login.ShowDialog(); });
            }
            Assert.Equal("gj01", user);
        }

        [Fact]
        public void AnUnhandledErrorShowsExceptionFrmWhoseExitSkipsTheExitQuestion()
        {
            // The label should show the inner exception's message ("测试错误"), not the outer one, and
            // ExceptionExit should read True afterwards.
            Assert.Equal(new[] { "测试错误", "True" }, InOwnDomain(d => d.ErrorThenExit()));
        }

        [Fact]
        public void ExitAsksToConfirmAndBacksUpTheDatabase()
        {
            TestDb.Reset();
            var dir = Path.Combine(Path.GetTempPath(), "till_" + Guid.NewGuid().ToString("N"));
            var backups = Directory.CreateDirectory(Path.Combine(dir, "backups")).FullName;
            // The exit handler is pointed at a copy of the fresh database in a temporary folder;
            // the backup's size is checked against that copy.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.sqlite"), Path.Combine(dir, "localdb.sqlite"));
            var cwd = Environment.CurrentDirectory;
            try
            {
                // The first exit question gets No and the second gets Yes, so the two closing
                // attempts should give Cancel values of true and then false.
                var answers = new Queue<DialogResult>(new[] { DialogResult.No, DialogResult.Yes });
                var cancelled = new List<bool>();
                using (new Answerer(form =>
                {
                    if (form is Login) { form.Close(); return true; }
                    if (MessageText(form) != "确定退出吗？") return false;
                    // Setting DialogResult on the modal message box closes it with that answer.
                    form.DialogResult = answers.Dequeue();
                    return true;
                }))
                {
                    OnSta(() =>
                    {
                        var main = new MainForm();
                        for (var i = 0; i < 2; i++)
                        {
                            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                            Call(main, "OnFormClosing", main, closing);
                            cancelled.Add(closing.Cancel);
                        }
                    });
                }
                Assert.Equal(new[] { true, false }, cancelled);

                AppConfig.AutoBackup = true;
                AppConfig.BackDbPath = backups;
                GlobalState.CurrentUser = new User { Id = 101, UserName = "sy01" };
                // The working folder is switched so the exit handler works on the copied
                // localdb.sqlite; the finally block restores it.
                Environment.CurrentDirectory = dir;
                Program.GetMethod("OnApplicationExit", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, EventArgs.Empty });
                // Exactly one ff*.bak file may exist in the backup folder.
                var bak = Assert.Single(Directory.GetFiles(backups, "ff*.bak"));
                Assert.Equal(new FileInfo(Path.Combine(dir, "localdb.sqlite")).Length, new FileInfo(bak).Length);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                AppConfig.AutoBackup = false;
                // Global state and flags are reset so the later tests in the "db" collection start
                // from a clean state.
                GlobalState.Clear();
                Directory.Delete(dir, true);
            }
        }

        /// <summary>Runs the jobs that end in Application.Exit inside a fresh AppDomain of the test folder.</summary>
        public class TillDomain : MarshalByRefObject
        {
            public string[] StartWithoutLauncher()
            {
                var messages = new List<string>();
                using (new Answerer(form =>
                {
                    if (MessageText(form) == null) return false;
                    messages.Add(MessageText(form));
                    form.Close();
                    return true;
                }))
                {
                    OnSta(() => Program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] }));
                }
                return messages.ToArray();
            }

            public string[] ErrorThenExit()
            {
                string shown = null;
                using (new Answerer(form =>
                {
                    if (!(form is ExceptionFrm)) return false;
                    shown = Field<Label>(form, "lbl_message").Text;
                    form.BeginInvoke(new Action(() => Field<Button>(form, "btn_Exit").PerformClick()));
                    return true;
                }))
                {
                    OnSta(() => Program.GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static)
                        .Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new Exception("外层", new InvalidOperationException("测试错误"))) }));
                }
                return new[] { shown, Program.GetProperty("ExceptionExit").GetValue(null).ToString() };
            }
        }

        private static string[] InOwnDomain(Func<TillDomain, string[]> job)
        {
            // The new domain uses the same base folder and config file, so the till's assemblies
            // and App.config settings load there just as they do here.
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            };
            var domain = AppDomain.CreateDomain("till", null, setup);
            try
            {
                // TillDomain is a MarshalByRefObject, so this is a proxy: the job runs in the
                // other domain and only its string array comes back.
                return job((TillDomain)domain.CreateInstanceAndUnwrap(typeof(TillDomain).Assembly.FullName, typeof(TillDomain).FullName));
            }
            finally
            {
                // A domain that refuses to unload is left in place rather than failing a test that
                // has already returned its answer.
                try { AppDomain.Unload(domain); } catch (CannotUnloadAppDomainException) { }
            }
        }

        /// <summary>
        /// Watches the open windows while a job runs and hands each visible one to <c>answer</c> on its own thread,
        /// until answer returns true for it (as a cashier would read and click); answer waits for what it needs to see.
        /// </summary>
        private sealed class Answerer : IDisposable
        {
            private readonly Thread _thread;
            /// <summary>
            /// volatile makes the polling thread see the true that Dispose writes.
            /// </summary>
            private volatile bool _stop;

            public Answerer(Func<Form, bool> answer)
            {
                // A form marked done is never offered again; the set is only touched from the
                // polling thread.
                var done = new HashSet<Form>();
                _thread = new Thread(() =>
                {
                    while (!_stop)
                    {
                        Thread.Sleep(200);
                        Form[] forms;
                        // OpenForms can change while it is being copied; such a round is skipped
                        // and retried 200 ms later.
                        try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                        catch (InvalidOperationException) { continue; }
                        foreach (var form in forms.Where(f => !done.Contains(f)))
                        {
                            try
                            {
                                // Invoke runs answer on the form's own UI thread, where its
                                // controls may be touched. Forms that close or get disposed
                                // between the snapshot and the call throw, and those are skipped.
                                if (form.IsHandleCreated && !form.IsDisposed && (bool)form.Invoke(new Func<bool>(() => answer(form))))
                                    done.Add(form);
                            }
                            catch (ObjectDisposedException) { }
                            catch (InvalidOperationException) { }
                        }
                    }
                }) { IsBackground = true };
                _thread.Start();
            }

            public void Dispose()
            {
                _stop = true;
                // Dispose waits at most five seconds; the thread is a background thread, so it
                // cannot keep the process alive if it fails to finish.
                _thread.Join(5000);
            }
        }

        /// <summary>
        /// Windows Forms needs an STA thread. An exception from the job is caught there and
        /// rethrown on the test thread, and a window left unanswered fails the test after two
        /// minutes.
        /// </summary>
        private static void OnSta(Action job)
        {
            Exception error = null;
            var thread = new Thread(() => { try { job(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(120000), "the window was not answered");
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>The text of a MessageBox (Mono's MessageBoxForm), or null for any other window.</summary>
        private static string MessageText(Form form) =>
            form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;

        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        private static object Prop(object o, string name) =>
            o.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// The method is chosen by name and argument count; Single throws if no method or more than
        /// one method matches.
        /// </summary>
        private static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
    }
}
