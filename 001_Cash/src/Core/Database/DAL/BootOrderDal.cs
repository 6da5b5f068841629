/*
 * Stores startup entries in the boot_order table of the main SQLite database, with one method each
 * to add, check, list, change and remove a row by id. Every method goes through SqLiteHelper,
 * which opens a fresh connection per call, so the methods share no state and can be called in any
 * order. Insert stamps add_time and Update stamps update_time with the current local time as text
 * in yyyy-MM-dd HH:mm:ss form. Each method catches every exception, logs it and returns false or
 * an empty list, so callers learn of failures only through the return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Cash.LogManager;
using Cash.Model.PCModel;

namespace Cash.Core.Database.DAL
{
    /// <summary>
    /// 启动项数据处理层
    /// </summary>
    internal class BootOrderDAL
    {
        /// <summary>
        /// 增加启动项
        /// </summary>
        /// <param name="model">启动项模型</param>
        /// <returns></returns>
        public bool Insert(BootOrderModel model)
        {
            try
            {
                // Taken at the moment of the call and stored as text; any add_time already set on
                // the model is not used.
                var addTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                string sqlString = @"insert into boot_order([id],[time] ,[path],[number],[add_time])" +
                    " values(@id,@time,@path,@number,@add_time)";
                // True only when the insert reports at least one affected row; a SQLiteException
                // is logged inside SqLiteHelper and yields 0, so it shows up here as false instead
                // of reaching the catch below.
                return SqLiteHelper.ExecuteNonQuery(sqlString,
                    new SQLiteParameter("@id", model.id),
                    new SQLiteParameter("@time", model.time),
                    new SQLiteParameter("@path", model.path),
                    new SQLiteParameter("@number", model.number),
                    new SQLiteParameter("@add_time", addTime)) > 0;
            }
            catch(Exception ex)
            {
                Log4NetManager.ErrorLog("增加启动项异常：", ex);
                return false;
            }
        }
        /// <summary>
        /// 根据id是否存在
        /// </summary>
        /// <param name="id">启动项Id</param>
        /// <returns></returns>
        public bool Exists(string id)
        {
            try
            {
                // Only the id column is selected because the answer depends on the row count
                // alone.
                string sqlString = "select id from boot_order where id=@id";
                DataTable dt=SqLiteHelper.ExecuteDataTable(sqlString, new SQLiteParameter("@id", id));
                // SqLiteHelper returns null when the query fails with a SQLiteException, and that
                // case is reported as not existing.
                if (dt == null)
                {
                    return false;
                }
                return dt.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("启动项查询异常：", ex);
                return false;
            }
        }
        /// <summary>
        /// 查询启动项
        /// </summary>
        /// <returns></returns>
        public List<BootOrderModel> Query()
        {
            //实体集合
            List<BootOrderModel> list = new List<BootOrderModel>();
            try
            {
                string sqlstr = "Select * From [boot_order] ";
                DataTable dt = SqLiteHelper.ExecuteDataTable(sqlstr);
                // The null-conditional check treats a failed query (null table) and an empty table
                // alike, so both leave the list empty.
                if (dt?.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        BootOrderModel model = new BootOrderModel();

                        model.id=row["id"].ToString();
                        // int.Parse throws on an empty or non-numeric cell (a DBNull cell becomes
                        // an empty string), which sends control to the catch; the rows already
                        // read are then dropped and an empty list is returned.
                        model.number = int.Parse(row["number"].ToString());
                        model.path = row["path"].ToString();
                        model.time = int.Parse(row["time"].ToString());
                        model.add_time = row["add_time"].ToString();
                        // Insert does not write update_time; Update is the only method here that
                        // sets it.
                        model.update_time = row["update_time"].ToString();

                        list.Add(model);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询启动项异常：", ex);
                return new List<BootOrderModel>();             
            }
        }
        /// <summary>
        /// 修改启动项
        /// </summary>
        /// <param name="model">启动项模型</param>
        /// <returns></returns>
        public bool Update(BootOrderModel model)
        {
            try
            {

                // This timestamp is written to update_time; number and add_time keep their stored
                // values.
                var addTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                string sqlstr = "UPDATE boot_order SET time=@time,path=@path,update_time=@update_time" +
                    "  where id=@id";
                // Returns false when no row has the given id, since no row is affected.
                return SqLiteHelper.ExecuteNonQuery(sqlstr,
                    new SQLiteParameter("@time", model.time),
                    new SQLiteParameter("@path", model.path),
                    new SQLiteParameter("@update_time", addTime),
                    new SQLiteParameter("@id", model.id)) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("修改启动项异常：", ex);
                return false;
            }
        }

        /// <summary>
        /// 根据id删除记录
        /// </summary>
        /// <param name="id">启动项Id</param>
        /// <returns></returns>
        public bool Delete(string id)
        {
            try
            {
                string sql = "delete from boot_order where id=@id";
                // False both when no row matched the id and when the delete failed inside
                // SqLiteHelper.
                return SqLiteHelper.ExecuteNonQuery(sql, new SQLiteParameter("@id", id)) > 0;
            }
            catch(Exception ex)
            {
                Log4NetManager.ErrorLog("删除启动项异常：", ex);
                return false;
            }
        }
    }

}
