/*
 * Runs SQL against the default database and shapes the results as a scalar, mapped objects,
 * dictionaries, a DataTable, a DataSet or a page. Each call opens a SqliteTranscationScope and
 * hands its connection and transaction to the shared SqlQueryTool instance, so a call made inside
 * an outer scope on the same thread joins that transaction. Only SaveOrUpdate calls Complete; the
 * other methods never do, so when they are the outermost scope any change their SQL makes is
 * rolled back on dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using Cash.Support.ORM;
using Cash.Support.Tools;
using NLog;

namespace Cash.Support.Data
{
    public static class SqliteQueryRunner
    {
        public static T QueryForScalar<T>(string sql, DbParameter[] parameters = null, CommandType cmdType = CommandType.Text)
        {
            using (var scope = new SqliteTranscationScope())
            {
                #region 执行
                // The tool returns null for no row or NULL; unboxing that to a non-nullable value
                // type throws NullReferenceException, while a nullable T yields null.
                return (T)Singleton<SqlQueryTool>.GetInstance().QueryForScalar<T>(scope.CurrentConnection, scope.CurrentTransaction, sql, parameters, cmdType);
                #endregion
            }
        }

        public static T QueryForObject<T>(string sql, DbParameter[] parameters = null, CommandType cmdType = CommandType.Text) where T : class
        {
            var dt = QueryForDataTable(sql, parameters, cmdType);
            // Only the first row is mapped; no rows give null.
            return dt.Rows.Count > 0 ? dt.Rows[0].MapClass<T>() : null;
        }

        public static List<T> QueryForObjectList<T>(string sql, DbParameter[] parameters = null, CommandType cmdType = CommandType.Text)
        {
            var list = new List<T>();
            var dt = QueryForDataTable(sql, parameters, cmdType);
            if (dt.Rows.Count == 0)
            {
                return list;
            }
            // A primitive T reads the first column of each row; any other type is mapped from the
            // whole row.
            var isPrimitiveType = Singleton<SqlQueryTool>.GetInstance().IsPrimitiveType(typeof(T));
            foreach (var row in dt.Rows.OfType<DataRow>())
            {
                if (isPrimitiveType)
                {
                    var primitive = (T)Convert.ChangeType(row[0], typeof(T));
                    list.Add(primitive);
                }
                else
                {
                    var obj = row.MapClass<T>();
                    list.Add(obj);
                }
            }
            return list;
        }

        public static Dictionary<string, object> QueryForDictionary(string sql, DbParameter[] parameters = null, CommandType cmdType = CommandType.Text)
        {
            var dic = new Dictionary<string, object>();
            var dt = QueryForDataTable(sql, parameters, cmdType);
            if (dt.Rows.Count > 0)
            {
                // Only the first row is used, keyed by column name with NULL values kept as
                // DBNull; no rows give an empty dictionary.
                var row = dt.Rows[0];
                foreach (DataColumn column in dt.Columns)
                {
                    dic.Add(column.ColumnName, row[column.ColumnName]);
                }
            }
            return dic;
        }

        public static List<Dictionary<string, object>> QueryForDictionaryList(string sql, DbParameter[] parameters = null, CommandType cmdType = CommandType.Text)
        {
            var list = new List<Dictionary<string, object>>();
            var dt = QueryForDataTable(sql, parameters, cmdType);
            if (dt.Rows.Count > 0)
            {
                // One dictionary per row, in row order.
                var dicList = dt.Rows.Cast<DataRow>().Select(row => dt.Columns.Cast<DataColumn>().ToDictionary(column => column.ColumnName, column => row[column.ColumnName]));
                list.AddRange(dicList);
            }
            return list;
        }

        public static DataTable QueryForDataTable(string sql, DbParameter[] parameters = null, CommandType cmdType = CommandType.Text)
        {
            var dataSet = QueryForDataSet(sql, parameters, cmdType);
            // Null when the query produced no result set.
            return dataSet != null && dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
        }

        public static PageModel<T> QueryForPaging<T>(string sql, int pageSize, int pageNum, DbParameter[] parameters) where T : class
        {
            #region 获取总记录数
            // The total is counted over the unpaged query wrapped as a subquery, and the same
            // parameter objects are bound to both the count query and the page query.
            var countSql = $"select count(0) from ({sql})";
            var count = (int)QueryForScalar<int>(countSql, parameters);
            #endregion

            // pageNum is 1-based. Example: pageSize 20 and pageNum 3 give offset 40, so rows 41 to
            // 60.
            var skip = (pageNum - 1) * pageSize;
            var pageUtilSql = $"select  * from ({sql}) limit {pageSize} offset {skip}";

            // T picks the result shape: DataTable yields a table, and List<X> calls
            // QueryForObjectList<X> through reflection because X is known only at run time. Other
            // generic types return null, and a non-generic T other than DataTable makes
            // GetGenericTypeDefinition throw InvalidOperationException.
            if (typeof(T) == typeof(DataTable))
            {
                return new PageModel<T>(QueryForDataTable(pageUtilSql, parameters), pageNum, count, pageSize);
            }
            else
            if (typeof(T).GetGenericTypeDefinition() == typeof(List<>))
            {
                var genericType = typeof(T).GetGenericArguments().First();

                return new PageModel<T>(typeof(SqliteQueryRunner)
                   .GetMethod("QueryForObjectList", BindingFlags.Static | BindingFlags.Public)
                   .MakeGenericMethod(genericType)
                   .Invoke(null, new object[] { pageUtilSql, parameters, CommandType.Text }), pageNum, count, pageSize);
            }

            return null;
        }
        /// <summary>
        /// 执行指定数据库连接对象的查询并返回数据集。
        /// </summary>
        /// <param name="sql">sql命令语句</param>
        /// <param name="parameters">执行命令所用参数的集合</param>
        /// <param name="cmdType">命令类型(存储过程, 文本, 等等)</param>
        /// <returns>包含结果的数据集</returns>
        public static DataSet QueryForDataSet(string sql, DbParameter[] parameters = null, CommandType cmdType = CommandType.Text)
        {
            using (var scope = new SqliteTranscationScope())
            {
                #region 执行
                return Singleton<SqlQueryTool>.GetInstance().QueryForDataSet(scope.CurrentConnection, scope.CurrentTransaction, sql, parameters, cmdType);
                #endregion
            }
        }

        public static int SaveOrUpdate(string sql, DbParameter[] parameters = null, CommandType cmdType = CommandType.Text)
        {
            using (var scope = new SqliteTranscationScope())
            {
                #region 执行
                var result = Singleton<SqlQueryTool>.GetInstance().SaveOrUpdate(scope.CurrentConnection, scope.CurrentTransaction, sql, parameters, cmdType);
                // Commits only when this is the outermost scope; inside another scope the outer
                // one decides.
                scope.Complete();
                return result;
                #endregion
            }
        }
    }
}
