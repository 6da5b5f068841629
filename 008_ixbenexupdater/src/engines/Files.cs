/*
 * Reads and writes per-application file records in the fileinfo table, each keyed by AppId and
 * FilePath and carrying an MD5. Save first counts matching rows and then updates or inserts.
 * Delete removes a record by the same key, and EqualFile checks whether a record whose path ends
 * with the given path already has the given MD5. Every method opens and disposes its own
 * connection through ConnHelper. SkipList is a fixed list of names built on first access.
 */
using System.Data;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Collections.Generic;

using ixbenex.updater.util;

using log4net;

namespace ixbenex.updater.engines {

    /// <summary>
    /// 文件信息管理器
    /// </summary>
    public static class Files {

        private static List<string> _skipList = null;

        /// <summary>
        /// 获取指定应用的文件列表
        /// </summary>
        /// <param name="appId">应用id</param>
        /// <returns>返回文件列表</returns>
        public static List<FfFile> GetFiles(int appId) {
            // Columns are read by position: appId, filePath, md5. An unknown appId yields an empty
            // list, not null.
            var list = new List<FfFile>();
            using (var conn = ConnHelper.GetConnection()) {
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select * from fileinfo where appId = @appid";

                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.Int32, appId, "@appid"));

                var reader = cmd.ExecuteReader();
                while (reader.Read()) {
                    var file = new FfFile();
                    int i = 0;
                    file.AppId = reader.GetInt32(i++);
                    file.FilePath = reader.GetString(i++);
                    file.Md5 = reader.GetString(i++);
                    list.Add(file);
                }
                reader.Close();
            }
            return list;
        }

        public static void Save(FfFile file) {
            using (var conn = ConnHelper.GetConnection()) {
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select count(*) from fileinfo where appId = @appid and filePath = @path;";

                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.Int32, file.AppId, "@appid"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, file.FilePath, "@path"));
                // The cast assumes the provider returns count(*) as a 64-bit integer. The same
                // command and its parameters are then reused for the write.
                if ((long)cmd.ExecuteScalar() > 0) {
                    //存在记录，则更新记录, 否则增加一条新的记录
                    cmd.CommandText = "update fileinfo set md5 = @md where appId = @appid and filePath = @path;";
                } else {
                    //新增文件
                    cmd.CommandText = "insert into fileinfo values (@appid, @path, @md);";
                }

                // Added only here because the count query does not reference @md, while both the
                // update and the insert do.
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, file.Md5, "@md"));

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="file">要删除的文件记录</param>
        public static void Delete(FfFile file) {
            // Deleting a record that does not exist affects no rows.
            using (var conn = ConnHelper.GetConnection()) {
                var cmd = conn.CreateCommand();
                cmd.CommandText = "delete from fileinfo where appId = @appid and filePath = @path;";

                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.Int32, file.AppId, "@appid"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, file.FilePath, "@path"));

                cmd.ExecuteNonQuery();
            }
        }

        public static bool EqualFile(FfFile file) {
            using (var conn = ConnHelper.GetConnection()) {
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select count(*) from fileinfo where appId = @appid and filePath like @path and md5 = @md;";

                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.Int32, file.AppId, "@appid"));
                // The leading % makes this a suffix match, and forward slashes become the platform
                // separator, so on Windows "bin/a.dll" matches a stored path ending in bin\a.dll.
                // FilePath must not be null.
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, "%" + file.FilePath.Replace('/', System.IO.Path.DirectorySeparatorChar), "@path"));
                cmd.Parameters.Add(ConnHelper.GetParameter(DbType.String, file.Md5, "@md"));

                // True when at least one matching record with the same MD5 exists.
                return (long)cmd.ExecuteScalar() > 0;
            }
        }

        public  static List<string> SkipList {
            get {
                // Built once on first access, after which every call returns the same mutable
                // list.
                if (_skipList == null) {
                    _skipList = new List<string>();
                    _skipList.AddRange(new [] {"com.ixbenex.controls", "data.sqlite", "Launcher", 
                        "System.Data.SQLite", "SQLite.Interop"});
                    }

                return _skipList;
                }
            }
    }
}
