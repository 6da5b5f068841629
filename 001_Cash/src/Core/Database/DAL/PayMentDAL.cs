/*
 * Loads and saves the payment and refund settings held in the SQLite table payment_config: voice
 * prompt, large-payment threshold, printing switches, scan and success timings, and rounding.
 * Query maps the first row to a PayConfigModel. Update writes the model back and stores each bool
 * as the text "1" or "0".
 */
using Cash.Core.Extend;
using Cash.LogManager;
using Cash.Model.PCModel;
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Collections.Generic;

namespace Cash.Core.Database.DAL
{
    class PayMentDAL
    {
        public PayConfigModel Query()
        {
            // Returned even when the table is empty or reading fails, so callers get defaults
            // rather than null. A read error after some fields are set returns the partly filled
            // model.
            PayConfigModel returnInfo = new PayConfigModel();
            try
            {
                string sql = "select * from payment_config";
                DataTable dt = SqLiteHelper.ExecuteDataTable(sql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // id is parsed with Int32.Parse, so a non-numeric value throws and is handled
                    // by the catch below.
                    returnInfo.id = Int32.Parse(dt.Rows[0]["id"].ToString());
                    returnInfo.voice_status = dt.Rows[0]["voice_status"].ToBool();
                    returnInfo.voice_size = dt.Rows[0]["voice_size"].ToString();
                    returnInfo.big_pay = dt.Rows[0]["big_pay"].ToBool();
                    // An empty big_pay_fee falls back to "50000"; any stored value, including one
                    // that is not a number, is passed through unchanged.
                    string fee = dt.Rows[0]["big_pay_fee"].ToString();
                    if (string.IsNullOrEmpty(fee))
                    {
                        returnInfo.big_pay_fee = "50000";
                    }
                    else
                    {
                        returnInfo.big_pay_fee = fee;
                    }
                    returnInfo.receivable_printer = dt.Rows[0]["receivable_printer"].ToBool();
                    returnInfo.refund_printer = dt.Rows[0]["refund_printer"].ToBool();
                    returnInfo.pre_print = dt.Rows[0]["pre_print"].ToBool();
                    returnInfo.output_paycode = dt.Rows[0]["output_paycode"].ToBool();
                    returnInfo.pay_close_success = dt.Rows[0]["pay_close_success"].ToBool();
                    returnInfo.scan_code_time = dt.Rows[0]["scan_code_time"].ToString();
                    returnInfo.pay_success_time = dt.Rows[0]["pay_success_time"].ToString();
                    returnInfo.nomoney_open_simple = dt.Rows[0]["nomoney_open_simple"].ToBool();
                    returnInfo.round_set= dt.Rows[0]["round_set"].ToString();

                }
                return returnInfo;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("读取收退款配置失败", ex);
            }
            return returnInfo;
        }

        /// <summary>
        /// 更新收退款配置
        /// </summary>
        /// <param name="payConfig"></param>
        /// <returns></returns>
        public bool Update(PayConfigModel payConfig)
        {

            try
            {
                StringBuilder sql = new StringBuilder();
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                // The columns that are always written come first. big_pay and voice_status are
                // appended afterwards, each with its dependent value only when it is switched on.
                sql.Append(@"update payment_config set receivable_printer=@receivable_printer
                        ,refund_printer=@refund_printer,pre_print=@pre_print,
                        pay_close_success=@pay_close_success,output_paycode=@output_paycode,
                        scan_code_time=@scan_code_time,pay_success_time=@pay_success_time,
                        nomoney_open_simple=@nomoney_open_simple,round_set=@round_set");
                // Convert.ToInt16 turns true into 1 and false into 0, and ToString makes that the
                // text "1" or "0".
                parameters.Add(new SQLiteParameter("@receivable_printer", Convert.ToInt16(payConfig.receivable_printer).ToString()));
                parameters.Add(new SQLiteParameter("@refund_printer", Convert.ToInt16(payConfig.refund_printer).ToString()));
                parameters.Add(new SQLiteParameter("@pre_print", Convert.ToInt16(payConfig.pre_print).ToString()));
                parameters.Add(new SQLiteParameter("@pay_close_success", Convert.ToInt16(payConfig.pay_close_success).ToString()));
                parameters.Add(new SQLiteParameter("@output_paycode", Convert.ToInt16(payConfig.output_paycode).ToString()));
                parameters.Add(new SQLiteParameter("@scan_code_time", payConfig.scan_code_time ?? string.Empty));
                parameters.Add(new SQLiteParameter("@pay_success_time", payConfig.pay_success_time ?? string.Empty));
                parameters.Add(new SQLiteParameter("@nomoney_open_simple", Convert.ToInt16(payConfig.nomoney_open_simple).ToString()));
                parameters.Add(new SQLiteParameter("@round_set", payConfig.round_set ?? string.Empty));
                // big_pay_fee is written only when big_pay is true, so switching large payments
                // off keeps the stored fee. Example: with big_pay false, " ,big_pay=@big_pay" is
                // appended and bound to "0", and big_pay_fee is left untouched.
                if (payConfig.big_pay)
                {
                    sql.Append(@" ,big_pay=@big_pay,big_pay_fee=@big_pay_fee");
                    parameters.Add(new SQLiteParameter("@big_pay", Convert.ToInt16(payConfig.big_pay).ToString()));
                    parameters.Add(new SQLiteParameter("@big_pay_fee", payConfig.big_pay_fee ?? string.Empty));
                }
                else
                {
                    sql.Append(@" ,big_pay=@big_pay");
                    parameters.Add(new SQLiteParameter("@big_pay", Convert.ToInt16(payConfig.big_pay).ToString()));
                }
                // voice_size follows the same rule: it is written only while voice_status is true.
                if (payConfig.voice_status)
                {
                    sql.Append(@" ,voice_status=@voice_status,voice_size=@voice_size");
                    parameters.Add(new SQLiteParameter("@voice_status", Convert.ToInt16(payConfig.voice_status).ToString()));
                    parameters.Add(new SQLiteParameter("@voice_size", payConfig.voice_size ?? string.Empty));
                }
                else
                {
                    sql.Append(@" ,voice_status=@voice_status");
                    parameters.Add(new SQLiteParameter("@voice_status", Convert.ToInt16(payConfig.voice_status).ToString()));
                }

                // There is no WHERE clause, so every payment_config row is updated. True when at
                // least one row changed; false after a logged exception.
                return SqLiteHelper.ExecuteNonQuery(sql.ToString(), parameters.ToArray()) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("修改收退款开关失败", ex);
            }
            return false;
        }

    }
}
