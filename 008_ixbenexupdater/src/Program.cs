/*
 * Starts the updater: configures log4net from the application config, reads option/value pairs
 * from the command line, copies them onto a Form1 and runs it as the main window. Option names are
 * lowercased before matching, so "-AppId" and "-appid" both work, and unrecognised arguments are
 * skipped. A non-empty pipe value sets NoWindow on the form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using log4net;
using log4net.Config;
using System.Threading;

namespace ixbenex.updater {
    static class Program {

        private const string OptTarget = "-target";
        private const string OptApp = "-app";
        private const string OptAppId = "-appid";
        private const string OptChannel = "-channel";
        private const string OptPipe = "-pipe";

        private static readonly ILog Logger = LogManager.GetLogger(typeof(Program));

        [STAThread]
        public static void Main(string[] args) {

            string appName = null, chn = null, pipe = null, target = null;
            int appId = 0;
            // Logging is configured before the first Logger call below, so those debug lines use
            // the configured appenders.
            XmlConfigurator.Configure();
            for (int i = 0; i < args.Length; i++) {
                switch (args[i].ToLower()) {
                    case OptApp:
                        // Each option takes the following argument as its value by
                        // pre-incrementing i, so the loop does not treat that value as an option.
                        appName = args[++i];
                        break;
                    case OptAppId:
                        // Convert.ToInt32 throws FormatException for a non-numeric value; appId
                        // stays 0 when the option is absent.
                        appId = Convert.ToInt32(args[++i]);
                        break;
                    case OptChannel:
                        chn = args[++i];
                        break;
                    case OptPipe:
                        pipe = args[++i];
                        break;
                    case OptTarget:
                        target = args[++i];
                        break;
                }
            }

            Logger.DebugFormat("args: {0}", Process.GetCurrentProcess().StartInfo.Arguments);
            Logger.DebugFormat("args: -appid {0} -app {1} -channel {2} -target {3}", appId, appName, chn, target);

            var myform = new Form1();
            myform.AppName = appName;
            myform.AppId = appId;
            myform.Channel = chn;
            myform.Pipe = pipe;
            myform.Target = target;
            myform.NoWindow = !string.IsNullOrEmpty(pipe);

            Application.ThreadException += Application_ThreadException;

            Application.Run(myform);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e) {
            Logger.Error(e.Exception.Message, e.Exception);
        }
    }
}
