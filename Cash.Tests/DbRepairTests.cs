/*
 * Tests the database repair run. Run captures NLog output in memory around Worker.RunAllAction and
 * keeps the action names logged at one level. Pending creates every concrete IAction by reflection
 * and keeps those whose CanExecute is true. An old schema gets each change applied once, in order,
 * and nothing on the next run. A schema without the payments table leaves the two actions that
 * warned still pending.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Cash.DbRepair;
using NLog;
using NLog.Targets;
using Xunit;

namespace Cash.Tests
{
    /// <summary>
    /// Tests in the db collection run one at a time because they reset the same database.
    /// </summary>
    [Collection("db")]
    public class DbRepairTests
    {
        // A till database from before the repair actions: the tables they alter, without the changes.
        private const string OldSchema = @"create table t_sales(id integer primary key, pharmacyId integer);
create table t_sales_item(id integer primary key, salesId integer);
create table t_vip(id integer, pharmacyId integer);";
        private const string OldPayments = "create table t_sales_payment(id integer primary key, salesId integer);";

        private static string[] Run(string level)
        {
            var log = new MemoryTarget { Layout = "${level}|${message}" };
            var config = new NLog.Config.LoggingConfiguration();
            config.AddRuleForAllLevels(log);
            LogManager.Configuration = config;
            Worker.RunAllAction();
            // Cleared after the run so later logging stops filling this target.
            LogManager.Configuration = null;
            // Anchored on the level, so an Info run ignores warnings and the reverse; group 1 is
            // the action's class name.
            return log.Logs.Select(l => Regex.Match(l, "^" + level + @"\|执行数据库维护脚本Cash\.DbRepair\.Actions\.(Action\d+)"))
                .Where(m => m.Success).Select(m => m.Groups[1].Value).ToArray();
        }

        private static IAction[] Pending() => typeof(Worker).Assembly.GetTypes()
            .Where(t => typeof(IAction).IsAssignableFrom(t) && !t.IsInterface)
            .Select(t => (IAction)System.Activator.CreateInstance(t)).Where(a => a.CanExecute()).ToArray();

        [Fact]
        public void RunsMissingChangesInOrderThenSkipsThem()
        {
            TestDb.Reset(OldSchema + OldPayments);
            Assert.Equal(Enumerable.Range(0, 11).Select(i => "Action" + i), Run("Info"));
            Assert.Empty(Pending());
            Assert.Empty(Run("Info"));

            TestDb.Reset();
            Assert.Empty(Pending());
            Assert.Empty(Run("Info"));
        }

        [Fact]
        public void FailingActionIsLoggedAndTheRestRun()
        {
            TestDb.Reset(OldSchema);
            Assert.Equal(new[] { "Action7", "Action9" }, Run("Warn"));
            Assert.Equal(new[] { "Action7", "Action9" }, Pending().Select(a => a.GetType().Name).OrderBy(n => n));
        }
    }
}
