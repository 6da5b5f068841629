/*
 * Supports three setup tasks. It keeps a history of server addresses in t_servers with the chosen
 * one marked selected, string settings keyed by id in t_system, and a list of printers to choose
 * from. The database methods go through SqliteQueryRunner, log any exception with
 * CoreResource.ErrorMsgFormat and rethrow it, so callers see the failure. DetectAllPrinter uses no
 * database; it builds its list from the serial ports, a fixed LPT1 port and the installed Windows
 * printers.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cash.Entity;
using Cash.PrintComponent.Driver;
using Cash.Resources;
using Cash.Support.Data;
using NLog;

namespace Cash.Configuration
{
    /// <summary>
    /// 配置设置服务
    /// </summary>
    public static class ConfigSettingService
    {

        /// <summary>
        /// logger
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #region t_servers

        /// <summary>
        /// 获取全部服务器
        /// </summary>
        /// <returns></returns>
        public static List<ServerItem> GetAllUsedHost()
        {
            // The list is created first so that a null query result gives the caller an empty list
            // rather than null.
            List<ServerItem> servers = new List<ServerItem>();
            try
            {
                List<ServerItem> allServers =
                            SqliteQueryRunner.QueryForObjectList<ServerItem>
                            (" select * from t_servers ", null, CommandType.Text);
                if (allServers != null) servers.AddRange(allServers);
            }
            catch (System.Exception exception)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "获取所有使用过的服务异常", exception.Message, exception.StackTrace);
                // throw without an argument keeps the original stack trace for the caller.
                throw;
            }
            return servers;
        }

        /// <summary>
        /// 保存服务器地址到数据库
        /// </summary>
        /// <param name="server"></param>
        public static void SaveServerHost(string server)
        {
            // The existence check runs before the transaction and outside it. Hosts are compared
            // with string.Equals, which is ordinal and case-sensitive, so "HostA" and "hosta"
            // count as different entries.
            bool any = GetAllUsedHost().Any(x => x.Host.Equals(server));

            try
            {
                using (SqliteTranscationScope transtion = new SqliteTranscationScope())
                {
                    // Clears every selected flag first, so that after the next statement only rows
                    // for this server are selected.
                    SqliteQueryRunner.SaveOrUpdate(" update t_servers set selected = 0 ", null, CommandType.Text);
                    // A known server is reselected and a new one is inserted already selected. For
                    // example, saving "hostA" twice inserts it the first time and sets its flag
                    // back to 1 the second time.
                    string sql = any ? " update t_servers set selected = 1 where [server] = @server " : " insert into t_servers([server],[selected]) values (@server,1) ";
                    DbParameter[] parameter =
                             {
                                 DatabaseProvider.GetDbParameter(server, "@server"),

                             };
                    SqliteQueryRunner.SaveOrUpdate(sql, parameter, CommandType.Text);
                    // Completes the scope only after both the reset and the select-or-insert have
                    // run.
                    transtion.Complete();
                }
            }
            catch (System.Exception exception)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "保存服务异常", exception.Message, exception.StackTrace);
                throw;
            }
        }
        #endregion

        #region t_system
        /// <summary>
        /// 获取SYSTEM信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetSystemValue(string key)
        {
            try
            {
                DbParameter[] parameters =
                        {
                            DatabaseProvider.GetDbParameter(key, "@id"),
                        };
                object result = SqliteQueryRunner.QueryForScalar<string>(" select value from t_system where id = @id ", parameters, CommandType.Text);
                // A missing row or a database NULL yields string.Empty, so callers never get null.
                if (result != null && !System.Convert.IsDBNull(result))
                    return (string)result;
            }
            catch (System.Exception exception)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "获取System信息异常", exception.Message, exception.StackTrace);
                throw;
            }
            return string.Empty;
        }

        /// <summary>
        /// 设置SYSTEM信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetSystemValue(string key, string value)
        {
            try
            {
                List<DbParameter> pms =
                      new List<DbParameter> { DatabaseProvider.GetDbParameter(key, "@id"), };
                // The row count is checked by id alone. Zero rows leads to an insert; otherwise
                // the update matches only rows whose id and pharmacyId both match.
                string sql = (int)SqliteQueryRunner.QueryForScalar<int>(" select count(0) from t_system where id = @id ", pms.ToArray(), CommandType.Text) == 0 ? " insert into t_system([id],[value],[pharmacyId]) values (@id,@value,@pharmacyId) " : " update t_system set value = @value where id = @id and pharmacyId = @pharmacyId";
                // @value and @pharmacyId are added after the count query, so that query binds only
                // @id. The same list then feeds the write.
                pms.Add(DatabaseProvider.GetDbParameter(value, "@value"));
                // pharmacyId is always 0 here. A first call for key "x" inserts the row (x, value,
                // 0), and later calls update that same row.
                pms.Add(DatabaseProvider.GetDbParameter(0, "@pharmacyId"));
                SqliteQueryRunner.SaveOrUpdate(sql, pms.ToArray(), CommandType.Text);
            }
            catch (System.Exception exception)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "设置System信息异常", exception.Message, exception.StackTrace);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// 取得所有打印机
        /// </summary>
        public static List<PosPrinter> DetectAllPrinter()
        {
            // Builds the list in a fixed order: serial-port entries first, then the LPT1 entries,
            // then installed Windows printers.
            List<PosPrinter> printers = new List<PosPrinter>();
            PosPrinter printer;

            // Each serial port gives three entries, for 58, 76 and 80 printers, all with
            // PortClass.Posptr. For example, two ports plus LPT1 plus two installed printers give
            // 3*2 + 3 + 2 = 11 entries.
            foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
            {
                printer = new PosPrinter
                {
                    PrinterName = "通用POS 58打印机(" + port + ")",
                    PrinterPort = port,
                    PortClass = PortClass.Posptr
                };
                printers.Add(printer);

                printer = new PosPrinter
                {
                    PrinterName = "通用POS 76打印机(" + port + ")",
                    PrinterPort = port,
                    PortClass = PortClass.Posptr
                };
                printers.Add(printer);

                printer = new PosPrinter
                {
                    PrinterName = "通用POS 80打印机(" + port + ")",
                    PrinterPort = port,
                    PortClass = PortClass.Posptr
                };
                printers.Add(printer);
            }

            // The three LPT1 entries are added whether or not the machine has that port.
            printer = new PosPrinter
            {
                PrinterName = "通用POS 58打印机(LPT1)",
                PrinterPort = "LPT1",
                PortClass = PortClass.Lpt
            };
            printers.Add(printer);
            printer = new PosPrinter
            {
                PrinterName = "通用POS 76打印机(LPT1)",
                PrinterPort = "LPT1",
                PortClass = PortClass.Lpt
            };
            printers.Add(printer);

            printer = new PosPrinter
            {
                PrinterName = "通用POS 80打印机(LPT1)",
                PrinterPort = "LPT1",
                PortClass = PortClass.Lpt
            };
            printers.Add(printer);



            // Installed Windows printers carry an empty port and are told apart by
            // PortClass.Windows.
            foreach (string printerName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                printer = new PosPrinter
                {
                    PrinterName = printerName,
                    PrinterPort = "",
                    PortClass = PortClass.Windows
                };
                printers.Add(printer);
            }

            return printers;
        }
    }
}
