/*
 * Keeps an in-memory dictionary of applications keyed by AppId, loaded from the apps table the
 * first time any member is used, and writes changes back through ConnHelper. Add and Update change
 * both the cache and the table, while SaveChanges pushes every cached entry back and inserts the
 * rows the table lacks. GetApp and AllApps read only the cache, so table rows changed by other
 * means after loading are not seen.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ixbenex.updater.util;

using log4net;

namespace ixbenex.updater.engines {

    public static class Apps {
        /// <summary>
        /// Not synchronised, and AllApps hands out this same instance.
        /// </summary>
        private static readonly Dictionary<int, App> AppsDic;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Apps));

        /// <summary>
        /// Columns are read by position, so the apps table must hold appId, appName, appVer,
        /// appIcon and appPath in that order. A NULL in a text column makes GetString throw, and a
        /// duplicate appId makes Dictionary.Add throw; either one fails the type initialiser.
        /// </summary>
        static Apps() {
            AppsDic = new Dictionary<int, App>();
            using (var conn = ConnHelper.GetConnection()) {
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select * from apps";
                var reader = cmd.ExecuteReader();
                while (reader.Read()) {
                    var app = new App();
                    int i = 0;
                    app.AppId = reader.GetInt32(i++);
                    app.AppName = reader.GetString(i++);
                    app.AppVer = reader.GetString(i++);
                    app.AppIcon = reader.GetString(i++);
                    app.AppPath = reader.GetString(i++);
                    AppsDic.Add(app.AppId, app);
                }

                reader.Close();
            }
        }

        /// <summary>
        /// An AppId that is already cached is treated as an update, so Add does not throw for
        /// duplicates.
        /// </summary>
        internal static void Add(App app) {
            if (AppsDic.ContainsKey(app.AppId)) {
                Update(app);
                return;
            }

            Logger.Debug("Add app: " + app);
            if (string.IsNullOrEmpty(app.AppVer)) {
                app.AppVer = "2.0.0.0";
            }
            // The cache is updated before the insert runs, so if the insert fails the cache still
            // holds the new entry.
            AppsDic.Add(app.AppId, app);
            using (var conn = ConnHelper.GetConnection()) {
                var cmd = conn.CreateCommand();
                cmd.CommandText = "insert into apps values (@appid, @appname, @appver, @appico, @apppath);";

                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.Int32, app.AppId, "@appid"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, app.AppName, "@appname"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, app.AppVer, "@appver"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, app.AppIcon, "@appico"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, app.AppPath, "@apppath"));

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes the row first and replaces the cached entry only after the update succeeds. If no
        /// row matches AppId, the table is left unchanged but the cache still gains the entry.
        /// </summary>
        internal static void Update(App app) {
            using (var conn = ConnHelper.GetConnection()) {
                var cmd = conn.CreateCommand();
                cmd.CommandText = "update apps set appName = @appname, appVer = @appver, appIcon = @appico, appPath = @apppath where appId = @appid;";

                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.Int32, app.AppId, "@appid"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, app.AppName, "@appname"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, app.AppVer, "@appver"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, app.AppIcon, "@appico"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, app.AppPath, "@apppath"));

                cmd.ExecuteNonQuery();
            }
            AppsDic[app.AppId] = app;
        }

        /// <summary>
        /// Returns null for an unknown id rather than throwing.
        /// </summary>
        internal static App GetApp(int appId) {
            if (!AppsDic.ContainsKey(appId)) {
                return null;
            } else {
                return AppsDic[appId];
            }
        }

        internal static Dictionary<int, App> AllApps {
            get {
                return AppsDic;
            }
        }

        /// <summary>
        /// One command is reused for every cached app, and only its parameter values change. The
        /// parameters start as null, which GetParameter turns into DBNull.
        /// </summary>
        internal static void SaveChanges() {
            using (var conn = ConnHelper.GetConnection()) {
                var cmd = conn.CreateCommand();
                cmd.CommandText = "update apps set appName = @appname, appVer = @appver, appIcon = @appico, appPath = @apppath where appId = @appid;";

                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.Int32, null, "@appid"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, null, "@appname"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, null, "@appver"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, null, "@appico"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, null, "@apppath"));

                foreach (var app in AppsDic.Values) {
                    cmd.Parameters["@appid"].Value = app.AppId;
                    cmd.Parameters["@appname"].Value = app.AppName;
                    cmd.Parameters["@appver"].Value = app.AppVer;
                    cmd.Parameters["@appico"].Value = app.AppIcon;
                    cmd.Parameters["@apppath"].Value = app.AppPath;

                    var result = cmd.ExecuteNonQuery();
                    // Zero affected rows means no row has this AppId, so the same parameters are
                    // run as an insert. The update text is then restored for the next app.
                    if (result == 0) {
                        string tmp = cmd.CommandText;
                        cmd.CommandText = "insert into apps (appId, appName, appVer, appIcon, appPath) values (@appid, @appname, @appver, @appico, @apppath)";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = tmp;
                    }
                }
            }
        }

    }
}
