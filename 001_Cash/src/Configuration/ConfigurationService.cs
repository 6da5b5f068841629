/*
 * Loads and saves application settings kept as name/value rows in the SQLite settings table. Each
 * row maps onto an AppConfig field whose key is the setting name with an underscore in front.
 * InitAppConfig fills the current config from those rows, then adds the selected server and the
 * first network interface's physical address. SaveAppConfig rewrites the table from the config's
 * fields in one command, and SaveConfigProperty inserts or updates a single row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using NLog;
using Cash.Entity;
using Cash.Support.Log;
using Cash.Support.Data;
using System.Net.NetworkInformation;
using Cash.Support;
using System.Windows.Forms;
using Cash.Entity.Server;

namespace Cash.Configuration
{
    public static class ConfigurationService
    {
        public static AppConfig InitAppConfig()
        {
            var config = AppConfig.GetCurrentConfig();

            var settings = SqliteQueryRunner.QueryForDictionaryList("select setName, setValue from t_posSettings_new");
            foreach (var setting in settings)
            {

                // Names match field keys without regard to case once the underscore is added, so a
                // row named Port sets a field keyed _port; rows with no matching field are
                // skipped.
                var key = string.Format("_{0}", setting["setName"]).ToLower();
                var properProp = config.FieldInfos.Keys.FirstOrDefault(x => x.ToLower().Equals(key));
                if (!string.IsNullOrEmpty(properProp)) {
                    var value = setting["setValue"];
                    // Database nulls become null, and any other value is stored as its string
                    // form.
                    config[properProp] = Convert.IsDBNull(value) ? null : value.ToString();
                }
            }

            var server =(string) SqliteQueryRunner.QueryForScalar<string>("select server from t_servers where selected = 1");
            if (!string.IsNullOrEmpty(server))
            {
                config["_currentServer"] = server;
            }

            var macAddress = NetworkInterface.GetAllNetworkInterfaces();
            // Only the first interface reported is used, with no filtering by type or state.
            if (macAddress.Length > 0)
            {
                config["_processorId"] = macAddress[0].GetPhysicalAddress().ToString();
            }

            return config; 
        }

        public static void SaveAppConfig(AppConfig config)
        {
            // The delete and the multi-row insert share one command text, so the table is cleared
            // and then refilled with one row per config field.
            var sql = new StringBuilder(" delete from t_posSettings_new;insert into t_posSettings_new ( [setName],[setValue]) values ");
            var parms = new List<DbParameter>();
            var i = 1;
            foreach (var prop in config.FieldInfos.Keys)
            {
                sql.AppendFormat("(@k{0}, @v{0}),", i);
                // Stored names drop the key's first character, which undoes the underscore prefix
                // added on load.
                parms.Add(DatabaseProvider.GetDbParameter(prop.Substring(1), string.Format("@k{0}", i)));
                parms.Add(DatabaseProvider.GetDbParameter((config[prop] == null ? null : config[prop].ToString()), string.Format("@v{0}", i)));
                
                i++;
            }

            using (var conn = DatabaseProvider.GetDbConnection(null))
            {
                var cmd = conn.CreateCommand();
                // Drops the trailing comma after the last value tuple.
                cmd.CommandText = sql.ToString(0, sql.Length - 1);
                cmd.Parameters.AddRange(parms.ToArray());
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
            }
        }

        internal static void SaveConfigProperty(string key, string value)
        {
            string updateSql = "update t_posSettings_new set setValue = @value where setName = @key ";
            string insertSql = "insert into t_posSettings_new (setValue,setName) values(@value,@key)";
            string selectCountSql = " select count(0) from t_posSettings_new where setName= @key";
            var parms = new List<DbParameter>() { 
                    DatabaseProvider.GetDbParameter(key, "@key"),
                    DatabaseProvider.GetDbParameter(value, "@value")
                };
            // The row count for the key decides between update and insert, and the same parameters
            // serve both statements.
            var count = SqliteQueryRunner.QueryForScalar<int>(selectCountSql, parms.ToArray());
            SqliteQueryRunner.SaveOrUpdate(count > 0 ? updateSql : insertSql, parms.ToArray());  
        }
    }
}
