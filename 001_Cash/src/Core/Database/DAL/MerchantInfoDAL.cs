/*
 * Reads and updates the merchant, store, terminal, access token and OEM settings kept in the
 * SQLite table merchant_info. Query maps the first row to a MerchantInfoModel and turns the JSON
 * text in oem_info into an oem_info object. Update writes back only the fields that are set and
 * serialises oem_info back to JSON. Both methods catch and log exceptions instead of throwing.
 */
using Cash.LogManager;
using Cash.Model.PCModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace Cash.Core.Database.DAL
{
    class MerchantInfoDAL
    {
        public MerchantInfoModel Query()
        {
            // Created before the query so the method never returns null. When the table is empty
            // or reading fails, the caller gets a model with its default field values.
            MerchantInfoModel returnInfo = new MerchantInfoModel();

            try
            {
                string sql = "select * from merchant_info";
                DataTable dt = SqLiteHelper.ExecuteDataTable(sql);
                // Only the first row is read and any other rows are ignored; the query has no
                // ordering.
                if (dt != null && dt.Rows.Count > 0)
                {
                    returnInfo.merchant_no = dt.Rows[0]["merchant_no"].ToString();
                    returnInfo.merchant_name = dt.Rows[0]["merchant_name"].ToString();
                    returnInfo.merchant_person = dt.Rows[0]["merchant_person"].ToString();
                    returnInfo.merchant_phone = dt.Rows[0]["merchant_phone"].ToString();

                    returnInfo.login_phone= dt.Rows[0]["login_phone"].ToString();
                    returnInfo.storeid = dt.Rows[0]["store_id"].ToString();
                    returnInfo.store_name = dt.Rows[0]["store_name"].ToString();
                    returnInfo.terminal_no = dt.Rows[0]["terminal_no"].ToString();
                    returnInfo.access_token = dt.Rows[0]["access_token"].ToString();
                    returnInfo.is_oem = dt.Rows[0]["is_oem"].ToString();
                    // oem_info is deserialised only when the column holds text; an empty or NULL
                    // value leaves the model's oem_info at its default. Malformed JSON throws, and
                    // the catch then returns the fields filled so far.
                    if (!string.IsNullOrEmpty(dt.Rows[0]["oem_info"]?.ToString()))
                    {
                        returnInfo.oem_info = JsonConvert.DeserializeObject<oem_info>(dt.Rows[0]["oem_info"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("商户信息查询异常", ex);
            }
            return returnInfo;
        }

        /// <summary>
        /// 修改门店相关信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Update(MerchantInfoModel obj)
        {
            try
            {
                // Only non-empty string fields and a non-null oem_info are added to the SET list,
                // so a blank field leaves the stored column unchanged and an empty string can't be
                // written through this method.
                StringBuilder sql = new StringBuilder();
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                sql.Append("update merchant_info set ");
                if (!string.IsNullOrEmpty(obj.merchant_no))
                {
                    sql.Append("merchant_no = @merchant_no,");
                    parameters.Add(new SQLiteParameter("@merchant_no", obj.merchant_no));
                }
                if (!string.IsNullOrEmpty(obj.merchant_name))
                {
                    sql.Append("merchant_name = @merchant_name,");
                    parameters.Add(new SQLiteParameter("@merchant_name", obj.merchant_name));
                }
                if (!string.IsNullOrEmpty(obj.merchant_person))
                {
                    sql.Append("merchant_person = @merchant_person,");
                    parameters.Add(new SQLiteParameter("@merchant_person", obj.merchant_person));
                }
                if (!string.IsNullOrEmpty(obj.merchant_phone))
                {
                    sql.Append("merchant_phone = @merchant_phone,");
                    parameters.Add(new SQLiteParameter("@merchant_phone", obj.merchant_phone));
                }
                if (!string.IsNullOrEmpty(obj.login_phone))
                {
                    sql.Append("login_phone = @login_phone,");
                    parameters.Add(new SQLiteParameter("@login_phone", obj.login_phone));
                }
                if (!string.IsNullOrEmpty(obj.storeid))
                {
                    sql.Append("store_id = @store_id,");
                    parameters.Add(new SQLiteParameter("@store_id", obj.storeid));
                }
                if (!string.IsNullOrEmpty(obj.store_name))
                {
                    sql.Append("store_name = @store_name,");
                    parameters.Add(new SQLiteParameter("@store_name", obj.store_name));
                }
                if (!string.IsNullOrEmpty(obj.terminal_no))
                {
                    sql.Append("terminal_no = @terminal_no,");
                    parameters.Add(new SQLiteParameter("@terminal_no", obj.terminal_no));
                }
                if (!string.IsNullOrEmpty(obj.access_token))
                {
                    sql.Append("access_token = @access_token,");
                    parameters.Add(new SQLiteParameter("@access_token", obj.access_token));
                }
                if (!string.IsNullOrEmpty(obj.is_oem))
                {
                    sql.Append("is_oem = @is_oem,");
                    parameters.Add(new SQLiteParameter("@is_oem", obj.is_oem));
                }
                if (obj.oem_info != null)
                {
                    sql.Append("oem_info = @oem_info,");
                    parameters.Add(new SQLiteParameter("@oem_info", JsonConvert.SerializeObject(obj.oem_info)));
                }

                // TrimEnd drops the comma after the last assignment. The statement has no WHERE
                // clause, so it updates every row of merchant_info, in line with Query treating
                // the table as one row. True when a row changed.
                return SqLiteHelper.ExecuteNonQuery(sql.ToString().TrimEnd(','), parameters.ToArray()) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }
    }
}
