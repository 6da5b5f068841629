/*
 * Gathers locally stored sales for one pharmacy and time window from SQLite and posts each sale to
 * the platform as JSON. GetSales returns flat lists of headers, header vices, items, item vices,
 * payments, prescriptions, prescription items and promotions, keyed by the constants below.
 * UploadSalesOrder(Dictionary) attaches those children to their headers by id and uploads the
 * orders one at a time. Each outcome is written to t_sales_upLog, and on success the returned code
 * is stored on the local sale. GlobalState.CurrentPharmacy scopes every query and decides how
 * prescriptions are attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Cash.Configuration;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.Resources;
using Cash.Support.Data;
using Cash.Support.Net;
using NLog;

namespace Cash.Core.Sales
{
    public static class SalesUploadService
    {
        #region 数据键
        /// <summary>
        /// Keys shared by GetSales and UploadSalesOrder. The upload casts each value back to a
        /// concrete List of the matching entity type, so a dictionary built elsewhere must use
        /// these keys with List&lt;T&gt; values or the casts throw.
        /// </summary>
        public const string SALESORDER = "head";
        public const string SALESORDERVICE = "headVice";
        public const string SALESITEMS = "items";
        public const string SALESITEMVICES = "itemVices";
        public const string PAYMENTS = "payments";
        public const string RX = "Rx";
        public const string RXITEM = "RxItem";
        public const string PROMOTIONS = "promotions";

        #endregion

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        #region 上传销售单
        /// <summary>
        /// Runs eight queries with one shared parameter set and the same filter: upState, not
        /// deleted, current pharmacy, and an inclusive time window on createDate when isSalesUp is
        /// true or on orderDAte otherwise. Only the two fixed column names are formatted into the
        /// SQL. Lists are empty, never null, when nothing matches.
        /// </summary>
        public static Dictionary<string, IList> GetSales(DateTime startTime, DateTime endTime, bool upState, bool isDa, bool isSalesUp = false)
        {
            var salesOrders = new List<SalesOrder>();
            var salesVices = new List<SalesOrderVice>();
            var salesItems = new List<SalesItem>();
            var salesItemVices = new List<SalesItemVice>();
            var salesPayments = new List<SalesPayment>();
            var rxes = new List<Rx>();
            var registerItems = new List<RegisterItem>();
            var promotions = new List<SalesPromotion>();
            // The dictionary holds the same list instances that are filled below, so the AddRange
            // calls populate the returned lists.
            var dict = new Dictionary<string, IList>
            {
                {SalesUploadService.SALESORDER,salesOrders},
                {SalesUploadService.SALESORDERVICE,salesVices},
                {SalesUploadService.SALESITEMS,salesItems},
                {SalesUploadService.SALESITEMVICES,salesItemVices},
                {SalesUploadService.PAYMENTS,salesPayments},
                {SalesUploadService.RX,rxes},
                {SalesUploadService.RXITEM,registerItems},
                {SalesUploadService.PROMOTIONS,promotions}
            };
            // This one array is passed to every query, so each query must use the same four
            // parameter names.
            var parameters = new[]
            {
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                DatabaseProvider.GetDbParameter(startTime, "@startTime"),
                DatabaseProvider.GetDbParameter(endTime, "@endTime"),
                 DatabaseProvider.GetDbParameter(@upState, "@upState")
            };

            //sales
            string sqlsql = string.Format(@"select s.id,s.pharmacyId,(case s.upState='1' when 1 then s.code else '' end)as code,s.posNum
            ,s.vipCode,s.salesType,s.salesModel,s.casher,s.casherName,s.allOff,s.round,s.total,s.createDate,s.upState,s.tieshu,s.timeStamp
            ,s.orderDate,s.orderOff,s.rowCount,s.ixbenexCode,s.ixbenexOff,s.yunRebatePh,s.yunPromType,s.isOnline,s.isComplement,s.remark
            ,(s.total+s.round)/s.orderOff as salesTotal,u.upTime,u.failError,s.evipId,s.evipActivityId,s.evipCardCode
            from t_sales s
            left join t_sales_upLog u on s.id=u.salesid
            left join 
            (
                select salesid,min(b.isSubmit) as isSubmit 
                from t_sales_item a 
                left join t_material b on a.matid=b.id 
                group by salesid
            ) as i on s.id=i.salesid 
            where isSubmit='1' 
            and s.upState = @upState 
            and s.isDelete=0 
            and s.pharmacyId = @pharmacyId 
            and s.{0}>=@startTime 
            and s.{1}<=@endTime ", isSalesUp ? "createDate" : "orderDAte", isSalesUp ? "createDate" : "orderDAte");
            // With isDa the header query keeps only orders whose lowest material isSubmit across
            // their items is '1'; orders with no items get a null from the left join and drop out.
            // The child queries are not narrowed this way, and children whose header was not
            // returned are never attached during upload. The code column is blank unless upState
            // is '1'. salesTotal is (total+round)/orderOff, e.g. (98.5+0.5)/0.9 = 110; SQLite
            // yields NULL when orderOff is 0.
            IList<SalesOrder> orders = SqliteQueryRunner.QueryForObjectList<SalesOrder>(isDa ? sqlsql : @"select s.id,s.pharmacyId,(case s.upState='1' when 1 then s.code else '' end)as code,s.posNum
            ,s.vipCode,s.salesType,s.salesModel,s.casher,s.casherName,s.allOff,s.round,s.total,s.createDate,s.upState,s.tieshu,s.timeStamp
            ,s.orderDate,s.orderOff,s.rowCount,s.ixbenexCode,s.ixbenexOff,s.yunRebatePh,s.yunPromType,s.isOnline,s.isComplement,s.remark
            ,(s.total+s.round)/s.orderOff as salesTotal,u.upTime,u.failError,s.evipId,s.evipActivityId,s.evipCardCode
            from t_sales s 
            left join t_sales_upLog u on s.id=u.salesid 
            where s.upState = @upState 
            and s.isDelete=0 
            and s.pharmacyId = @pharmacyId 
            and s." + (isSalesUp ? "createDate" : "orderDAte") + @">=@startTime
            and s." + (isSalesUp ? "createDate" : "orderDAte") + @"<=@endTime ", parameters, CommandType.Text);
            salesOrders.AddRange(orders);
            //销售单附属信息
            IList<SalesOrderVice> vices = SqliteQueryRunner.QueryForObjectList<SalesOrderVice>(string.Format(@"select sv.*
            from t_sales s 
            join t_sales_vice sv on s.id = sv.id 
            where s.upState = @upState 
            and s.isDelete=0
            and s.pharmacyId = @pharmacyId  
            and s.{0} >= @startTime 
            and s.{1} <= @endTime ", isSalesUp ? "createDate" : "orderDAte", isSalesUp ? "createDate" : "orderDAte"), parameters, CommandType.Text);
            // Vice rows share the header's id, one-to-one, which is why the join is on sv.id.
            salesVices.AddRange(vices);

            //销售单商品
            IList<SalesItem> salesItem = SqliteQueryRunner.QueryForObjectList<SalesItem>(string.Format(@"select i.*,s.tieshu,sh.name as shelfName, m.commonName as matCommon,m.typeNum 
            from t_sales s 
            join t_sales_item i on s.id = i.salesId 
            left join t_shelf sh on sh.id = i.shelfId 
            left join t_material m on m.id = i.matid
            where s.upState = @upState 
            and s.isDelete=0
            and s.pharmacyId = @pharmacyId  
            and s.{0} >= @startTime 
            and s.{1} <= @endTime ", isSalesUp ? "createDate" : "orderDAte", isSalesUp ? "createDate" : "orderDAte"), parameters, CommandType.Text);
            salesItems.AddRange(salesItem);
            //销售单商品附属信息
            IList<SalesItemVice> itemVices = SqliteQueryRunner.QueryForObjectList<SalesItemVice>(string.Format(@"select siv.* 
            from t_sales s 
            join t_sales_item_vice siv on s.id = siv.salesId 
            where s.upState = @upState 
            and s.isDelete=0
            and s.pharmacyId = @pharmacyId  
            and s.{0} >= @startTime 
            and s.{1} <= @endTime ", isSalesUp ? "createDate" : "orderDAte", isSalesUp ? "createDate" : "orderDAte"), parameters, CommandType.Text);
            salesItemVices.AddRange(itemVices);

            //销售单支付
            IList<SalesPayment> payments = SqliteQueryRunner.QueryForObjectList<SalesPayment>(string.Format(@"select p.* 
            from t_sales s 
            inner join t_sales_payment p on s.id = p.salesId 
            where s.upState = @upState 
            and s.isDelete=0 
            and s.pharmacyId = @pharmacyId 
            and s.{0} >= @startTime 
            and s.{1} <= @endTime ", isSalesUp ? "createDate" : "orderDAte", isSalesUp ? "createDate" : "orderDAte"), parameters, CommandType.Text);
            salesPayments.AddRange(payments);

            //处方单
            IList<Rx> list = SqliteQueryRunner.QueryForObjectList<Rx>(string.Format(@"select l.* 
            from t_sales s 
            inner join t_prescriptionnew l on s.id = l.salesId 
            where s.upState = @upState 
            and s.isDelete=0 
            and s.pharmacyId = @pharmacyId 
            and s.{0}>=@startTime 
            and s.{1}<= @endTime ", isSalesUp ? "createDate" : "orderDAte", isSalesUp ? "createDate" : "orderDAte"), parameters, CommandType.Text);
            rxes.AddRange(list);
            //处方单详细信息
            IList<RegisterItem> registerItemList = SqliteQueryRunner.QueryForObjectList<RegisterItem>(string.Format(@"select l.* from t_sales s 
            inner join t_prescription_itemnew l on s.id = l.salesId 
            where s.upState = @upState 
            and s.isDelete=0 
            and s.pharmacyId = @pharmacyId 
            and s.{0}>=@startTime 
            and s.{1}<= @endTime ", isSalesUp ? "createDate" : "orderDAte", isSalesUp ? "createDate" : "orderDAte"), parameters, CommandType.Text);
            registerItems.AddRange(registerItemList);

            //促销信息
            var promotionsList = SqliteQueryRunner.QueryForObjectList<SalesPromotion>(string.Format(@"select l.* 
            from t_sales s 
            inner join t_sales_promotions l on s.id = l.salesId 
            where s.upState = @upState 
            and s.isDelete=0 
            and s.pharmacyId = @pharmacyId 
            and s.{0}>=@startTime 
            and s.{1}<= @endTime ", isSalesUp ? "createDate" : "orderDAte", isSalesUp ? "createDate" : "orderDAte"), parameters, CommandType.Text);
            promotions.AddRange(promotionsList);
            return dict;
        }
        #endregion
        
        //删除药品订单
        public static int DeleteOrder(int orderId)
        {
            // Soft delete: isDelete=1 hides the sale from every GetSales query. The pharmacy
            // filter means an id belonging to another pharmacy changes nothing.
            DbParameter[] parameters =
            {
                DatabaseProvider.GetDbParameter(orderId, "@orderId"),
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
            };
            return SqliteQueryRunner.SaveOrUpdate(@" update t_sales set isDelete=1 where pharmacyId = @pharmacyId and id = @orderId ",
                parameters);
        }

        /// <summary>
        /// Builds an object graph for each header from the flat lists produced by GetSales and
        /// uploads the orders in list order. Returns how many succeeded, e.g. 5 orders with 1
        /// failure gives 4.
        /// </summary>
        public static int UploadSalesOrder(Dictionary<string, IList> tempData)
        {
            var salesOrders = (List<SalesOrder>)tempData[SalesUploadService.SALESORDER];
            var salesVices = (List<SalesOrderVice>)tempData[SalesUploadService.SALESORDERVICE];
            var salesItems = (List<SalesItem>)tempData[SalesUploadService.SALESITEMS];
            var salesItemVices = (List<SalesItemVice>)tempData[SalesUploadService.SALESITEMVICES];
            var payMents = (List<SalesPayment>)tempData[SalesUploadService.PAYMENTS];
            var rxes = (List<Rx>)tempData[SalesUploadService.RX];
            var registerItems = (List<RegisterItem>)tempData[SalesUploadService.RXITEM];
            var promotions = (List<SalesPromotion>)tempData[SalesUploadService.PROMOTIONS];
            foreach (SalesOrder order in salesOrders)
            {
                //赋值销售单附属信息
                order.SalesOrderVice = salesVices.FirstOrDefault(i => i.id == order.Id);
                
                //赋值明细
                salesItems.Where(x => x.SalesId == order.Id).ToList().ForEach(x =>
                {
                    // Items are appended, so any already present on the order are kept alongside
                    // them.
                    order.Items.Add(x);
                });
                // RowCount is reset to the attached item count, so the row-count check in the
                // per-order upload passes for orders prepared here.
                order.RowCount = order.Items.Count;

                foreach (var orderItem in order.Items)
                {
                    //赋值明细附属信息
                    orderItem.SalesItemVice = salesItemVices.FirstOrDefault(i => i.id == orderItem.Id);
                    //明细促销信息
                    orderItem.Promotions.AddRange(promotions.Where(x => x.SalesId == order.Id && x.SalesItemId == orderItem.Id));
                }
                //赋值支付信息
                order.Payments.AddRange(payMents.Where(x => x.SalesId == order.Id));
                //赋值处方信息
                if (GlobalState.CurrentPharmacy.ChainType == PharmacyChainType.Chainstores)
                {
                    //连锁处方上传
                    order.Rxes.AddRange(rxes.Where(x => x.SalesId == order.Id));
                    //处方药品关系
                    foreach (var rx in order.Rxes)
                    {
                        //处方药品
                        rx.RegisterItems.AddRange(registerItems.Where(x => x.SalesId == order.Id && x.PrescriptionId.ToString() == rx.Id));
                    }
                }
                else
                {
                    // Chain stores match prescription items to a prescription by
                    // PrescriptionId.ToString() == rx.Id; other pharmacies match by HeadId ==
                    // rx.Id.
                    order.Rxes.AddRange(rxes.Where(x => x.SalesId == order.Id));
                    foreach (var rx in order.Rxes)
                    {
                        //处方药品
                        rx.RegisterItems.AddRange(registerItems.Where(x => x.SalesId == order.Id && x.HeadId == rx.Id));
                    }
                }
            }
            // Count forces the deferred Select, so every order is attempted in turn; a failed
            // order returns false and does not stop the rest.
            return salesOrders.Select(UploadSalesOrder).Count(x => x);
        }

        /// <summary>
        /// Uploads one assembled order and records the outcome in t_sales_upLog. Returns true only
        /// when the platform answers Success or SalesSuccessRxFail and the local updates finish
        /// without throwing. Every other outcome, including exceptions, returns false after writing
        /// a "0" log row.
        /// </summary>
        private static bool UploadSalesOrder(SalesOrder order)
        {
            // ProcId is composed of the processor id, client id and client file, joined by '|'.
            order.ProcId = string.Format("{0}|{1}|{2}", AppConfig.ProcessorId, SystemConfig.ClientId, SystemConfig.ClientFile);
            if (order.RowCount != order.Items.Count)
            {
                SaveUploadLog(order.Id, "0", "单据统计行数错误");
                Logger.Error(string.Format("结算异常单据统计行数错误,orderId:{0}", order.Id));
                return false;
            }
            try
            {
                bool result;
                // Non-chain pharmacies send at most the single prescription from
                // t_prescriptionChain in place of whatever was attached from the flat lists.
                if (GlobalState.CurrentPharmacy.ChainType != PharmacyChainType.Chainstores)
                {
                    order.Rxes.Clear();
                    Rx rx = GetRx(order.Id);
                    if (rx != null)
                    {
                        order.Rxes.Add(rx);
                    }
                }
                // Camel-cased property names and this fixed date pattern define the JSON sent as
                // salesJson; SendRx uses the same settings.
                var jsonSettings = new JsonSerializerSettings
                {
                    ContractResolver = new CamelCasePropertyNamesContractResolver(),
                    DateFormatString = "yyyy-MM-dd HH:mm:ss"
                };

                string salesJson = JsonConvert.SerializeObject(order, jsonSettings);
                var parameters = new FormData();
                parameters.Add("salesJson", salesJson);
                string json;
                try
                {
                    // 1200000 is the timeout argument, far longer than the 3000 used for the other
                    // calls. A transport failure is logged and recorded here, and the order counts
                    // as failed.
                    json = NetworkProvider.DownloadString(ApiUrlResource.UploadSales, parameters, 1200000, true);
                }
                catch (Exception e)
                {
                    Logger.Error(CoreResource.ErrorMsgFormat, "平台异常", "调用上传销售单接口异常." + e.Message, e.StackTrace);
                    SaveUploadLog(order.Id, "0", e.Message);
                    return false;
                }
                if (string.IsNullOrEmpty(json))
                {
                    Logger.Info("数据上传返回结果为空！");
                    SaveUploadLog(order.Id, "0", "数据上传返回结果为空！");
                    return false;
                }
                // The response must be a flat JSON object holding rsCode and message. A missing
                // key or a non-numeric rsCode throws, and the outer catch then records a failure.
                var returnResult = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
                var rsCode = (SalesUploadResponseCode)Convert.ToInt32(returnResult["rsCode"]);
                var msg = returnResult["message"];
                if (rsCode == SalesUploadResponseCode.Success || rsCode == SalesUploadResponseCode.SalesSuccessRxFail)
                {
                    // The message returned on success is treated as the platform's sales code and
                    // is written to pricing orders and to the local sale. If anything inside
                    // throws, Complete is skipped and the outer catch logs the order as failed.
                    using (var transactionScope = new SqliteTranscationScope())
                    {
                        SaveUploadLog(order.Id, "1", "");
                        // Only items linked to a pricing order (PricingId not 0) trigger an update
                        // call, one call per item.
                        foreach (SalesItem item in order.Items.Where(item => item.PricingId != 0))
                        {
                            UpdatePricingOrder(item.PricingId, msg);
                        }
                        UpdateSaleCode(order.Id, msg);
                        result = true;
                        transactionScope.Complete();
                    }
                }
                else
                {
                    SaveUploadLog(order.Id, "0", msg);
                    result = false;
                }
                // Runs after both outcomes, but only the codes listed in MappingResultCodeAndLog
                // produce an entry.
                MappingResultCodeAndLog(rsCode, msg);
                return result;
            }
            catch (Exception e)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "平台异常", "调用上传销售单接口异常." + e.Message, e.StackTrace);
                SaveUploadLog(order.Id, "0", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes a detailed error entry for five known failure codes. Success and any other code
        /// fall through without logging.
        /// </summary>
        private static void MappingResultCodeAndLog(SalesUploadResponseCode rsCode, string msg)
        {
            switch (rsCode)
            {
                case SalesUploadResponseCode.SalesTypeIllegalError:
                    Logger.Error(CoreResource.ErrorMsgFormat, "结算异常", "无效的销售类型。" + msg, null);
                    break;
                case SalesUploadResponseCode.SalesRMLFail:
                    Logger.Error(CoreResource.ErrorMsgFormat, "结算异常", "保存毛利时错误。" + msg, null);
                    break;
                case SalesUploadResponseCode.SalesWarehouseFail:
                    Logger.Error(CoreResource.ErrorMsgFormat, "结算异常", "库存异常。" + msg, null);
                    break;
                case SalesUploadResponseCode.SalesMinWarehouseFail:
                    Logger.Error(CoreResource.ErrorMsgFormat, "结算异常", "负库存。" + msg, null);
                    break;
                case SalesUploadResponseCode.SalesMemberNofound:
                    Logger.Error(CoreResource.ErrorMsgFormat, "结算异常", "会员不存在。" + msg, null);
                    break;
            }
        }

        /// <summary>
        /// Stores the platform code on the header and all of its items and sets upState to '1'.
        /// From then on GetSales shows this code in its code column. A failure is logged and
        /// rethrown wrapped, so the caller's scope is not completed.
        /// </summary>
        private static void UpdateSaleCode(int salesId, string code)
        {
            try
            {
                using (var transaction = new SqliteTranscationScope())
                {
                    DbParameter[] orderParameters = 
                    {
                        DatabaseProvider.GetDbParameter(salesId, "@id"),
                        DatabaseProvider.GetDbParameter(code, "@code")
                    };
                    // Both statements share orderParameters, so @id is the sale id in each of
                    // them.
                    SqliteQueryRunner.SaveOrUpdate(@" update [t_sales] set code = @code,upState = '1' where id = @id", orderParameters);
                    SqliteQueryRunner.SaveOrUpdate(@" update [t_sales_item] set code = @code where salesId = @id", orderParameters);
                    transaction.Complete();
                }
            }
            catch (Exception exception)
            {
                Logger.Error(string.Format("上传成功,单据状态修改失败 Method：{0} 异常信息：{1}", "UpdateSaleCode", exception.Message));
                throw new Exception(string.Format("上传成功,单据状态修改失败 Method：{0} 异常信息：{1}", "UpdateSaleCode", exception.Message), exception);
            }
        }

        /// <summary>
        /// Tells the platform which sales code settled a pricing order. Any failure is rethrown,
        /// which aborts the caller's transaction block and marks the whole upload as failed.
        /// </summary>
        private static void UpdatePricingOrder(int pricingId, string salesCode)
        {
            var parameters = new FormData();
            parameters.Add("pricingId", pricingId.ToString());
            parameters.Add("salesCode", salesCode);
            try
            {
                NetworkProvider.DownloadString(ApiUrlResource.UpdatePricing, parameters, 3000, true);
            }
            catch (Exception e)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "平台异常——更新划价单失败", e.Message, e.StackTrace);
                throw new Exception(string.Format(CoreResource.ErrorMsgFormat, "平台异常——更新划价单失败", e.Message, e.StackTrace), e);
            }

        }

        /// <summary>
        /// Loads the chain prescription for the order, stamps msg as SalesCode on it and on every
        /// one of its items, and sends it. Does nothing when there is no prescription. A negative
        /// SendRx result throws; that exception is caught by the same handler, logged again and
        /// rethrown with its stack intact.
        /// </summary>
        private static void ChainUploadRx(int orderId,string msg)
        {
            try
            {
                Rx rx = GetRx(orderId);
                if (rx != null)
                {
                    rx.SalesCode = msg;
                    rx.RegisterItems.ForEach(x =>
                    {
                        x.SalesCode = msg;
                    });
                    int iRs = SendRx(rx);
                    if (iRs < 0)
                    {
                        Logger.Error("平台异常，上传处方失败！ orderId : " + orderId);
                        throw new Exception("平台异常，上传处方失败！ orderId: " + orderId);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "平台异常，上传处方接口异常", exception.Message + " orderId:" + orderId, exception.StackTrace);
                throw;
            }
        }
        /// <summary>
        /// Reads the prescription header for a sale from t_prescriptionChain and its items from
        /// t_prescription_itemChain, both filtered by pharmacy and sale. Returns null without
        /// querying items when there is no header.
        /// </summary>
        private static Rx GetRx(int salesId)
        {
            DbParameter[] parameters =
            {
                DatabaseProvider.GetDbParameter(salesId, "@salesId"),
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "pharmacyId")
            };
            Rx rx = SqliteQueryRunner.QueryForObject<Rx>(@" select * from t_prescriptionChain where pharmacyId=@pharmacyId and salesId= @salesId ", parameters);
            if (rx == null)
            {
                return null;
            }
            rx.RegisterItems.AddRange(SqliteQueryRunner.QueryForObjectList<RegisterItem>(@" select * from t_prescription_itemChain where pharmacyId=@pharmacyId and salesId= @salesId ", parameters));
            return rx;
        }

        /// <summary>
        /// Posts the prescription as a camel-cased JSON "data" field. An empty response counts as
        /// 1. Otherwise the body is parsed as an integer, and any exception, including a
        /// non-numeric body, yields -1.
        /// </summary>
        private static int SendRx(Rx rx)
        {
            string json = JsonConvert.SerializeObject(rx, new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                DateFormatString = "yyyy-MM-dd HH:mm:ss"
            });
            var parameters = new FormData();
            parameters.Add("data", json);
            try
            {
                string responseMsg = NetworkProvider.DownloadString(ApiUrlResource.UploadRx, parameters, 3000, true);
                if (string.IsNullOrEmpty(responseMsg))
                {
                    return 1;
                }
                return Convert.ToInt32(responseMsg);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Keeps one log row per sale. If count is 0 it inserts; if 1 it updates in place; if 2 or
        /// more it deletes them all and inserts a fresh row, e.g. count 3 becomes 0 and then an
        /// insert. Exceptions are logged and swallowed, so a logging failure never changes an
        /// upload's result.
        /// </summary>
        private static void SaveUploadLog(int salesId, string upState, string err)
        {
            try
            {
                using (var transaction = new SqliteTranscationScope())
                {
                    // At first the list holds only @salesId for the count and delete; the
                    // remaining parameters are added once the final statement is chosen.
                    var parameters = new List<DbParameter>() { 
                    DatabaseProvider.GetDbParameter(salesId, "@salesId")
                };
                    int count =
                        (int)SqliteQueryRunner.QueryForScalar<int>(
                            @" select count(0) from t_sales_upLog where salesId = @salesId ",
                            parameters.ToArray());

                    if (count > 1)
                    {
                        SqliteQueryRunner.SaveOrUpdate(@" delete from t_sales_upLog where salesId = @salesId ",
                           parameters.ToArray());
                        count = 0;
                    }
                    string cmdText = (count > 0)
                                         ? @" update t_sales_upLog set upState = @upState,upTime = @upTime,failError = @failError where salesId = @salesId "
                                         :
                                         @" insert into t_sales_upLog (pharmacyId, posNum, userId, salesId, upState, upTime, failError) values (@pharmacyId,@posNum,@userId,@salesId,@upState,@upTime,@failError) ";
                    parameters.AddRange(new[]
                {
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(AppConfig.PosNum, "@posNum"),
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentUser.Id, "@userId"),
                    DatabaseProvider.GetDbParameter(upState, "@upState"),
                    DatabaseProvider.GetDbParameter(ServiceTime.Now, "@upTime"),
                    DatabaseProvider.GetDbParameter(err, "@failError")
                });

                    SqliteQueryRunner.SaveOrUpdate(cmdText, parameters.ToArray());
                    transaction.Complete();
                }
                
            }
            catch (Exception exception)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "收银程序异常", "保存上传信息异常。" + exception.Message, exception.StackTrace);
            }
        }
        //上传更新销售单——修改批号、货位
        public static int UpdateSalesItemBatchAndShelf(int itemId, string batchNum, int shelfId, decimal amount, int newStorageId)
        {
            // Moves an item's quantity from its current stock row to newStorageId and repoints the
            // item to the new batch and shelf, all in one command. For example, with amount 2 the
            // old storage goes from 10 to 12 and the new one from 5 to 3.
            DbParameter[] parameters = {
                                           DatabaseProvider.GetDbParameter(itemId, "@id"),
                                           DatabaseProvider.GetDbParameter(batchNum, "@batchNum"),
                                           DatabaseProvider.GetDbParameter(shelfId, "@shelfId"),
                                           DatabaseProvider.GetDbParameter(amount, "@amount"),
                                           DatabaseProvider.GetDbParameter(newStorageId, "@newStorageId")
                                       };
            // The statements must run in this order. The first finds the old storage row by the
            // item's current batch, shelf and material (taking the first row if several match)
            // before the third overwrites those values. When no row matches, the subquery gives
            // NULL and the first update changes nothing.
            const string cmdText = @"update t_storage set amount = amount + @amount 
                                 where id =(select s.id 
                                            from t_sales_item si 
                                            join t_storage s on si.batchNum=s.batchNum and si.shelfId=s.shelfId and si.matId = s.matId
                                            where si.id=@id limit 1);
                                 update t_storage set amount = amount - @amount where id=@newStorageId;
                                 update [t_sales_item] set batchNum = @batchNum,shelfId = @shelfId where id = @id;";
            return SqliteQueryRunner.SaveOrUpdate(cmdText, parameters);
        }
    }
}
