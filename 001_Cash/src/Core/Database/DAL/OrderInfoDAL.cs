/*
 * Keeps a local SQLite record of payment orders in order_info, keyed by out_trade_no, with flags
 * for whether the receipt was printed, the voice prompt played and the order pushed. Query and
 * LastTicket map one row to an OrderModel through the ToInt and ToBool extensions. OrderIsExists
 * checks whether a trade number is stored, Insert adds a row, and UpdateAgainPrint marks an order
 * as printed.
 */
using Cash.Core.Extend;
using Cash.LogManager;
using Cash.Model.PCModel;
using System;
using System.Data;
using System.Data.SQLite;

namespace Cash.Core.Database.DAL
{
    class OrderInfoDAL
    {
        public OrderModel Query(string out_trade_no)
        {
            // A missing order or a read error gives an OrderModel with default values, never null,
            // so a missing order has to be recognised from its field values rather than by a null
            // check.
            OrderModel model = new OrderModel();
            try
            {
                string sql = "SELECT * FROM order_info where out_trade_no=@out_trade_no";
                DataTable dt = SqLiteHelper.ExecuteDataTable(sql, new SQLiteParameter("@out_trade_no", out_trade_no ?? string.Empty));
                if (dt != null && dt.Rows.Count > 0)
                {
                    model.id = dt.Rows[0]["id"].ToInt();
                    model.merchant_no = dt.Rows[0]["merchant_no"].ToString();
                    model.out_trade_no = dt.Rows[0]["out_trade_no"].ToString();
                    model.terminal_trace = dt.Rows[0]["terminal_trace"].ToString();
                    model.terminal_time = dt.Rows[0]["terminal_time"].ToString();
                    model.order_type = dt.Rows[0]["order_type"].ToInt();
                    model.pre_status = dt.Rows[0]["pre_status"].ToInt();
                    model.is_print = dt.Rows[0]["is_print"].ToBool();
                    model.is_play = dt.Rows[0]["is_play"].ToBool();
                    model.is_push = dt.Rows[0]["is_push"].ToBool();
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("读取订单失败", ex);
            }
            return model;
        }

        /// <summary>
        /// 获取最近打印的小票
        /// </summary>
        /// <returns></returns>
        public OrderModel LastTicket()
        {
            // Picks the newest printed order by add_time for the merchant in the first
            // merchant_info row. cast(is_print as int) lets the flag match whether it was stored
            // as text or as a number. Unlike Query this has no catch, so a database error reaches
            // the caller; no match gives a default OrderModel.
            string sql = " select * from order_info where cast(is_print as int)=1 and merchant_no=(select merchant_no from merchant_info limit 1) order by add_time desc limit 1";
            DataTable dt = SqLiteHelper.ExecuteDataTable(sql);
            OrderModel model = new OrderModel();
            if (dt != null && dt.Rows.Count > 0)
            {
                model.id = dt.Rows[0]["id"].ToInt();
                model.merchant_no = dt.Rows[0]["merchant_no"].ToString();
                model.out_trade_no = dt.Rows[0]["out_trade_no"].ToString();
                model.terminal_trace = dt.Rows[0]["terminal_trace"].ToString();
                model.terminal_time = dt.Rows[0]["terminal_time"].ToString();
                model.order_type = dt.Rows[0]["order_type"].ToInt();
                model.pre_status = dt.Rows[0]["pre_status"].ToInt();
                model.is_print = dt.Rows[0]["is_print"].ToBool();
                model.is_play = dt.Rows[0]["is_play"].ToBool();
                model.is_push = dt.Rows[0]["is_push"].ToBool();
            }
            return model;
        }


        /// <summary>
        /// 订单号是否存在
        /// </summary>
        /// <returns></returns>
        public bool OrderIsExists(string out_trade_no)
        {
            // Selects only id, because only the existence of a row matters; a null trade number is
            // searched as an empty string.
            string sql = "SELECT id FROM order_info where out_trade_no=@out_trade_no";
            DataTable dt = SqLiteHelper.ExecuteDataTable(sql, new SQLiteParameter("@out_trade_no", out_trade_no ?? string.Empty));
            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存订单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(OrderModel model)
        {
            try
            {
                string sql = @"insert into order_info(merchant_no,out_trade_no,terminal_trace,terminal_time,order_type,
                            pre_status,is_print,is_play,is_push,add_time)
                values(@merchant_no,@out_trade_no,@terminal_trace,@terminal_time,@order_type,@pre_status,@is_print,@is_play,@is_push,@add_time)";
                // String fields are bound with null turned into an empty string, the three flags
                // are bound as bool values, and add_time is bound as the text from
                // Convert.ToString.
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@merchant_no", model.merchant_no ?? string.Empty),
                    new SQLiteParameter("@out_trade_no", model.out_trade_no ?? string.Empty),
                    new SQLiteParameter("@terminal_trace", model.terminal_trace ?? string.Empty),
                    new SQLiteParameter("@terminal_time", model.terminal_time ?? string.Empty),
                    new SQLiteParameter("@order_type", model.order_type),
                    new SQLiteParameter("@pre_status", model.pre_status),
                    new SQLiteParameter("@is_print", model.is_print),
                    new SQLiteParameter("@is_play", model.is_play),
                    new SQLiteParameter("@is_push", model.is_push),
                    new SQLiteParameter("@add_time", Convert.ToString(model.addtime))
                };
                // True when the row was written; an exception such as a constraint failure is
                // logged and gives false.
                return SqLiteHelper.ExecuteNonQuery(sql, parameters) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("订单写入失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 订单重打印
        /// </summary>
        /// <returns></returns>
        public bool UpdateAgainPrint(string out_trade_no)
        {
            try
            {
                string sql = "update order_info set is_print='1' where out_trade_no=@out_trade_no";
                // The trade number is trimmed before binding, so " 123 " is looked up as "123". A
                // null argument throws here, and the catch returns false.
                string tradeNo = out_trade_no.Trim();
                DataTable dt = SqLiteHelper.ExecuteDataTable(sql, new SQLiteParameter("@out_trade_no", tradeNo));
                // Sets is_print to the text '1', which the cast in LastTicket turns into 1; true
                // when a row changed.
                return SqLiteHelper.ExecuteNonQuery(sql, new SQLiteParameter("@out_trade_no", tradeNo)) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("订单重打印标识更新失败", ex);
                return false;
            }
        }
    }
}
