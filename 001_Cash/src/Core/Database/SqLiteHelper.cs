/*
 * Gives the DAL classes their access to two SQLite databases: the main cash3_data.db under the
 * application data folder and a 2.0 database at PathHelper.DB2_0Path. Every call opens its own
 * connection from a fixed connection string, so no connection is shared between calls. Writes run
 * inside a transaction committed after the command; queries fill a DataTable and return it.
 * ExecuteNonQuery, ExecuteDataTable and ExecuteNonQuery2_0 serialize on one lock object,
 * Query2_0DataTable on a second, and ExecuteReader and ExecuteScalar take none. Each method
 * catches only SQLiteException, logs it and returns 0 or null; other exceptions reach the caller.
 */
using System.Data;
using System.Data.SQLite;
using Cash.Helper;
using Cash.LogManager;

namespace Cash.Core.Database
{
    internal static class SqLiteHelper
    {
        #region 字段

        /// <summary>
        /// Built once, when the class is first used, from the folder PathHelper.ApplicationData
        /// returns at that moment.
        /// </summary>
        private static readonly string connectionStr = $@"Data Source={PathHelper.ApplicationData()}\Cash3\data\cash3_data.db;Password=DB_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// 2.0数据库连接字符串
        /// </summary>
        private static readonly string connection2_0Str = $"Data Source={PathHelper.DB2_0Path};Password=DB2_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// 用来锁的对象
        /// </summary>
        private static readonly object obj2 = new object();
        /// <summary>
        /// 用来锁的对象
        /// </summary>
        private static readonly object obj = new object();

        #endregion

        #region 方法

