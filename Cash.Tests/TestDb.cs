using System;
using System.IO;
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
    }
}
