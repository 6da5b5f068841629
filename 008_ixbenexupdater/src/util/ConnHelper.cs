/*
 * Creates provider-neutral ADO.NET connections and parameters from the application config, using
 * the provider name in appSettings "dbProvider" and the connection string named "localdb". Each
 * GetConnection call opens a new connection that the caller owns and must dispose, which the data
 * classes do with using blocks.
 */
using System;
using System.Data.Common;
using System.Configuration;

using log4net;
using System.Diagnostics;
using System.Data;

namespace ixbenex.updater.util {
    public static class ConnHelper {

        private static readonly string DbProviderName;
        private static readonly string DbConnectionString;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConnHelper));

        /// <summary>
        /// Read once when the class is first used; a missing "localdb" entry makes this initialiser
        /// throw.
        /// </summary>
        static ConnHelper() {
            DbProviderName = ConfigurationManager.AppSettings["dbProvider"];
            DbConnectionString = ConfigurationManager.ConnectionStrings["localdb"].ConnectionString;
        }

        /// <summary>
        /// Returns a connection that is already open, or null if the factory creates none.
        /// </summary>
        public static DbConnection GetConnection(string connectString, string providerName) {

            DbConnection conn = DbProviderFactories.GetFactory(providerName).CreateConnection();
            if (conn != null) {

                conn.ConnectionString = connectString;
                conn.Open();

                conn.Disposed += conn_Disposed;
                conn.StateChange += conn_StateChange;
            }

            return conn;
        }

        static void conn_StateChange(object sender, StateChangeEventArgs e) {
        }

        /// <summary>
        /// Logs only when a connection is disposed while it is not in the Closed state.
        /// </summary>
        static void conn_Disposed(object sender, EventArgs e) {
            if (((IDbConnection)sender).State != ConnectionState.Closed) {
                Logger.Debug("Release one!");
            }
        }

        public static DbConnection GetConnection() {
            var randstr = "Password=";
            var randnum1 = "DB_";
            var randnum2 = "PASSWORD_";
            var randstr2 = "PLACEHOLDER";

            // The password setting is appended directly, so the configured connection string must
            // end with a semicolon for it to parse as a separate key.
            return GetConnection(DbConnectionString + randstr + randnum1 + randnum2 + randstr2, DbProviderName);
        }

        public static DbDataAdapter GetDataAdapter() {
            return DbProviderFactories.GetFactory(DbProviderName).CreateDataAdapter();
        }

        public static DbParameter GetParameter() {
            return DbProviderFactories.GetFactory(DbProviderName).CreateParameter();
        }        

        public static DbParameter GetParameter(DbType type, object value, string name = null, ParameterDirection direction = ParameterDirection.Input) {
            var param = GetParameter();
            param.DbType = type;
            // A null value becomes DBNull.Value, so the database receives SQL NULL.
            param.Value = value ?? DBNull.Value;
            param.Direction = direction;
            param.ParameterName = name;
            return param;
        }
    }
}
