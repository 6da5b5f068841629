/*
 * Builds day-end report rows of sold items for the current pharmacy, either from the local SQLite
 * tables or from a remote endpoint. It then appends one extra row for whole-order rounding.
 * GetSalesForReportDay is the entry point: it picks the source, turns any exception into the out
 * message, sums rounding in a way that depends on the source, and never returns null. GetMatCommon
 * is a separate lookup of a material's common name.
 */
using Cash.Configuration;
using Cash.Entity;
using Cash.Support.Data;
using Cash.Support.Net;
using Cash.Resources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using NLog;

namespace Cash.Core.Sales
{
    /// <summary>
    /// 日结报表逻辑服务
    /// </summary>
    public static class ReportDayService
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 查询本地数据库
        /// </summary>
        /// <param name="casher">收银员ID</param>
        /// <param name="salesType">销售单类型</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="code">销售单号</param>
        /// <returns></returns>
        private static List<ReportDayItem> GetSalesLocal(int casher, string salesType, DateTime startTime, DateTime endTime, string code)
        {
            // Both time bounds are inclusive. They are passed as text in "yyyy-MM-dd HH:mm:ss"
            // form and compared with s.orderDate.
            List<DbParameter> list = new List<DbParameter>
              {
                 DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                 DatabaseProvider.GetDbParameter(startTime.ToString("yyyy-MM-dd HH:mm:ss"), "@startTime"),
                 DatabaseProvider.GetDbParameter(endTime.ToString("yyyy-MM-dd HH:mm:ss"), "@endTime")
              };
            // Code is shown only when upState is '1', and total is multiplied by tieshu. round,
            // ixbenexOff and yunRebatePh are filled only on the sale's lowest-id item and are 0 on
            // the others, so summing over rows counts each sale once. ixbenexGift gets one label
            // when ixbenexOff is 0 and yunRebatePh is positive, another when both are positive,
            // and is empty otherwise.
            StringBuilder selectStr = new StringBuilder(
                @"select 
                                    (case s.upState when '1' then s.code else '' end) as code,
                                    s.salesType, 
                                    s.salesModel,
                                    s.orderDate as orderDate,
                                    si.matCode,
                                    si.matName,
                                    m.commonName,
                                    si.unitName,
                                    si.spec,
                                    si.manufName,
                                    si.batchNum,
                                    s.tieshu as repeat,
                                    si.amount,
                                    si.price,
                                    si.total * s.tieshu as total,
                                    si.saler,
                                    u.fullName as salerName,
                                    s.orderOff,
                                    si.off as matOff,
                                    si.piats,
                                    (case si.id=(select id from t_sales_item where salesId=s.id order by id limit 1) when 1 then s.round else 0 end) as round,
                                    (case si.id=(select id from t_sales_item where salesId=s.id order by id limit 1) when 1 then s.ixbenexOff else 0 end) as ixbenexOff,
                                    (case si.id=(select id from t_sales_item where salesId=s.id order by id limit 1) when 1 then s.yunRebatePh else 0 end) as yunRebatePh,
                                    (case when si.id=(select id from t_sales_item where salesId=s.id order by id limit 1) and ixbenexOff=0 and yunRebatePh>0 then '是' 
			                                    when si.id=(select id from t_sales_item where salesId=s.id order by id limit 1) and ixbenexOff>0 and yunRebatePh>0 then '否' 
			                                    else '' end) as ixbenexGift ");
            // Deleted sales are excluded. The left join to t_user keeps rows whose saler has no
            // user record.
            StringBuilder whereStr = new StringBuilder(
                @"from 
                                    t_sales as s
                                    join t_sales_item as si on s.id = si.salesId
                                    join t_material as m on m.id = si.matId
                                    left join t_user as u on si.saler = u.id
                                    where s.isDelete = 0 
                                    and s.pharmacyId = @pharmacyId
                                    and s.orderDate >=@startTime
                                    and s.orderDate <=@endTime ");
            // Each optional filter adds its own clause and parameter: casher only when it is above
            // 0, salesType and code only when they are non-empty.
            if (casher > 0)
            {
                whereStr.Append(" and s.casher = @casher ");
                list.Add(DatabaseProvider.GetDbParameter(casher, "@casher"));
            }

            if (!string.IsNullOrEmpty(salesType))
            {
                whereStr.Append(" and s.salesType = @salesType ");
                list.Add(DatabaseProvider.GetDbParameter(salesType, "@salesType"));
            }
            if (!string.IsNullOrEmpty(code))
            {
                whereStr.Append(" and s.code = @code ");
                list.Add(DatabaseProvider.GetDbParameter(code, "@code"));
            }

            // When IsDa is set, any sale containing even one material whose isSubmit is not '1' is
            // dropped entirely.
            if (GlobalState.IsDa)
            {
                whereStr.Append(
                    @" and s.id not in 
                                     (
                                        select distinct si2.salesId from t_sales_item as si2 join t_material as m2 on si2.matId = m2.id where m2.isSubmit != '1'
                                     ) ");
            }

            List<ReportDayItem> items = new List<ReportDayItem>();
            // The select text ends in a space, so appending the from/where text directly forms
            // valid SQL.
            var itemsLocal = SqliteQueryRunner.QueryForObjectList<ReportDayItem>(selectStr.Append(whereStr).ToString(), list.ToArray());
            items.AddRange(itemsLocal);
            return items;
        }


        /// <summary>
        /// 通过接口调用获取在线数据
        /// </summary>
        private static List<ReportDayItem> GetSalesOnline(int casher, string salesType, DateTime startTime, DateTime endTime, string code)
        {
            // Every filter is sent as a form field, even when unused. A casher of 0 is sent as
            // "0".
            FormData formData = new FormData();
            formData.Add("fromTime", startTime.ToString("yyyy-MM-dd HH:mm:ss"));
            formData.Add("toTime", endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            formData.Add("salesCode", code);
            formData.Add("salesType", salesType);
            formData.Add("casherId", casher.ToString());

            try
            {
                // An empty response gives an empty list. Exceptions are logged and rethrown, and
                // GetSalesForReportDay catches them.
                var json = NetworkProvider.DownloadString(ApiUrlResource.GetReportDaySalesData, formData, 20000);
                if (!string.IsNullOrEmpty(json))
                {
                    // A JSON body of null deserializes to null, which the caller handles the same
                    // way as a failure.
                    return JsonConvert.DeserializeObject<List<ReportDayItem>>(json);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "在线获取日结报表数据失败", ex.Message, ex.StackTrace);
                throw;
            }
            return new List<ReportDayItem>();
        }

        /// <summary>
        /// 获取销售单
        /// </summary>
        /// <param name="islocal">数据库选择：true,则查询本地数据库，false则查询在线数据库</param>
        /// <param name="casher">收银员ID</param>
        /// <param name="salesType">销售单类型</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="code">销售单号</param>
        /// <param name="message">出错时的错误信息</param>
        /// <returns></returns>
        public static List<ReportDayItem> GetSalesForReportDay(bool islocal, int casher, string salesType, DateTime startTime, DateTime endTime, string code, out string message)
        {
            // The message stays empty unless fetching the rows throws.
            message = string.Empty;
            List<ReportDayItem> salesItems = null;
            try
            {
                salesItems = islocal ? GetSalesLocal(casher, salesType, startTime, endTime, code) : GetSalesOnline(casher, salesType, startTime, endTime, code);
            }
            catch (Exception ex)
            {
                // After a failure, salesItems stays null. The method then returns an empty list
                // with the message set and no rounding row.
                message = ex.Message;
            }
            //取出订单整单抹零金额
            decimal roundMoney = 0.00m;
            if (salesItems != null && salesItems.Count > 0)
            {
                // Online data: Round is taken once per distinct (Code, Round) pair, so a sale's
                // rounding is not counted once per item. Local data carries Round only on the
                // first item of each sale, so it is summed over all items.
                var sortedSales = from item in salesItems
                                  group item by new { item.Code, item.Round } into groups
                                  select groups;
                // For example, an online sale with Round 0.3 repeated on three items forms one
                // (Code, Round) group and adds 0.3. The same sale read locally has 0.3 only on its
                // first item, so summing every row also gives 0.3.
                roundMoney += islocal
                    ? salesItems.Sum(item => item.Round ?? decimal.Zero)
                    : sortedSales.Sum(item => item.Key.Round ?? decimal.Zero);
            }

            //有抹零金额，将整单抹零金额加入到订单中
            if (roundMoney > decimal.Zero)
            {
                // A row is added only for a positive sum. The amount is positive when salesType
                // equals the literal checked here and negative for any other type, including none.
                ReportDayItem itemRound = new ReportDayItem
                {
                    MatName = "整单抹零",
                    Total = "退货".Equals(salesType) ? roundMoney : -roundMoney
                };
                salesItems?.Add(itemRound);
            }

            // Never null, so callers can bind the result directly.
            return salesItems ?? new List<ReportDayItem>();

        }

        /// <summary>
        /// 取出药品的通用名
        /// </summary>
        /// <param name="id">药品ID</param>
        /// <param name="matCode">药品编码</param>
        /// <returns>药品通用名</returns>
        public static string GetMatCommon(int id, string matCode)
        {
            // The id argument is bound to @pid and matched against pharmacyId, so it picks the
            // pharmacy, while matCode picks the material.
            DbParameter[] parameters = {
                DatabaseProvider.GetDbParameter(id,"@pid"),
                DatabaseProvider.GetDbParameter(matCode,"@code")
                                       };
            return SqliteQueryRunner.QueryForScalar<string>
                (" select commonName from t_material where pharmacyId = @pid and matCode = @code ",
                parameters);
        }
    }
}
