/*
 * Records shift handovers in the pc_handover_work table and reads back the most recent login.
 * InsertHandoverWork first looks for a row with the same begin_time and end_time and, if one
 * exists, reports success without writing, so saving the same shift twice leaves one row.
 * QueryHistory maps every handover row to a ShiftRecordModel, and DeleteById removes one by id.
 * Apart from QueryLastData, the methods catch and log exceptions, so failures reach callers only
 * as false or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Cash.LogManager;
using Cash.Model.PCModel.ChangeShifts;

namespace Cash.Core.Database.DAL
{
    /// <summary>
    /// 交班记录数据处理层
    /// </summary>
    internal class ChangeShiftsDAL
    {
        /// <summary>
        /// 添加记录到交接班记录表
        /// </summary>
        /// <param name="obj">交接班记录数据对象</param>
        /// <returns></returns>
        public bool InsertHandoverWork(ShiftRecordModel obj)
        {
            try
            {

                // 先查询是否存在交班记录
                var bodyString = "select * from pc_handover_work where begin_time = @begin_time and end_time = @end_time";
                // Duplicate detection keys on the time pair only; obj.id plays no part, so a
                // record with a new id but an existing begin_time and end_time is not inserted.
                DataTable dt = SqLiteHelper.ExecuteDataTable(bodyString,
                    new SQLiteParameter("@begin_time", obj.begin_time),
                    new SQLiteParameter("@end_time", obj.end_time));
                // A null table (the check failed with a SQLiteException) falls through to the
                // insert instead of stopping here.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // An existing matching row counts as success, so callers cannot tell a skipped
                    // insert from a new one.
                    return true;
                }

                string sql = @"insert into
                pc_handover_work(id,begin_time, end_time, user_id, statistics_datalist, nick_name)
                values(@id, @begin_time, @end_time, @user_id, @statistics_datalist,@nick_name)";

                // The six values are bound by name; a SQLiteException inside SqLiteHelper yields 0
                // affected rows and therefore false.
                return SqLiteHelper.ExecuteNonQuery(sql,
                    new SQLiteParameter("@id", obj.id),
                    new SQLiteParameter("@begin_time", obj.begin_time),
                    new SQLiteParameter("@end_time", obj.end_time),
                    new SQLiteParameter("@user_id", obj.user_id),
                    new SQLiteParameter("@statistics_datalist", obj.statistics_datalist),
                    new SQLiteParameter("@nick_name", obj.nick_name)) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }
        /// <summary>
        /// 查询最后一条用户记录
        /// </summary>
        /// <returns></returns>
        public DataTable QueryLastData()
        {
            // Reads login_info, not the handover table: sorting by login_start_time descending and
            // keeping one row gives the latest login, or an empty table when there is none.
            string sql = "select * from login_info order by login_start_time desc limit 1";
            // No try/catch here: a SQLiteException comes back as null from SqLiteHelper, and any
            // other exception reaches the caller.
            return SqLiteHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 删除交接班记录
        /// </summary>
        /// <param name="id">交接班记录Id</param>
        /// <returns></returns>
        public bool DeleteById(string id)
        {
            try
            {
                string sql = "delete from pc_handover_work where id = @id";
                // False when no row has this id or when the delete failed inside SqLiteHelper.
                return SqLiteHelper.ExecuteNonQuery(sql, new SQLiteParameter("@id", id)) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }
        /// <summary>
        /// 查询交接班历史记录
        /// </summary>
        /// <returns></returns>
        public List<ShiftRecordModel> QueryHistory()
        {
            try
            {
                List<ShiftRecordModel> list = new List<ShiftRecordModel>();
                // There is no ORDER BY, so rows come back in whatever order SQLite produces.
                var selectString = "select * from pc_handover_work";
                DataTable dt = SqLiteHelper.ExecuteDataTable(selectString);
                // A failed query (null table) and an empty table both yield an empty list.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ShiftRecordModel ch = new ShiftRecordModel();
                        // Each column is read with ToString, so a DBNull cell becomes an empty
                        // string, not null.
                        ch.user_id = dt.Rows[i]["user_id"].ToString();
                        ch.begin_time = dt.Rows[i]["begin_time"].ToString();
                        ch.end_time = dt.Rows[i]["end_time"].ToString();
                        ch.statistics_datalist = dt.Rows[i]["statistics_datalist"].ToString();
                        ch.nick_name = dt.Rows[i]["nick_name"].ToString();
                        ch.id = dt.Rows[i]["id"].ToString();
                        list.Add(ch);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                // Unlike the empty-list results above, an exception yields null, so callers must
                // handle both outcomes.
                return null;
            }
        }
    }
}