        /// <summary>
        /// 执行无返回结果的SQL命令
        /// </summary>
        /// <param name="sql">SQL命令</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>影响行数</returns>
        public static int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            lock (obj)
            {
                // Stays 0 when a SQLiteException is caught, so callers cannot tell a failed
                // command from one that matched no rows.
                int result = 0;
                try
                {
                    using (SQLiteConnection connection = new SQLiteConnection(connectionStr))
                    {
                        connection.Open();
                        // If the command throws, the transaction is disposed without Commit and
                        // its changes are rolled back.
                        using (var transaction = connection.BeginTransaction())
                        {
                            //创建SQLite命令对象
                            using (SQLiteCommand cmd = new SQLiteCommand(connection))
                            {
                                //填充SQL语句
                                cmd.CommandText = sql;
                                //添加参数集合
                                if (parameters != null)
                                {
                                    cmd.Parameters.AddRange(parameters);
                                }
                                //执行SQL命令
                                result = cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                    }
                }
                catch (SQLiteException ex)
                {
                    // Only SQLiteException is handled here; any other exception propagates after
                    // the using blocks have closed the connection.
                    Log4NetManager.ErrorLog("sql执行失败", ex);
                }
                return result;
            }
        }

        /// <summary>
        /// 执行SQL查询，返回SQLiteDataReader
        /// </summary>
        /// <param name="sql">SQL命令</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>SQLiteDataReader</returns>
        public static SQLiteDataReader ExecuteReader(string sql, SQLiteParameter[] parameters)
        {
            // No lock is taken, unlike ExecuteNonQuery and ExecuteDataTable.
            try
            {
                // The connection is not wrapped in using because the caller owns the returned
                // reader, and CommandBehavior.CloseConnection closes the connection when that
                // reader is closed.
                SQLiteConnection conn = new SQLiteConnection(connectionStr);
                SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                if (parameters != null)
                {
                    cmd.Parameters.AddRange(parameters);
                }
                conn.Open();
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (SQLiteException ex)
            {
                Log4NetManager.ErrorLog("sql执行失败", ex);
                return null;
            }
        }

        /// <summary>
        /// 执行SQL命令，返回DataTable
        /// </summary>
        /// <param name="sql">SQL命令</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>DataTable</returns>
        public static DataTable ExecuteDataTable(string sql, params SQLiteParameter[] parameters)
        {
            lock (obj)
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(connectionStr))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                        {
                            if (parameters != null)
                            {
                                cmd.Parameters.AddRange(parameters);
                            }
                            // Fill opens and closes the connection itself, so no explicit Open is
                            // needed; a query with no rows yields an empty table, not null.
                            SQLiteDataAdapter dbDA = new SQLiteDataAdapter(cmd);
                            DataTable dt = new DataTable();
                            dbDA.Fill(dt);
                            return dt;
                        }
                    }
                }
                catch (SQLiteException ex)
                {
                    Log4NetManager.ErrorLog("sql执行失败", ex);
                    // null marks a failed query, distinct from an empty table.
                    return null;
                }
            }
        }

        /// <summary>
        /// 执行无返回结果的SQL命令(2.0数据库)
        /// </summary>
        /// <param name="sql">SQL命令</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>影响行数</returns>
        public static int ExecuteNonQuery2_0(string sql, params SQLiteParameter[] parameters)
        {
            // Locks obj, the object the main-database methods use, while Query2_0DataTable locks
            // obj2, so a read of the 2.0 database can run during a write to it.
            lock (obj)
            {
                int result = 0;
                try
                {
                    // Same transaction flow as ExecuteNonQuery, but on the 2.0 connection string.
                    using (SQLiteConnection connection = new SQLiteConnection(connection2_0Str))
                    {
                        connection.Open();
                        using (var transaction = connection.BeginTransaction())
                        {
                            //创建SQLite命令对象
                            using (SQLiteCommand cmd = new SQLiteCommand(connection))
                            {
                                //填充SQL语句
                                cmd.CommandText = sql;
                                //添加参数集合
                                if (parameters != null)
                                {
                                    cmd.Parameters.AddRange(parameters);
                                }
                                //执行SQL命令
                                result = cmd.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                    }
                }
                catch (SQLiteException ex)
                {
                    Log4NetManager.ErrorLog("sql执行失败v2.0", ex);
                }
                // 0 both after a SQLiteException and when no row was affected.
                return result;
            }
        }

        /// <summary>
        /// 执行SQL命令，返回DataTable(2.0数据库)
        /// </summary>
        /// <param name="sql">SQL命令</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>DataTable</returns>
        public static DataTable Query2_0DataTable(string sql, params SQLiteParameter[] parameters)
        {
            lock (obj2)
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(connection2_0Str))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                        {
                            if (parameters != null)
                            {
                                cmd.Parameters.AddRange(parameters);
                            }
                            SQLiteDataAdapter dbDA = new SQLiteDataAdapter(cmd);
                            DataTable dt = new DataTable();
                            dbDA.Fill(dt);
                            return dt;
                        }
                    }
                }
                catch (SQLiteException ex)
                {
                    Log4NetManager.ErrorLog("sql执行失败v2.0:", ex);
                    // null marks a failed query on the 2.0 database, distinct from an empty table.
                    return null;
                }
            }
        }

        /// <summary>
        /// 执行查询，并返回查询所返回的结果集中第一行的第一列。所有其他的列和行将被忽略。
        /// </summary>       
        /// <param name="sql">一个用于执行的数据库命令文本</param>
        /// <param name="parameters">执行命令所需sql语句执行需要的参数,参数必须以它们在SQL语句中的顺序为准</param>
        /// <returns>返回结果集中的第一行第一列,忽略额外的列或行</returns>
        public static string ExecuteScalar(string sql, params SQLiteParameter[] parameters)
        {
            // No lock is taken here, unlike ExecuteDataTable.
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(connectionStr))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        if (parameters != null)
                        {
                            cmd.Parameters.AddRange(parameters);
                        }
                        // The whole result set is loaded into a DataTable even though only its
                        // first cell is returned.
                        SQLiteDataAdapter dbDA = new SQLiteDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        dbDA.Fill(dt);
                        // With no rows, null is returned, and a DBNull value comes back as an
                        // empty string.
                        if (dt.Rows.Count == 0)
                        {
                            return null;
                        }
                        return dt.Rows[0][0].ToString();
                    }
                }
            }
            catch (SQLiteException ex)
            {
                Log4NetManager.ErrorLog("sql执行失败", ex);
                return null;
            }
        }

        #endregion

    }
}
