using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Cash.Configuration;
using Cash.Core.Pharmacy;
using Cash.Core.Sync;
using Cash.Core.User;
using Cash.Entity.Enum;
using Cash.Support.Data;
using Xunit;

namespace Cash.Tests
{
    /// <summary>
    /// Tests that touch the till database share DatabaseProvider's cached connection string and the static
    /// SqliteTranscationScope, so they all go in [Collection("db")] and never run in parallel.
    /// </summary>
    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection { }

    internal static class TestDb
    {
        /// <summary>The till's schema and first-start rows (009_CashForms/localdb.sql), copied beside the tests.</summary>
        public static string Schema => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "localdb.sql"));

        /// <summary>
        /// Makes test.sqlite (App.config "localdb") afresh from the given SQL, or from the till's schema, through the
        /// code's own SqliteQueryRunner, so it is encrypted with the code's password.
        /// </summary>
        public static void Reset(string sql = null)
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.sqlite"));
            SqliteQueryRunner.SaveOrUpdate(sql ?? Schema);
        }

        /// <summary>A free loopback port for the stand-in cloud server.</summary>
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Logs in online as sy01, as the till does at its login screen, then syncs every table.</summary>
        public static void LoginAndSync()
        {
            Assert.Equal(LoginResult.Success, AuthService.Login("sy01", "123456", false));
            GlobalState.CurrentPharmacy = PharmacyService.GetPharmacyByUserNameOnline("sy01");
            var service = new SynchronousDataService();
            var done = new ManualResetEventSlim();
            Exception error = null;
            service.UpdateComplete += s => done.Set();
            service.CatchException += e => { error = e; done.Set(); };
            service.SyncData(GlobalState.CurrentPharmacy.ChainType, true);
            Assert.True(done.Wait(60000));
            Assert.Null(error);
            GlobalState.CurrentUser = UserService.GetUser("sy01");
        }
    }
}
