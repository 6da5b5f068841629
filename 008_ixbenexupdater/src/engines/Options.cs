/*
 * Mirrors the options table in memory: it loads every row once, with the key in column 0 and the
 * value in column 1, when the type is first used. GetValue reads only this cache. SetValue writes
 * through to both the cache and the database, choosing UPDATE or INSERT by whether the key is
 * already cached. IsInited keeps a boolean as text under "isInited".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ixbenex.updater.util;

namespace ixbenex.updater.engines
{
    public static class Options
    {
        private static Dictionary<string, string> _options;

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so a repeated key in the table makes type
        /// initialization fail and every later use of Options throw.
        /// </summary>
        static Options()
        {
            _options = new Dictionary<string, string>();
            var conn = ConnHelper.GetConnection();
            var cmd = conn.CreateCommand();
            cmd.CommandText = @"select * from options";
            using (conn)
            {
                var dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    _options.Add(dr.GetString(0), dr.GetString(1));
                }
                dr.Close();
            }         
        }

        public static string GetValue(string key)
        {
            // Unknown keys give string.Empty, never null.
            return _options.ContainsKey(key) ? _options[key] : string.Empty;
        }

        public static void SetValue(string key, string value)
        {
            var conn = ConnHelper.GetConnection();
            var cmd = conn.CreateCommand();
            using (conn)
            using (cmd)
            {
                // The cache decides between UPDATE and INSERT, so it must stay in step with the
                // table; rows inserted elsewhere after loading would lead to a duplicate INSERT
                // here.
                if (_options.ContainsKey(key))
                {
                    _options[key] = value;
                    cmd.CommandText = "update options set optValue = @v where optKey = @k;";
                    cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, key, "@k", ParameterDirection.Input));
                    cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, value, "@v", ParameterDirection.Input)); 
                    cmd.ExecuteNonQuery();
                    return;
                }
                _options.Add(key, value);
                // The positional INSERT relies on the table's column order being key, then value.
                cmd.CommandText = "insert into options values (@k, @v);";
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, key, "@k", ParameterDirection.Input));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, value, "@v", ParameterDirection.Input));
                cmd.ExecuteNonQuery();
            }
        }

        public static bool IsInited
        {
            get
            {
                // bool.ToString in the setter stores "True" or "False", which Convert.ToBoolean
                // reads back case-insensitively; any other stored text throws FormatException.
                return _options.ContainsKey("isInited") && Convert.ToBoolean(GetValue("isInited")) ;
            }
            set
            {
                SetValue("isInited", value.ToString());
            }
        }
    }
}
