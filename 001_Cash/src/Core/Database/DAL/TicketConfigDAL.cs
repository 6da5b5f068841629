/*
 * Reads, updates and resets receipt print settings in ticket_config, which holds one row per
 * ticket_type. Query turns a PreStyle into ticket type 1 or 2 and maps that row into a
 * TicketInfoModel. Update writes one model to every ticket type listed and then sets is_sync_data
 * on all rows, while Clear resets some of the columns for one type. Numbers and flags go into the
 * SQL text, and strings go through parameters. Update and Query log failures and return false or a
 * default model, but Clear lets exceptions reach the caller.
 */
using Cash.Core.Extend;
using Cash.LogManager;
using Cash.Model.Enum;
using Cash.Model.PCModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace Cash.Core.Database.DAL
{
    /// <summary>
    /// Has no fields; each method runs its own statements through SqLiteHelper.
    /// </summary>
    internal class TicketConfigDAL
    {
        /// <summary>
        /// 更新票据打印配置
        /// </summary>
        /// <param name="obj">票据打印配置</param>
        /// <returns></returns>
        public bool Update(TicketInfoModel obj, List<int> lx)
        {
            // Writes the same settings to each ticket type in lx. Nullable int fields and blank
            // strings are skipped so their stored values stay, and all other columns are always
            // written.
            try
            {
                StringBuilder strSql = new StringBuilder();
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                strSql.Append("update ticket_config set");
                // ticket_count opens the SET list without a comma, so every later clause can start
                // with one.
                strSql.Append(" ticket_count=" + obj.ticket_count);
                // merchant_custom, is_qrcode, is_remark and is_discount are nullable, and a null
                // keeps the stored value.
                if (obj.merchant_custom != null)
                {
                    strSql.Append(" ,merchant_custom=" + obj.merchant_custom);
                }
                if (obj.is_qrcode != null)
                {
                    strSql.Append(" ,is_qrcode=" + obj.is_qrcode);
                }
                if (obj.is_remark != null)
                {
                    strSql.Append(" ,is_remark=" + obj.is_remark);
                }
                // Only null is skipped here, so an empty remark_content does clear the stored
                // text. ticket_time and qrcode_width below skip blank values.
                if (obj.remark_content != null)
                {
                    strSql.Append(" ,remark_content=@remark_content");
                    parameters.Add(new SQLiteParameter("@remark_content", obj.remark_content));
                }
                if (!string.IsNullOrWhiteSpace(obj.ticket_time))
                {
                    strSql.Append(" ,ticket_time=@ticket_time");
                    parameters.Add(new SQLiteParameter("@ticket_time", obj.ticket_time));
                }
                if (obj.merchant_custom_name != null)
                {
                    strSql.Append(" ,merchant_custom_name=@merchant_custom_name");
                    parameters.Add(new SQLiteParameter("@merchant_custom_name", obj.merchant_custom_name));
                }
                strSql.Append(" ,ticket_print_width=" + obj.ticket_print_width);

                if (!string.IsNullOrWhiteSpace(obj.qrcode_width))
                {
                    strSql.Append(" ,qrcode_width=@qrcode_width");
                    parameters.Add(new SQLiteParameter("@qrcode_width", obj.qrcode_width));
                }
                if (obj.is_discount != null)
                {
                    strSql.Append(" ,is_discount=" + obj.is_discount);
                }
                strSql.Append(" ,body_font=" + obj.body_font);
                // Bool settings are written as 1 or 0, matching the == 1 test in Query.
                strSql.Append(" ,is_pay_status_font=" + (obj.is_pay_status_font ? 1 : 0));
                strSql.Append(" ,pay_status_font=" + obj.pay_status_font);
                strSql.Append(" ,is_money_font=" + (obj.is_money_font ? 1 : 0));
                strSql.Append(" ,money_font=" + obj.money_font);
                strSql.Append(" ,is_remark_font=" + (obj.is_remark_font ? 1 : 0));
                strSql.Append(" ,remark_font=" + obj.remark_font);
                strSql.Append(" ,is_header=" + (obj.is_header ? 1 : 0));
                // Header and merchant QR text are always written, with null stored as an empty
                // string.
                strSql.Append(" ,header_content=@header_content");
                parameters.Add(new SQLiteParameter("@header_content", obj.header_content ?? string.Empty));

                strSql.Append(" ,is_merchant_qrcode=" + (obj.is_merchant_qrcode ? 1 : 0));
                strSql.Append(" ,merchant_qrcode_title=@merchant_qrcode_title");
                parameters.Add(new SQLiteParameter("@merchant_qrcode_title", obj.merchant_qrcode_title ?? string.Empty));
                strSql.Append(" ,merchant_qrcode_width=" + obj.merchant_qrcode_width);
                strSql.Append(" ,merchant_qrcode_content=@merchant_qrcode_content");
                parameters.Add(new SQLiteParameter("@merchant_qrcode_content", obj.merchant_qrcode_content ?? string.Empty));

                strSql.Append(" ,is_print_merchant_name=" + (obj.is_print_merchant_name ? 1 : 0));
                strSql.Append(" ,is_print_merchant_no=" + (obj.is_print_merchant_no ? 1 : 0));
                strSql.Append(" ,is_print_busness_type=" + (obj.is_print_busness_type ? 1 : 0));
                strSql.Append(" ,is_print_cashier=" + (obj.is_print_cashier ? 1 : 0));
                strSql.Append(" ,is_print_terminal_name=" + (obj.is_print_terminal_name ? 1 : 0));
                strSql.Append(" ,is_print_terminal_no=" + (obj.is_print_terminal_no ? 1 : 0));
                strSql.Append(" ,leave_blank_num=" + obj.leave_blank_num);

                // lx becomes a comma list, so {1, 2} gives "where ticket_type in(1,2);". An empty
                // lx gives "in()", which SQLite accepts and which matches no row.
                strSql.Append(" where ticket_type in(" + string.Join(",", lx) + ");");
                // A second statement in the same command sets is_sync_data on every row of
                // ticket_config, whatever lx holds.
                strSql.Append(" update ticket_config set is_sync_data=" + (obj.is_sync_data ? 1 : 0) + ";");
                // True when the row count reported for the command is above zero.
                return SqLiteHelper.ExecuteNonQuery(strSql.ToString(), parameters.ToArray()) > 0;
            }
            catch (Exception e)
            {
                Log4NetManager.ErrorLog("TicketConfig_Sql执行异常", e);
                return false;
            }
        }

        /// <summary>
        /// 查询票据打印配置
        /// </summary>
        /// <returns>票据打印配置</returns>
        public TicketInfoModel Query(PreStyle style)
        {
            // Styles not listed below leave type at 0, and the query then looks for ticket_type 0.
            int type = 0;
            switch (style)
            {
                //POS消费
                case PreStyle.PosXF:
                //POS撤销
                case PreStyle.PosCX:
                //POS预授权 
                case PreStyle.PosYsq:
                //POS预授权撤销
                case PreStyle.PosYsqCx:
                //收款消费
                case PreStyle.ScanXf:
                    // For example, PreStyle.PosYsq falls through to here and gives the query
                    // "where ticket_type=1".
                    type = 1;
                    break;
                //POS退货  
                case PreStyle.PosTh:
                //预授权完成
                case PreStyle.PosYsqWc:
                //预授权完成撤销  
                case PreStyle.PosYsqWcCx:
                //退货
                case PreStyle.ScanTh:
                    // For example, PreStyle.ScanTh gives type 2 and reads the refund receipt
                    // settings.
                    type = 2;
                    break;
            }
            // Returned with default fields when no row has this type or reading fails.
            TicketInfoModel obj = new TicketInfoModel();
            try
            {
                string strSql = "SELECT * FROM ticket_config where ticket_type=" + type;
                DataTable dt = SqLiteHelper.ExecuteDataTable(strSql);
                // Only the first matching row is read.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Convert.ToInt32 on an empty cell throws. The catch below then returns obj as
                    // filled so far.
                    obj.ticket_type = Convert.ToInt32(dt.Rows[0]["ticket_type"].ToString());
                    obj.ticket_count = Convert.ToInt32(dt.Rows[0]["ticket_count"].ToString());
                    obj.merchant_custom = Convert.ToInt32(dt.Rows[0]["merchant_custom"].ToInt());
                    obj.is_qrcode = Convert.ToInt32(dt.Rows[0]["is_qrcode"].ToInt());
                    obj.is_remark = Convert.ToInt32(dt.Rows[0]["is_remark"].ToInt());
                    obj.remark_content = dt.Rows[0]["remark_content"].ToString();
                    obj.ticket_time = dt.Rows[0]["ticket_time"].ToString();
                    obj.merchant_custom_name = dt.Rows[0]["merchant_custom_name"].ToString();
                    obj.ticket_print_width = Convert.ToInt32(dt.Rows[0]["ticket_print_width"].ToInt());
                    obj.qrcode_width = dt.Rows[0]["qrcode_width"].ToString();
                    obj.is_discount = Convert.ToInt32(dt.Rows[0]["is_discount"].ToInt());
                    obj.body_font = dt.Rows[0]["body_font"].ToInt();
                    // A flag is true only when its stored value is exactly 1; a 2 or any other
                    // number reads as false.
                    obj.is_pay_status_font = dt.Rows[0]["is_pay_status_font"].ToInt() == 1;
                    obj.pay_status_font = dt.Rows[0]["pay_status_font"].ToInt();
                    obj.is_money_font = dt.Rows[0]["is_money_font"].ToInt() == 1;
                    obj.money_font = dt.Rows[0]["money_font"].ToInt();
                    obj.is_remark_font = dt.Rows[0]["is_remark_font"].ToInt() == 1;
                    obj.remark_font = dt.Rows[0]["remark_font"].ToInt();
                    obj.is_header = dt.Rows[0]["is_header"].ToInt() == 1;
                    obj.header_content = dt.Rows[0]["header_content"].ToString();
                    obj.is_merchant_qrcode = dt.Rows[0]["is_merchant_qrcode"].ToInt() == 1;
                    obj.merchant_qrcode_title = dt.Rows[0]["merchant_qrcode_title"].ToString();
                    obj.merchant_qrcode_content = dt.Rows[0]["merchant_qrcode_content"].ToString();
                    obj.merchant_qrcode_width = dt.Rows[0]["merchant_qrcode_width"].ToInt();

                    obj.is_print_merchant_name = dt.Rows[0]["is_print_merchant_name"].ToInt() == 1;
                    obj.is_print_merchant_no = dt.Rows[0]["is_print_merchant_no"].ToInt() == 1;
                    obj.is_print_busness_type = dt.Rows[0]["is_print_busness_type"].ToInt() == 1;
                    obj.is_print_cashier = dt.Rows[0]["is_print_cashier"].ToInt() == 1;
                    obj.is_print_terminal_name = dt.Rows[0]["is_print_terminal_name"].ToInt() == 1;
                    obj.is_print_terminal_no = dt.Rows[0]["is_print_terminal_no"].ToInt() == 1;
                    obj.is_sync_data = dt.Rows[0]["is_sync_data"].ToInt() == 1;
                    obj.leave_blank_num = dt.Rows[0]["leave_blank_num"].ToInt();
                }
            }
            catch (Exception e)
            {
                Log4NetManager.ErrorLog("读取小票配置失败", e);
            }
            return obj;
        }

        /// <summary>
        /// 重置票据打印配置
        /// </summary>
        /// <param name="lx">票据类型</param>
        /// <returns></returns>
        public bool Clear(int lx)
        {
            // Resets only the seven columns below for one ticket type, leaving font, header,
            // merchant QR and print-item settings as they are.
            string strSql = @"UPDATE ticket_config SET
                           ticket_count = 1,
                           merchant_custom=0,
                           is_qrcode = 0,
                           is_remark = 0,
                           remark_content = '',
                           ticket_time = 3,
                           merchant_custom_name=''
                     WHERE ticket_type ="+lx;
            // There is no try/catch here, so a SQL failure reaches the caller as an exception;
            // false means no row has this ticket type.
            return SqLiteHelper.ExecuteNonQuery(strSql) > 0;
        }
    }
}
