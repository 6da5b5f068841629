/*
 * Hands out integer primary keys for SQLite tables in blocks, so inserts need not read the table's
 * maximum id each time. A block is identified by a hi value and yields keys hi*10+lo with lo
 * running up to 9; the in-memory HiloInfos list keeps the current block per table, and the
 * t_unique_key table stores the next hi to use. The static constructor makes sure t_unique_key
 * exists, GetPrimary serves keys under a lock, and GetTableHiloInfo loads or rebuilds a block and
 * reserves it by writing hi+1 back. All database work runs in SqliteTranscationScope, so the
 * nested helpers join the caller's transaction.
 */
using System.Data;
using System.Linq;
using System;
using System.Collections.Generic;

namespace Cash.Support.Data
{
    /// <summary>
    /// 仅针对一个程序一个数据库
    /// </summary>
    public static class HiloPrimaryKey
    {
        /// <summary>
        /// Names accepted by GetPrimary; each table needs an integer id column, because the queries
        /// read max(id) and compare against id.
        /// </summary>
        public const string SALES = "t_sales";
        public const string SALES_ITEM = "t_sales_item";
        public const string SALES_PAYMENT = "t_sales_payment";
        public const string SALES_UPLOG = "t_sales_upLog";

        public const string RX_ITEM_CHAIN = "t_prescription_itemChain";
        public const string RX_CHAIN = "t_prescriptionChain";
        public const string RX_ITEM = "t_prescription_itemnew";
        public const string RX = "t_prescriptionnew";

        #region Uniquer key
        private static readonly List<HiloInfo> HiloInfos = new List<HiloInfo>();

        private class HiloInfo
        {
            public const int LO_MAX = 9;
            public int Hi { get; set; }
            public string TableName { get; set; }

            public int Lo { get; set; }

            /// <summary>
            /// Returns hi*10+lo and advances lo unless isIdentity is false, which only peeks.
            /// Example: Hi 3, Lo 4 returns 34 and leaves Lo at 5.
            /// </summary>
            public int NextKey(bool isIdentity = true)
            {
                var id = Hi * 10 + Lo;
                if (isIdentity)
                {
                    Lo++;
                }
                return id;
            }
        }

        /// <summary>
        /// Runs once on first use of the class; if the database cannot be reached the type
        /// initializer fails and every later use of the class throws.
        /// </summary>
        static HiloPrimaryKey()
        {
            InitHiloTable();
        }

        private static void InitHiloTable()
        {
            using (var scope = new SqliteTranscationScope())
            {
                var conn = scope.CurrentConnection;

                int count;

                #region 查询是否存在表 t_unique_key
                using (var checkCommand = conn.CreateCommand())
                {
                    checkCommand.CommandText = " select count(0) as count from sqlite_master where type='table' and name = 't_unique_key' ";
                    checkCommand.Transaction = scope.CurrentTransaction;
                    checkCommand.CommandType = CommandType.Text;
                    var result = checkCommand.ExecuteScalar();
                    count = (result == null || Convert.IsDBNull(result)) ? 0 : Convert.ToInt32(result);
                }
                #endregion

                if (count != 0)
                {
                    return;
                }
                #region 创建表 t_unique_key
                using (var createCommand = conn.CreateCommand())
                {
                    createCommand.CommandText = " CREATE TABLE t_unique_key \r\n                                        (\r\n                                            table_name  TEXT NOT NULL,\r\n                                            next_hi  INTEGER NOT NULL,                                            \r\n                                            PRIMARY KEY (table_name)\r\n                                        )";
                    createCommand.Transaction = scope.CurrentTransaction;
                    createCommand.CommandType = CommandType.Text;
                    createCommand.ExecuteNonQuery();
                }
                #endregion

                scope.Complete();
            }
        }

        private static readonly object LockObj = new object();

        public static int GetPrimary(string tableName)
        {
            lock (LockObj)
            {
                HiloInfo hilo;
                // Loops because GetTableHiloInfo returns null after discarding stale stored
                // values; the retry finds no stored row and rebuilds the block from max(id).
                do
                {
                    if (HiloInfos.Any(x => x.TableName.Equals(tableName)))
                    {
                        hilo = HiloInfos.First(x => x.TableName.Equals(tableName));
                        // Lo above 9 means every key of the block has been handed out.
                        if (hilo.Lo > HiloInfo.LO_MAX)
                        {
                            hilo = GetTableHiloInfo(tableName);
                        }
                    }
                    else
                    {
                        hilo = GetTableHiloInfo(tableName);
                    }
                } while (hilo == null);
                return hilo.NextKey();
            }
        }

