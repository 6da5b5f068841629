/*
 * Stores the menu button configuration in the SQLite table menu_info, one row per btn_str value.
 * It offers add, read, delete-by-value and clear-all operations, each of which logs an exception
 * and returns false or null instead of throwing.
 */
using Cash.LogManager;
using Cash.Model.PCModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Cash.Core.Database.DAL
{
    class MenuConfigDAL
    {
        /// <summary>
        /// 添加菜单配置
        /// </summary>
        public bool AddInfo(List<MenuInfoModel> list)
        {
            try
            {
                // Each item is a separate insert, so if one fails the rows already inserted stay
                // and the method returns false. An empty list inserts nothing and returns true,
                // and affected-row counts are not checked.
                foreach (MenuInfoModel item in list)
                {
                    string sql = "insert into menu_info(btn_str) values(@btn_str)";
                    SqLiteHelper.ExecuteNonQuery(sql, new SQLiteParameter("@btn_str", item.btn_str ?? string.Empty));
                }
                return true;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("菜单配置添加操作 sql执行异常", ex);
                return false;
            }

        }

        public List<MenuInfoModel> QueryInfo()
        {
            try
            {
                List<MenuInfoModel> list = new List<MenuInfoModel>();

                DataTable dt = SqLiteHelper.ExecuteDataTable("select * from menu_info");
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        MenuInfoModel model = new MenuInfoModel();
                        model.btn_str = dt.Rows[i]["btn_str"].ToString();
                        list.Add(model);
                    }
                }
                // Empty list when the table has no rows; null only when the query throws.
                return list;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("菜单配置查询操作 sql执行异常", ex);
                return null;
            }
        }

        public bool RemoveInfo(string btnstr)
        {
            try
            {
                string sql = "delete from menu_info where btn_str=@btn_str";
                // Deletes every row with this btn_str, so duplicates are removed together; true
                // when at least one row was removed.
                return SqLiteHelper.ExecuteNonQuery(sql, new SQLiteParameter("@btn_str", btnstr ?? string.Empty)) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("菜单配置删除操作 sql执行异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 清空菜单配置表并重置自增id
        /// </summary>
        /// <returns></returns>
        public bool ClearInfo()
        {
            try
            {
                SqLiteHelper.ExecuteNonQuery("delete from menu_info");
                // Resetting the sqlite_sequence entry makes the next AUTOINCREMENT id start again
                // at 1. The result comes only from this update, so it is true when that entry
                // exists, even if the delete found nothing to remove.
                return SqLiteHelper.ExecuteNonQuery("update sqlite_sequence SET seq = 0 where name = 'menu_info'") > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("菜单配置清空操作 sql执行异常", ex);
                return false;
            }

        }

    }
}
