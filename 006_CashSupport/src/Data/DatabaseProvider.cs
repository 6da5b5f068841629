/*
 * Creates ADO.NET objects through a provider factory chosen by the "localdb" configuration entry,
 * and allows only one default-string connection to be open at a time. GetDbProviderFactory reads
 * the configuration once and caches both the factory and the default connection string, and every
 * other member calls it first. A connection opened with the default string holds the single
 * semaphore permit until it reaches the Closed state, when the StateChange handler gives the
 * permit back. Adapters and parameters come from the same factory, so they match the connection's
 * provider.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Threading;
using NLog;

namespace Cash.Support.Data
{
    /// <summary>
    /// 数据库提供类
    /// </summary>
    public static class DatabaseProvider
    {
        #region Fields
        /// <summary>
        /// One permit, so at most one default-string connection is open in the process; it is taken
        /// in GetDbConnection and returned in Conn_StateChange, or at once when Open fails.
        /// </summary>
        private static readonly Semaphore DbSemaphore = new Semaphore(1, 1);
        private static readonly NLog.ILogger Logger = NLog.LogManager.GetCurrentClassLogger();
        private static string _connString;
        private const string CONN_STRING_NAME = "localdb";
        private static DbProviderFactory _providerFactory;
        #endregion

        #region Methods
        private static DbProviderFactory GetDbProviderFactory()
        {
            // After the first call the cached factory is returned without reading configuration
            // again; _connString is only filled on that first call, so GetDbConnection calls this
            // before it reads _connString.
            if (_providerFactory != null)
            {
                return _providerFactory;
            }
            var connstr = ConfigurationManager.ConnectionStrings[CONN_STRING_NAME];
            var pName = connstr.ProviderName;
            _connString = connstr.ConnectionString + "Password=DB_PASSWORD_PLACEHOLDER;";
            _providerFactory = DbProviderFactories.GetFactory(pName);
            return _providerFactory;
        }

        /// <summary>
        /// 得到数据库连接对象
        /// </summary>
        /// <returns></returns>
        public static DbConnection GetDbConnection(string connStr = null)
        {
            // A null or empty argument selects the default connection string and the semaphore; an
            // explicit string opens a connection that is not throttled.
            var isTransaction = string.IsNullOrEmpty(connStr);
            var conn = GetDbProviderFactory().CreateConnection();
            if (conn == null)
            {
                return null;
            }

            conn.ConnectionString = isTransaction ? _connString : connStr;

            if (isTransaction)
            {
                // Blocks with no timeout until the previous default-string connection has been
                // closed.
                DbSemaphore.WaitOne();
                Logger.Debug("Got a connection");
            }
            try
            {
                conn.Open();
            }
            catch
            {
                if (isTransaction)
                {
                    DbSemaphore.Release();
                }
                throw;
            }

            if (isTransaction)
            {
                // The handler is attached only after Open succeeds; if Open throws, the permit
                // taken above is given back before the exception propagates.
                conn.StateChange += Conn_StateChange;
            }

            return conn;
        }

        private static void Conn_StateChange(object sender, StateChangeEventArgs e)
        {
            // Only the change to Closed returns the permit, and the handler unsubscribes first, so
            // reopening and closing the same connection again does not release a second time.
            if (e.CurrentState == ConnectionState.Closed)
            {
                ((DbConnection)sender).StateChange -= Conn_StateChange;
                DbSemaphore.Release();
                Logger.Debug("Release a connection");
            }
        }

        public static DbDataAdapter GetDbDataAdapter()
        {
            return GetDbProviderFactory().CreateDataAdapter();
        }

        /// <summary>
        /// 得到数据参数
        /// </summary>
        /// <returns></returns>
        public static DbParameter GetDbParameter()
        {
            return GetDbProviderFactory().CreateParameter();
        }
        /// <summary>
        /// 得到数据参数
        /// </summary>
        /// <returns></returns>
        public static DbParameter GetDbParameter(object value, string name, DbType? type = null, ParameterDirection direction = ParameterDirection.Input)
        {
            var parameter = GetDbParameter();
            // A null value is stored as DBNull so the provider sends SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            if (!string.IsNullOrEmpty(name))
            {
                parameter.ParameterName = name;
            }
            parameter.Direction = direction;
            if (type != null)
            {
                parameter.DbType = type.Value;
            }
            return parameter;
        }
        #endregion
    }
}
