/*
 * Reads and writes the printer_config_info table through SqLiteHelper, mapping each row to a
 * PrinterConfigModel. Query and GetDefaultPrinter each take the first row of their result.
 * GetPrinterAllInfo returns every row ordered by sort, and GetScanInfo folds the two scan flags of
 * all rows into one model. Writers build SQL text with strings bound as named SQLiteParameter
 * values and numbers written inline: Update changes the row with a given id, InsertPrinter and the
 * batch methods add rows, and Clear empties the table. Errors are logged and turned into a default
 * model, an empty list or false, but some methods catch every Exception and others only
 * SQLiteException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using Cash.LogManager;
using Cash.Model.PCModel;

namespace Cash.Core.Database.DAL
{
    /// <summary>
    /// Has no fields, so each call works only through SqLiteHelper and any instance behaves the
    /// same.
    /// </summary>
    internal class PrinterConfigDAL
    {
        /// <summary>
        /// 更新打印配置
        /// </summary>
        /// <param name="obj">打印配置</param>
        /// <returns></returns>
        public bool Update(PrinterConfigModel obj)
        {
            // Builds a partial UPDATE where empty or null string fields are left out, so their
            // stored values stay, while print_type and both scan flags are always written. For
            // example, print_name "Bar" with every other string empty gives "update
            // printer_config_info set id=@id ,print_type=2 ,print_name=@print_name
            // ,is_scancode_kitchen=... ,is_scancode_settle=... where id=@id".
            try
            {
                StringBuilder strSql = new StringBuilder();
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                // "id=@id" opens the SET list so that each optional column below can always start
                // with a comma. It keeps the id of the one row it touches.
                strSql.Append("update printer_config_info set id=@id");
                parameters.Add(new SQLiteParameter("@id", obj.id));
                // print_type is an int, so it goes into the SQL text directly instead of as a
                // parameter.
                strSql.Append(" ,print_type=" + obj.print_type);
                // Because of the non-empty test, a stored string can be changed but never cleared
                // to empty through this method.
                if (!string.IsNullOrEmpty(obj.print_name))
                {
                    strSql.Append(" ,print_name=@print_name");
                    parameters.Add(new SQLiteParameter("@print_name", obj.print_name));
                }
                if (!string.IsNullOrEmpty(obj.print_ip))
                {
                    strSql.Append(" ,print_ip=@print_ip");
                    parameters.Add(new SQLiteParameter("@print_ip", obj.print_ip));
                }
                if (!string.IsNullOrEmpty(obj.print_port))
                {
                    strSql.Append(" ,print_port=@print_port");
                    parameters.Add(new SQLiteParameter("@print_port", obj.print_port));
                }
                if (!string.IsNullOrEmpty(obj.print_baudrate))
                {
                    strSql.Append(" ,print_baudrate=@print_baudrate");
                    parameters.Add(new SQLiteParameter("@print_baudrate", obj.print_baudrate));
                }
                if (!string.IsNullOrEmpty(obj.print_serialport))
                {
                    strSql.Append(" ,print_serialport=@print_serialport");
                    parameters.Add(new SQLiteParameter("@print_serialport", obj.print_serialport));
                }
                if (!string.IsNullOrEmpty(obj.print_lptport))
                {
                    strSql.Append(" ,print_lptport=@print_lptport");
                    parameters.Add(new SQLiteParameter("@print_lptport", obj.print_lptport));
                }
                strSql.Append(" ,is_scancode_kitchen=" + obj.is_scancode_kitchen);
                strSql.Append(" ,is_scancode_settle=" + obj.is_scancode_settle);
                // The same @id parameter serves the SET list and the WHERE clause, so only the row
                // with that id changes and it keeps its id.
                strSql.Append(" where id=@id");
                // True only when a row with this id existed; an unknown id gives false without any
                // error.
                return SqLiteHelper.ExecuteNonQuery(strSql.ToString(), parameters.ToArray()) > 0;
            }
            catch (Exception e)
            {
                // Any exception, SQL or otherwise, is logged and reported to the caller as false.
                Log4NetManager.ErrorLog("sql执行异常", e);
                return false;
            }
        }

        /// <summary>
        /// 查询打印配置
        /// </summary>
        /// <returns>打印配置</returns>
        public PrinterConfigModel Query()
        {
            // Returned as it is when the table is empty or reading fails, so callers get a model
            // with default fields rather than null.
            PrinterConfigModel obj = new PrinterConfigModel();
            try
            {
                string strSql = "SELECT * FROM printer_config_info";
                DataTable dt = SqLiteHelper.ExecuteDataTable(strSql);
                // Only the first row is read, however many the table holds. The scan flags,
                // is_default and sort are not copied here and keep their defaults.
                if (dt != null && dt.Rows.Count > 0)
                {
                    obj.id = dt.Rows[0]["id"].ToString();
                    // An empty or non-numeric print_type makes Convert.ToInt32 throw, and the
                    // catch then returns obj with only id filled in.
                    obj.print_type = Convert.ToInt32(dt.Rows[0]["print_type"].ToString());
                    obj.print_name = dt.Rows[0]["print_name"].ToString();
                    obj.print_ip = dt.Rows[0]["print_ip"].ToString();
                    obj.print_port = dt.Rows[0]["print_port"].ToString();
                    obj.print_baudrate = dt.Rows[0]["print_baudrate"].ToString();
                    obj.print_serialport = dt.Rows[0]["print_serialport"].ToString();
                    obj.print_lptport = dt.Rows[0]["print_lptport"].ToString();
                }
            }
            catch (Exception e)
            {
                // The failure is logged and swallowed; fields assigned before it keep their
                // values.
                Log4NetManager.ErrorLog("读取打印配置失败", e);
            }
            return obj;
        }

        /// <summary>
        /// 获取打印机配置列表
        /// </summary>
        /// <returns>打印机配置列表</returns>
        public List<PrinterConfigModel> GetPrinterAllInfo()
        {
            // Stays empty when the table has no rows or the query fails with a SQLiteException.
            var listPrinterInfo = new List<PrinterConfigModel>();
            try
            {
                // Rows come back by ascending sort, which becomes the order of the returned list.
                var sql = "Select * From MAIN.[printer_config_info] order by [sort] asc";
                var dt = SqLiteHelper.ExecuteDataTable(sql);
                if ((dt != null) && (dt.Rows.Count > 0))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        PrinterConfigModel obj = new PrinterConfigModel();
                        obj.id = dt.Rows[i]["id"].ToString();
                        // int.Parse throws FormatException on an empty cell. That is not a
                        // SQLiteException, so it leaves this method instead of being logged, and
                        // the partial list is lost.
                        obj.print_type = int.Parse(dt.Rows[i]["print_type"].ToString());
                        obj.print_name = dt.Rows[i]["print_name"].ToString();
                        obj.print_ip = dt.Rows[i]["print_ip"].ToString();
                        obj.print_port = dt.Rows[i]["print_port"].ToString();
                        obj.print_baudrate = dt.Rows[i]["print_baudrate"].ToString();
                        obj.print_serialport = dt.Rows[i]["print_serialport"].ToString();
                        obj.print_lptport = dt.Rows[i]["print_lptport"].ToString();
                        // A flag counts as set when its stored number is above zero, so both 1 and
                        // 2 read as true.
                        obj.is_scancode_kitchen = Convert.ToInt32(dt.Rows[i]["is_scancode_kitchen"]) > 0;
                         obj.is_scancode_settle = Convert.ToInt32(dt.Rows[i]["is_scancode_settle"]) > 0;
                        obj.is_default = Convert.ToInt32(dt.Rows[i]["is_default"]) > 0;
                        obj.sort = int.Parse(dt.Rows[i]["sort"].ToString());
                        listPrinterInfo.Add(obj);
                    }
                }
            }
            catch (SQLiteException ex)
            {
                // Only SQLite errors are caught here; conversion errors from the loop reach the
                // caller.
                Log4NetManager.ErrorLog("sql执行异常", ex);
            }
            return listPrinterInfo;
        }

        /// <summary>
        /// 获取默认打印机
        /// </summary>
        /// <returns>打印机</returns>
        public PrinterConfigModel GetDefaultPrinter()
        {
            // Returned with default fields when the table is empty or the query fails.
            var obj = new PrinterConfigModel();

            try
            {
                // Sorting by is_default descending puts a row flagged as default first, and LIMIT
                // 1 keeps only that row. For example, rows with is_default 0, 1, 0 return the
                // second row. If no row is flagged, the row SQLite returns first among the tied
                // rows is used.
                var sql = "Select * From MAIN.[printer_config_info] order by [is_default] desc limit 1";
                var dt = SqLiteHelper.ExecuteDataTable(sql);
                if ((dt != null) && (dt.Rows.Count > 0))
                {
                       obj.id = dt.Rows[0]["id"].ToString();
                        // As in GetPrinterAllInfo, a parse failure here is not a SQLiteException
                        // and leaves the method uncaught.
                        obj.print_type = int.Parse(dt.Rows[0]["print_type"].ToString());
                        obj.print_name = dt.Rows[0]["print_name"].ToString();
                        obj.print_ip = dt.Rows[0]["print_ip"].ToString();
                        obj.print_port = dt.Rows[0]["print_port"].ToString();
                        obj.print_baudrate = dt.Rows[0]["print_baudrate"].ToString();
                        obj.print_serialport = dt.Rows[0]["print_serialport"].ToString();
                        obj.print_lptport = dt.Rows[0]["print_lptport"].ToString();
                        obj.is_scancode_kitchen = Convert.ToInt32(dt.Rows[0]["is_scancode_kitchen"]) > 0;
                        obj.is_scancode_settle = Convert.ToInt32(dt.Rows[0]["is_scancode_settle"]) > 0;
                        obj.is_default = Convert.ToInt32(dt.Rows[0]["is_default"]) > 0;
                        obj.sort = int.Parse(dt.Rows[0]["sort"].ToString());
                }
            }
            catch (SQLiteException ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
            }
               return obj;
        }

        /// <summary>
        /// 增加默认打印机
        /// </summary>
        /// <param name="printer">打印机</param>
        /// <returns>是否成功</returns>
        public bool InsertPrinter(PrinterConfigModel printer)
        {
            // Stays false unless the insert reports at least one affected row.
            bool iSuccess = false;
            try
            {
                var sql = new StringBuilder();
                var parameters = new List<SQLiteParameter>();
                // The twelve columns listed here must stay in the same order as the values
                // appended below.
                sql.Append("Insert Into MAIN.[printer_config_info] ([id],[print_type],[print_name],[print_ip],");
                sql.Append(@"[print_port],[print_baudrate],[print_serialport],[print_lptport],[is_scancode_kitchen],");
                sql.Append(@"[is_scancode_settle],[is_default],[sort]) VALUES ( ");

                sql.Append(" @id ");
                // Null strings are stored as empty strings, so later reads see "" rather than
                // DBNull.
                parameters.Add(new SQLiteParameter("@id", printer.id ?? string.Empty));
                // print_type and sort are ints formatted straight into the SQL text.
                sql.Append(string.Format(" ,{0} ", printer.print_type));
                sql.Append(", @print_name ");
                parameters.Add(new SQLiteParameter("@print_name", printer.print_name ?? string.Empty));
                sql.Append(", @print_ip ");
                parameters.Add(new SQLiteParameter("@print_ip", printer.print_ip ?? string.Empty));
                sql.Append(", @print_port ");
                parameters.Add(new SQLiteParameter("@print_port", printer.print_port ?? string.Empty));
                sql.Append(", @print_baudrate ");
                parameters.Add(new SQLiteParameter("@print_baudrate", printer.print_baudrate ?? string.Empty));
                sql.Append(", @print_serialport ");
                parameters.Add(new SQLiteParameter("@print_serialport", printer.print_serialport ?? string.Empty));
                sql.Append(", @print_lptport ");
                parameters.Add(new SQLiteParameter("@print_lptport", printer.print_lptport ?? string.Empty));
                // Convert.ToInt32 on a bool gives 1 or 0, which matches the > 0 test used when
                // rows are read back.
                sql.Append(string.Format(", {0}", Convert.ToInt32(printer.is_scancode_kitchen)));
                sql.Append(string.Format(", {0}", Convert.ToInt32(printer.is_scancode_settle)));
                sql.Append(string.Format(", {0} ", Convert.ToInt32(printer.is_default)));
                sql.Append(string.Format(", {0} ", printer.sort));

                sql.Append(" )");

                iSuccess = SqLiteHelper.ExecuteNonQuery(sql.ToString(), parameters.ToArray()) > 0;
            }
            catch (SQLiteException ex)
            {
                // Only SQLite errors are caught; any other exception reaches the caller.
                Log4NetManager.ErrorLog("sql执行异常", ex);
            }
            return iSuccess;
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="printerInfos">打印机列表</param>
        /// <returns>是否成功</returns>
        public bool BatchInsertPrinter222(List<PrinterConfigModel> printerInfos)
        {
            // Builds the same single INSERT ... SELECT ... UNION statement as BatchInsertPrinter
            // below. The text differs only in the spacing after the baud-rate parameter.
            bool iSuccess = false;
            try
            {
                var sql = new StringBuilder();
                var parameters = new List<SQLiteParameter>();
                sql.Append(@"Insert Into MAIN.[printer_config_info] ([id],[print_type],[print_name],[print_ip],
                                    [print_port],[print_baudrate],[print_serialport],[print_lptport],[is_scancode_kitchen],
                                    [is_scancode_settle],[is_default],[sort])");
                // Each printer becomes one SELECT of values, and these are joined by UNION, so the
                // whole list goes in with one INSERT statement.
                sql.Append(" select ");
                for (int i = 0; i < printerInfos.Count; i++)
                {
                    // Parameter names carry the list index, such as @id0 and @id1, so values of
                    // different printers never share a name.
                    sql.Append(" @id" + i + " ");
                    parameters.Add(new SQLiteParameter("@id" + i, printerInfos[i].id ?? string.Empty));
                    sql.Append(string.Format(" ,{0} ", printerInfos[i].print_type));
                    sql.Append(", @print_name" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_name" + i, printerInfos[i].print_name ?? string.Empty));
                    sql.Append(", @print_ip" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_ip" + i, printerInfos[i].print_ip ?? string.Empty));
                    sql.Append(", @print_port" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_port" + i, printerInfos[i].print_port ?? string.Empty));
                    sql.Append(", @print_baudrate" + i);
                    parameters.Add(new SQLiteParameter("@print_baudrate" + i, printerInfos[i].print_baudrate ?? string.Empty));
                    sql.Append(", @print_serialport" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_serialport" + i, printerInfos[i].print_serialport ?? string.Empty));
                    sql.Append(", @print_lptport" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_lptport" + i, printerInfos[i].print_lptport ?? string.Empty));
                    sql.Append(string.Format(", {0}", Convert.ToInt32(printerInfos[i].is_scancode_kitchen)));
                    sql.Append(string.Format(", {0}", Convert.ToInt32(printerInfos[i].is_scancode_settle)));
                    sql.Append(string.Format(", {0} ", Convert.ToInt32(printerInfos[i].is_default)));
                    sql.Append(string.Format(", {0} ", printerInfos[i].sort));
                    
                    // "union select" is added between entries only, never after the last one.
                    if (i < (printerInfos.Count - 1))
                    {
                        sql.Append("union select ");
                    }
                }
                // An empty list leaves the text ending in " select " with no values, which is not
                // a complete statement. A null list throws NullReferenceException at Count, which
                // the SQLiteException catch does not handle.
                iSuccess = SqLiteHelper.ExecuteNonQuery(sql.ToString(), parameters.ToArray()) > 0;
            }
            catch (SQLiteException ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
            }
            return iSuccess;
        }


        public bool BatchInsertPrinter(List<PrinterConfigModel> printerInfos)
        {
            bool iSuccess = false;
            try
            {
                var sql = new StringBuilder();
                var parameters = new List<SQLiteParameter>();
                sql.Append(@"Insert Into MAIN.[printer_config_info] ([id],[print_type],[print_name],[print_ip],
                                    [print_port],[print_baudrate],[print_serialport],[print_lptport],[is_scancode_kitchen],
                                    [is_scancode_settle],[is_default],[sort])");
                sql.Append(" select ");
                for (int i = 0; i < printerInfos.Count; i++)
                {
                    sql.Append(" @id" + i + " ");
                    parameters.Add(new SQLiteParameter("@id" + i, printerInfos[i].id ?? string.Empty));
                    sql.Append(string.Format(" ,{0} ", printerInfos[i].print_type));
                    sql.Append(", @print_name" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_name" + i, printerInfos[i].print_name ?? string.Empty));
                    sql.Append(", @print_ip" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_ip" + i, printerInfos[i].print_ip ?? string.Empty));
                    sql.Append(", @print_port" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_port" + i, printerInfos[i].print_port ?? string.Empty));
                    sql.Append(", @print_baudrate" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_baudrate" + i, printerInfos[i].print_baudrate ?? string.Empty));
                    sql.Append(", @print_serialport" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_serialport" + i, printerInfos[i].print_serialport ?? string.Empty));
                    sql.Append(", @print_lptport" + i + " ");
                    parameters.Add(new SQLiteParameter("@print_lptport" + i, printerInfos[i].print_lptport ?? string.Empty));
                    sql.Append(string.Format(", {0}", Convert.ToInt32(printerInfos[i].is_scancode_kitchen)));
                    sql.Append(string.Format(", {0}", Convert.ToInt32(printerInfos[i].is_scancode_settle)));
                    sql.Append(string.Format(", {0} ", Convert.ToInt32(printerInfos[i].is_default)));
                    sql.Append(string.Format(", {0} ", printerInfos[i].sort));

                    if (i < (printerInfos.Count - 1))
                    {
                        // UNION, unlike UNION ALL, merges rows that are equal in every column, so
                        // two identical entries add a single row.
                        sql.Append("union select ");
                    }
                }
                // The list goes in as one statement, which SQLite applies as a whole, and the
                // result is true when at least one row was inserted.
                iSuccess = SqLiteHelper.ExecuteNonQuery(sql.ToString(), parameters.ToArray()) > 0;
            }
            catch (SQLiteException ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
            }
            return iSuccess;
        }

        /// <summary>
        /// Deletes every printer row. A failure is logged and not reported to the caller.
        /// </summary>
        public void Clear()
        {
            try
            {
                SqLiteHelper.ExecuteNonQuery("delete from MAIN.[printer_config_info]");
            }
            catch (SQLiteException ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
            }
        }

        /// <summary>
        /// Folds the scan flags of all printers into one model, where a flag is true when its
        /// column sums above zero. For example, kitchen values 0, 1, 0 sum to 1, so
        /// is_scancode_kitchen is true.
        /// </summary>
        public PrinterConfigModel GetScanInfo()
        {
            PrinterConfigModel model= new PrinterConfigModel();
            // These false values stand when the query fails or returns no row.
            model.is_scancode_kitchen = false;
            model.is_scancode_settle = false;
            // On an empty table SUM returns NULL, which is read as false.
            string sql = @" select sum(is_scancode_kitchen) as is_scancode_kitchen ,
                    sum(is_scancode_settle) as is_scancode_settle from printer_config_info ";
            try
            {
                var dt = SqLiteHelper.ExecuteDataTable(sql);
                if ((dt != null) && (dt.Rows.Count > 0))
                {
                    // The DBNull test runs first, so Convert.ToInt32 never receives the NULL that
                    // SUM gives for an empty table.
                    model.is_scancode_kitchen = dt.Rows[0]["is_scancode_kitchen"] != DBNull.Value && Convert.ToInt32(dt.Rows[0]["is_scancode_kitchen"]) > 0;
                    model.is_scancode_settle = dt.Rows[0]["is_scancode_settle"] != DBNull.Value && Convert.ToInt32(dt.Rows[0]["is_scancode_settle"]) > 0;
                }
            }
            catch (SQLiteException ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
            }
            return model;
        }
    }
}
