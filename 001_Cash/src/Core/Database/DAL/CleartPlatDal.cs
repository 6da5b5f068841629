/*
 * Keeps the rows of the clear_plat table, each holding a key code and message, mouse coordinates,
 * a number and time, a pay type and write-back settings. Insert writes a whole list in one
 * statement, Clear deletes every row, and Query reads them all back sorted by pay_type and then
 * number. Insert and Query log exceptions and return false or an empty list; Clear has no handler
 * of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Cash.LogManager;
using Cash.Model.PCModel;

namespace Cash.Core.Database.DAL
{
    /// <summary>
    /// 清台表数据处理曾
    /// </summary>
    internal class CleartPlatDAL
    {
        /// <summary>
        /// 增加记录到清台表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(List<ClearPlatModel> model)
        {
            try
            {
               // Each model after the first is joined with this separator, so the list becomes one
               // INSERT INTO ... SELECT row0 UNION SELECT row1 ... statement run in a single call.
               string sqlUnion = "union select ";
                StringBuilder str = new StringBuilder();
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                str.Append(@"insert into  clear_plat([clear_type],[vk_code],[key_msg],[mouse_x_axis],[mouse_y_axis],[number],[time],[pay_type],[write_back],[write_back_number],[write_back_x],[write_back_y])");
                str.Append(" select ");
                for (int i = 0; i < model.Count; i++)
                {
                    // Numeric fields are written straight into the SQL text, while the three
                    // string fields go through parameters whose names carry the index i (for
                    // example @vk_code0, @vk_code1), so rows never share a parameter name.
                    str.Append(model[i].clear_type + ",");
                    str.Append("@vk_code" + i + ",");
                    parameters.Add(new SQLiteParameter("@vk_code" + i, model[i].vk_code));
                    str.Append("@key_msg" + i + ",");
                    parameters.Add(new SQLiteParameter("@key_msg" + i, model[i].key_msg));
                    str.Append(model[i].mouse_x_axis + ",");
                    str.Append(model[i].mouse_y_axis + ",");
                    str.Append(model[i].number + ",");
                    str.Append(model[i].time + ",");
                    str.Append("@pay_type" + i + ",");
                    parameters.Add(new SQLiteParameter("@pay_type" + i, model[i].pay_type));
                    // The bool is stored as 0 or 1; Query turns it back by comparing the text with
                    // "1".
                    str.Append(Convert.ToInt16(model[i].write_back) + ",");
                    str.Append(model[i].write_back_number + ",");
                    str.Append(model[i].write_back_x + ",");
                    str.Append(model[i].write_back_y + " ");

                    // No separator follows the last row. Example with two models: select <12
                    // values of row 0> union select <12 values of row 1>, each list in the column
                    // order above.
                    if (i < model.Count - 1) {
                        // UNION, unlike UNION ALL, drops identical rows, so two models with the
                        // same twelve values insert a single row.
                        str.Append(sqlUnion);
                    }
                }
                // With an empty list the statement ends in "select ", which SQLite rejects;
                // SqLiteHelper logs the SQLiteException and returns 0, so the result is false.
                return SqLiteHelper.ExecuteNonQuery(str.ToString(), parameters.ToArray()) > 0;
            }
            catch(Exception ex)
            {
                Log4NetManager.ErrorLog("清台数据插入失败：", ex);
                return false;
            }
        }

        /// <summary>
        /// 清空清台表
        /// </summary>
        /// <returns></returns>
        internal void Clear()
        {
            string sql = "delete from clear_plat";
            // The affected row count is discarded; a SQLiteException is logged inside SqLiteHelper
            // and any other exception reaches the caller.
            SqLiteHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 查询所有清台数据
        /// </summary>
        /// <returns></returns>
        public List<ClearPlatModel> Query()
        {
            try
            {
                List<ClearPlatModel> list = new List<ClearPlatModel>();
                // Rows are grouped by pay_type and ordered by number ascending within each pay
                // type.
                string sqlStr = "Select * From clear_plat order by pay_type,number asc";
                DataTable dt = SqLiteHelper.ExecuteDataTable(sqlStr);
                // A null table from a failed query and an empty table both give an empty list.
                if (dt?.Rows.Count > 0)
                {
                    ClearPlatModel model = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        model = new ClearPlatModel();
                        model.id = dt.Rows[i]["id"].ToString();
                        // int.Parse throws on an empty or non-numeric cell, which sends control to
                        // the catch and drops every row read so far.
                        model.clear_type = int.Parse(dt.Rows[i]["clear_type"].ToString());
                        model.vk_code = dt.Rows[i]["vk_code"].ToString();
                        model.key_msg = dt.Rows[i]["key_msg"].ToString();
                        model.mouse_x_axis = int.Parse(dt.Rows[i]["mouse_x_axis"].ToString());
                        model.mouse_y_axis = int.Parse(dt.Rows[i]["mouse_y_axis"].ToString());
                        model.number = int.Parse(dt.Rows[i]["number"].ToString());
                        model.time = int.Parse(dt.Rows[i]["time"].ToString());
                        model.pay_type = dt.Rows[i]["pay_type"].ToString();
                        // Only the text "1" maps to true; any other stored value, including an
                        // empty cell, reads as false.
                        model.write_back = dt.Rows[i]["write_back"].ToString() == "1";
                        model.write_back_number = int.Parse(dt.Rows[i]["write_back_number"].ToString());
                        model.write_back_x = int.Parse(dt.Rows[i]["write_back_x"].ToString());
                        model.write_back_y = int.Parse(dt.Rows[i]["write_back_y"].ToString());
                        list.Add(model);
                    }
                }
                return list;
            }
            catch(Exception ex) {
                Log4NetManager.ErrorLog("获取清台数据异常：", ex);
                return new List<ClearPlatModel>();
            }
        }
    }
}