        private static HiloInfo GetTableHiloInfo(string tableName)
        {
            // One command with two result sets: Tables[0] holds the table's max(id), Tables[1] the
            // stored t_unique_key row for this table, if any.
            var sql = string.Format(" select max(id) as id from {0} ;\r\n" +
                                    "                             select * from t_unique_key where table_name = @tableName;",
                tableName);

            using (var scope = new SqliteTranscationScope())
            {
                var conn = scope.CurrentConnection;
                var ds = new DataSet();
                using (var command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;
                    command.Transaction = scope.CurrentTransaction;
                    command.Parameters.Add(DatabaseProvider.GetDbParameter(tableName, "@tableName"));
                    using (var adapter = DatabaseProvider.GetDbDataAdapter())
                    {
                        adapter.SelectCommand = command;
                        adapter.Fill(ds);
                    }
                }
                object obj = ds.Tables[0].Rows[0][0];
                var id = (Convert.IsDBNull(obj)) ? 0 : Convert.ToInt32(obj);

                HiloInfo info;
                // No stored hi, so the block is derived from the current maximum. Example: max id
                // 25 gives Hi 25/9 = 2 and Lo 25%9+1 = 8, so the next key is 28; an empty table
                // gives Hi 0, Lo 1 and first key 1.
                if (ds.Tables[1].Rows.Count == 0)
                {
                    info = new HiloInfo { Hi = id / HiloInfo.LO_MAX, Lo = id % HiloInfo.LO_MAX + 1, TableName = tableName };
                    HiloInfos.Add(info);
                }
                else
                {
                    var nextId = ds.Tables[1].Rows[0]["next_hi"];

                    // A stored hi starts a fresh block at lo 0. Example: next_hi 4 serves 40
                    // through 49.
                    info = new HiloInfo { Hi = Convert.ToInt32(nextId), Lo = 0, TableName = tableName };
                    #region 验证next_hi是否有效
                    // If a row already has an id at or above the block's first key, the stored hi
                    // cannot be used: every t_unique_key row is deleted and committed, the whole
                    // cache is cleared, and null makes GetPrimary retry.
                    if (IsExistId(tableName, info.NextKey(false)))
                    {
                        CleanUniqueKeyTable();
                        scope.Complete();
                        HiloInfos.Clear();
                        return null;
                    }
                    #endregion
                    // Drops the exhausted entry for this table so the list holds only the new
                    // block.
                    var hilo = HiloInfos.FirstOrDefault(x => x.TableName.Equals(tableName));
                    if (hilo != null)
                    {
                        HiloInfos.Remove(hilo);
                    }
                    HiloInfos.Add(info);
                }

                // Stores Hi+1 so the next block starts after this one, committed together with the
                // load.
                SaveNextHiloInfo(info);
                scope.Complete();
                return info;
            }
        }

        private static void CleanUniqueKeyTable()
        {
            SqliteQueryRunner.SaveOrUpdate("delete from t_unique_key", null, CommandType.Text);
        }

        private static void SaveNextHiloInfo(HiloInfo hilo)
        {
            const string sql = @" replace into t_unique_key (next_hi,table_name) values ({0},@tableName) ";
            var updateSql = string.Format(sql, hilo.Hi + 1);
            // Opened while the caller's scope is active on this thread, so it is a sub-scope: its
            // Complete does nothing and the write commits with the outer transaction.
            using (var scope = new SqliteTranscationScope())
            {
                using (var command = scope.CurrentConnection.CreateCommand())
                {
                    command.CommandText = updateSql;
                    command.CommandType = CommandType.Text;
                    command.Transaction = scope.CurrentTransaction;
                    command.Parameters.Add(DatabaseProvider.GetDbParameter(hilo.TableName, "@tableName"));
                    command.ExecuteNonQuery();
                }
                scope.Complete();
            }
        }

        private static bool IsExistId(string tableName, int id)
        {
            var sql = string.Format("select count(0) from {0} where id >= {1}", tableName, id);
            return (int)SqliteQueryRunner.QueryForScalar<int>(sql, null) != 0;
        }
        #endregion
    }
}
