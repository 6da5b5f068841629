/*
 * Tests the SQLite support layer: mapping query rows onto entities by column name, Hilo key
 * generation, nested transaction scopes and their rollback, and a scope that fails while opening
 * or rolling back. Each test resets the database first. The shared "db" collection keeps these
 * tests from running alongside other users of the same database file.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Cash.Entity;
using Cash.Support.Data;
using Xunit;

namespace Cash.Tests
{
    [Collection("db")]
    public class SupportTests
    {
        [Fact]
        public void QueryRowsAreMappedToEntitiesByTheirColumnNames()
        {
            TestDb.Reset();
            SqliteQueryRunner.SaveOrUpdate("insert into t_servers(server, selected) values ('localhost:8091', 0)");
            var servers = SqliteQueryRunner.QueryForObjectList<ServerItem>("select server, selected from t_servers order by selected desc");
            // The server and selected columns land in Host and IsSelected.
            Assert.Equal(new[] { "127.0.0.1:8090|True", "localhost:8091|False" }, servers.Select(s => s.Host + "|" + s.IsSelected));
            Assert.Equal("127.0.0.1:8090", SqliteQueryRunner.QueryForScalar<string>("select server from t_servers where selected = 1"));
        }

        [Fact]
        public void HiloHandsOutIncreasingKeysAboveTheTablesIds()
        {
            // t_sales_upLog: a Hilo table that no other test takes keys from, so the cached hi/lo starts here.
            TestDb.Reset();
            SqliteQueryRunner.SaveOrUpdate("insert into t_sales_upLog(id, salesId) values (25, 1)");
            // Twelve keys in a row for one table; each must be above the existing id 25 and larger
            // than the one before it.
            var keys = Enumerable.Range(0, 12).Select(_ => HiloPrimaryKey.GetPrimary(HiloPrimaryKey.SALES_UPLOG)).ToList();
            Assert.True(keys[0] > 25);
            Assert.Equal(keys.OrderBy(k => k).Distinct(), keys);
            // Once the low part runs out the next high value comes from t_unique_key, which is kept ahead of it.
            Assert.True(SqliteQueryRunner.QueryForScalar<int>("select next_hi from t_unique_key where table_name = 't_sales_upLog'") * 10 > keys.Last());
        }

        [Fact]
        public void ScopeSharesOneConnectionAndRollsBackWhenNotCompleted()
        {
            TestDb.Reset();
            // Scopes opened on one thread share one connection.
            using (var outer = new SqliteTranscationScope())
            {
                using (var inner = new SqliteTranscationScope())
                {
                    Assert.Same(outer.CurrentConnection, inner.CurrentConnection);
                    SqliteQueryRunner.SaveOrUpdate("insert into t_servers(server, selected) values ('a', 0)");
                    // Completing the inner scope alone does not commit. The uncompleted outer
                    // scope rolls back the insert on Dispose, leaving the single row from Reset.
                    inner.Complete();
                }
                Assert.Equal(2, SqliteQueryRunner.QueryForScalar<int>("select count(*) from t_servers"));
            }
            Assert.Equal(1, SqliteQueryRunner.QueryForScalar<int>("select count(*) from t_servers"));

            // When the second statement fails, the first insert in the same call is not kept
            // either.
            Assert.ThrowsAny<Exception>(() => SqliteQueryRunner.SaveOrUpdate("insert into t_servers(server, selected) values ('b', 0); insert into t_missing values (1)"));
            Assert.Equal(1, SqliteQueryRunner.QueryForScalar<int>("select count(*) from t_servers"));
        }

        [Fact]
        public void AScopeThatFailsToBeginOrRollBackStillLetsAnotherThreadIn()
        {
            // A folder where the database file should be cannot be opened.
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.sqlite");
            File.Delete(file);
            Directory.CreateDirectory(file);
            // A scope that fails to open must still let another thread start a scope within 10
            // seconds.
            Assert.ThrowsAny<Exception>(() => new SqliteTranscationScope());
            Directory.Delete(file);
            Func<bool> otherThreadSaves = () =>
            {
                // A background thread, so that one that never gets in does not keep the test
                // process alive.
                var thread = new Thread(() => { using (var scope = new SqliteTranscationScope()) scope.Complete(); }) { IsBackground = true };
                thread.Start();
                return thread.Join(10000);
            };
            Assert.True(otherThreadSaves());
            TestDb.Reset();
            // A connection lost inside the scope makes its rollback throw.
            Assert.ThrowsAny<Exception>(() => { using (var scope = new SqliteTranscationScope()) scope.CurrentConnection.Close(); });
            Assert.True(otherThreadSaves());
        }
    }
}
