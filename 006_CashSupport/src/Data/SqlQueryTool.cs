/*
 * Executes SQL on a caller-supplied connection and optional transaction, returning a converted
 * scalar, a filled DataSet or an affected-row count. Each public method builds its command through
 * PrepareCommand, which opens the connection if needed and attaches the parameters, then clears
 * the command's parameters after execution so the same DbParameter objects can be given to another
 * command.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Cash.Support.Data
{
    public class SqlQueryTool
    {
        public bool IsPrimitiveType(Type type)
        {
            // True for every value type, structs and enums included, and for string and object;
            // any other class is false.
            return type.IsClass ? type == typeof(string) || type == typeof(object) : true;
        }
        public object QueryForScalar<T>(DbConnection conn, DbTransaction transaction, string sql, DbParameter[] parameters, CommandType cmdType = CommandType.Text)
        {
            if (!IsPrimitiveType(typeof(T)))
            {
                throw new NotSupportedException($"{nameof(QueryForScalar)}不支持查询{typeof(T)}类型数据");
            }

            using (var command = conn.CreateCommand())
            {
                PrepareCommand(command, conn, transaction, cmdType, sql, parameters);
                var obj = command.ExecuteScalar();
                command.Parameters.Clear();
                // No row or a NULL value returns null rather than a default value.
                if (obj == null || Convert.IsDBNull(obj))
                {
                    return null;
                }
                // Converts to the underlying type when T is nullable. Example: a long 7 becomes
                // int 7 for both T int and T int?.
                var val = Convert.ChangeType(obj, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
                if (val != null)
                {
                    return (T)val;
                }
                throw new InvalidCastException($"将类型{obj.GetType()}转换成类型{typeof(T)}失败！");
            }
        }

        public DataSet QueryForDataSet(DbConnection conn, DbTransaction transaction, string sql, DbParameter[] parameters, CommandType cmdType = CommandType.Text)
        {
            using (var command = conn.CreateCommand())
            {
                PrepareCommand(command, conn, transaction, cmdType, sql, parameters);
                var ds = new DataSet();
                using (var adapter = DatabaseProvider.GetDbDataAdapter())
                {
                    adapter.SelectCommand = command;
                    adapter.Fill(ds);
                    // The fill has already finished, so the result is complete when the parameters
                    // are detached.
                    command.Parameters.Clear();
                    return ds;
                }
            }
        }

        public int SaveOrUpdate(DbConnection conn, DbTransaction transaction, string sql, DbParameter[] parameters, CommandType cmdType = CommandType.Text)
        {
            using (var command = conn.CreateCommand())
            {
                PrepareCommand(command, conn, transaction, cmdType, sql, parameters);
                var obj = command.ExecuteNonQuery();
                command.Parameters.Clear();
                return obj;
            }
        }

        private static void PrepareCommand(DbCommand command, DbConnection connection, DbTransaction transaction, CommandType commandType, string commandText, DbParameter[] commandParameters)
        {
            //判断数据库连接状态
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }

            //cmd属性赋值
            if (command.Connection != connection)
            {
                command.Connection = connection;
            }
            command.CommandText = commandText;

            //是否需要用事物处理
            if (transaction != null && command.Transaction != transaction)
            {
                command.Transaction = transaction;
            }

            command.CommandType = commandType;

            #region 为cmd赋值参数
            if (commandParameters != null)
            {
                AttachParameters(command, commandParameters);
            }

            #endregion
        }

        private static void AttachParameters(DbCommand command, DbParameter[] commandParameters)
        {
            foreach (var p in commandParameters)
            {
                // Input and InputOutput parameters with a null value are sent as DBNull, while
                // Output and ReturnValue parameters are left as they are; the caller's parameter
                // objects themselves are changed.
                if ((p.Direction == ParameterDirection.InputOutput || p.Direction == ParameterDirection.Input) && (p.Value == null))
                {
                    p.Value = DBNull.Value;
                }
                command.Parameters.Add(p);
            }
        }
    }
}
