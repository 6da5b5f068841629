using System;
using System.Text;

namespace ixbenex.updater.engines {
    public class App : IComparable, IComparable<App> {

        /// <summary>
        /// Defaults that stay in effect unless a caller overwrites them.
        /// </summary>
        public App() {
            AppIcon = ".\\images\\logo.png";
            AppId = 1;
        }

        public int AppId { get; set; }
        public string AppName { get; set; }
        public string AppVer { get; set; }
        public string AppIcon { get; set; }
        public string AppPath { get; set; }

        public int CompareTo(object obj) {
            var app = obj as App;
            if (app == null) return 1;
            return CompareTo(app);
        }

        public int CompareTo(App other) {
            var ver = new Version(AppVer);
            var otherVer = new Version(other.AppVer);
            return ver.CompareTo(otherVer);
        }

        public override string ToString() {
            var sb = new StringBuilder("{ ");
            sb.AppendFormat("\"AppId\" : {0}, ", AppId);
            sb.AppendFormat("\"AppName\" : {0}, ", string.IsNullOrEmpty(AppName) ? "null" : "\"" + AppName + "\"");
            sb.AppendFormat("\"AppVer\" : {0}, ", string.IsNullOrEmpty(AppVer) ? "null" : "\"" + AppVer + "\"");
            sb.AppendFormat("\"AppIcon\" : {0}, ", string.IsNullOrEmpty(AppIcon) ? "null" : "\"" + AppIcon + "\"");
            sb.AppendFormat("\"AppPath\" : {0} ", string.IsNullOrEmpty(AppPath) ? "null" : "\"" + AppPath + "\"");
            sb.Append("}");
            return sb.ToString();
        }
    }
}
