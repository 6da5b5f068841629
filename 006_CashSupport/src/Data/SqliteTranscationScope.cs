/*
 * Provides one process-wide SQLite connection and ReadCommitted transaction that nested scopes on
 * the same thread share. The first scope on a thread takes a one-permit semaphore, opens the
 * connection and begins the transaction; later scopes on that thread find the connection already
 * set and become sub-scopes whose Complete and Dispose do nothing. Only the outermost scope
 * commits, rolls back when Complete was not called, and then closes everything and releases the
 * semaphore so a waiting thread can proceed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Threading;
using NLog;

namespace Cash.Support.Data
{
    /// <summary>
    /// sqlite数据库事物操作类
    /// <exception cref="SqliteTranscationScope">　仅支持最大2个事物嵌套操作，第一个最外层的必须通过此类创建,并且事物内的事件处理方法中不能并发使用　</exception>
    /// </summary>
    public sealed class SqliteTranscationScope : IDisposable
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        private bool _isComplete;
        private readonly bool _isSubScope;
        private static readonly Semaphore Semaphore = new Semaphore(1, 1);
        private static int? _threadId = null;

        /// <summary>
        /// 构造事务
        /// </summary>
        public SqliteTranscationScope()
        {
            var threadId = _threadId;
            // A thread that already owns the scope skips the wait; any other thread blocks until
            // the owner's outermost scope is disposed.
            if (threadId != Thread.CurrentThread.ManagedThreadId || _threadId == null)
            {
                Semaphore.WaitOne();
                _threadId = Thread.CurrentThread.ManagedThreadId;
            }
            if (_currentConnection != null)
            {
                _isSubScope = true;
            }
            #region 处理事务
            if (!_isSubScope)
            {
                try
                {
                    BeginTransaction();
                }
                catch
                {
                    // If the connection or transaction cannot be started, the permit and the
                    // static state are released before rethrowing, because the caller never gets
                    // an instance to dispose.
                    DisposeResource();
                    throw;
                }
            }
            #endregion
        }
        #region Methods
        private static DbConnection _currentConnection;
        private static DbTransaction _dbTransaction;

        public DbConnection CurrentConnection => _currentConnection ?? (_currentConnection = CreateConnection());

        public DbTransaction CurrentTransaction => _dbTransaction;

        private void BeginTransaction()
        {
            if (_dbTransaction == null)
            {
                _dbTransaction = CurrentConnection?.BeginTransaction(IsolationLevel.ReadCommitted);
            }
        }

        private DbConnection CreateConnection()
        {
            return DatabaseProvider.GetDbConnection();
        }

        public void Complete()
        {
            if (_isSubScope)
            {
                return;
            }
            _dbTransaction.Commit();
            _isComplete = true;
        }
        private void DisposeResource()
        {
            _dbTransaction?.Dispose();
            // Closing the connection also fires DatabaseProvider's StateChange handler, which
            // returns that class's connection permit.
            _currentConnection?.Close();
            _currentConnection?.Dispose();
            _dbTransaction = null;
            _currentConnection = null;
            _threadId = null;
            Semaphore.Release();
        }

        public void Dispose()
        {
            if (_isSubScope)
            {
                return;
            }
            try
            {
                if (!_isComplete)
                {
                    _dbTransaction.Rollback();
                }
            }
            finally
            {
                DisposeResource();
            }
        }

        #endregion
    }
}
