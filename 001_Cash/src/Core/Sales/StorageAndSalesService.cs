/*
 * Reads pharmacy stock from the local SQLite database for the sales screen, and writes a finished
 * sale back in one transaction. The read side builds SQL limited to the current pharmacy. It
 * returns a summed stock table per material, per-batch rows for one material code, and batch lists
 * for recommendation lists, promotion gifts, prescriptions and pricing sets; the last two pick a
 * single batch per line and throw when no batch holds enough. SaveSalesData drives the write side:
 * it draws Hilo keys, inserts the header and each item with their companion rows and promotions,
 * deducts batch stock, inserts payments, saves the first prescription and updates member balances.
 * Each private insert wraps its failure in SaveSalesFailureException with a step message, which
 * SaveSalesData logs before rethrowing the innermost cause. The remaining queries count sales not
 * yet uploaded and sum today's prescribed quantity of one material for a card.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Cash.Configuration;
using Cash.Core.Vip;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.TeltaBex;
using Cash.Support.Data;
using Cash.Support.Tools;
using NLog;

namespace Cash.Core.Sales
{
    /// <summary>
    /// Holds no instance state apart from the static logger. Most queries and inserts read the
    /// pharmacy id from GlobalState.CurrentPharmacy when they run, so results follow whichever
    /// pharmacy is current at call time.
    /// </summary>
    public class StorageAndSalesService
    {
        /// <summary>
        /// Only SaveSalesData writes to this logger, recording a failed sale before the exception
        /// is rethrown.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #region 库存

        /// <summary>
        /// 获取本地库存数据
        /// </summary>
        /// <param name="code">药品查询关键字</param>
        /// <returns>本地库存列表</returns>
        public PageModel<DataTable> GetStorageTable(string code, int pageSize = default(int), int pageNum = default(int))
        {
            // Extra filter on the material type, spliced into slot {2} of the query. It stays
            // empty outside the two sales models tested below when AppConfig.Promiscuous is on.
            var condition = "";
            // The sales model is read from the shared current order, so the same keyword can list
            // different materials depending on which order is open.
            if (SalesService.CurrentOrder.SalesModel == "中药模式" || SalesService.CurrentOrder.SalesModel == "中药补单")
            {
                // In either of these two models only materials of type 'Z' or 'F' are listed.
                condition = " and  (typeNum = 'Z' or typeNum = 'F') ";
            }
            else if (!AppConfig.Promiscuous)
            {
                // Outside those models, with AppConfig.Promiscuous off, 'Z' materials are hidden.
                // An 'F' row already passes the first test, so in effect this keeps every type
                // other than 'Z'.
                condition = " and  (typeNum != 'Z' or typeNum = 'F') ";
            }

            // The four format slots are filled in order. Slot {0} is the keyword filter, {1} the
            // isSubmit filter when GlobalState.IsDa is set, and {2} the type filter; all three sit
            // inside subquery a over t_material. Slot {3} is the stock filter on the outer query.
            // Subquery b sums each material's batches that are enabled, not isInventory and still
            // before validateDate, keeping the earliest expiry and the highest cost. 'F' materials
            // report a fixed 9999 instead of a sum, and a material with no such batch gets 0
            // through coalesce.
            var strSql = string.Format(
            @"select a.licenseNum LicenseNum,a.isSubmit IsSubmit,a.isRx IsRx,a.dosage Dosage,a.purchasePrice PurchasePrice,
                        a.id MatId, a.matCode MatCode, a.name MatName, a.commonName CommonName, a.spec Spec,
                        a.manufName ManufName, a.typeNum TypeNum, (CASE a.typeNum WHEN 'F' THEN 9999 ELSE coalesce(b.amount,0) END) Amount,b.validateDate validateDate, b.cost Cost,
                        c.retail Retail, c.vipPrice VipPrice, c.wholeSale WholeSale,a.unitId UnitId, d.name UnitName, c.isCredit IsCredit,           
                        (case a.postStatus when 1 then '启用' else '未启用'  end ) as PostStatus, c.isOffer IsOffer
                        from
                        (
                            select *
                            from t_material 
                            where pharmacyId = @pharmacyId 
                                  {0}
                                  {1} 
                                  {2} 
                        ) a 
                        left join
                        (
                            select pharmacyId, matid, sum(amount) amount, min(validateDate) validateDate, max(cost) as cost
                            FROM  t_storage 
                            where pharmacyId = @pharmacyId                                   
                                  and disabled = 0 
                                  and isInventory=0 
                                  and validateDate > @Date  
                            group by pharmacyId, matid  
                            order by storeDate  desc
                        )  b on a.pharmacyId = b.pharmacyId   
                             and a.id = b.matId
                        left join 
                        (
                            select * 
                            from t_material_sales 
                            where pharmacyId = @pharmacyId 
                        )  c on a.pharmacyId = c.pharmacyId 
                             and a.id = c.id  
                        left join t_unit d on a.pharmacyId = d.pharmacyId 
                                           and a.unitId = d.id
                        where 1=1 {3}",
                            string.IsNullOrEmpty(code) ? "" : "and(name like @code or matCode like @code or LicenseNum like @code or barcode like @code or pinyin like @code)",
                            GlobalState.IsDa ? " and isSubmit = 1 " : "",
                            condition,
                            AppConfig.QueryStyle ? " and (ifnull(b.amount,0) > 0 or a.typeNum=='F') " : "");

            // @Date is the service clock, so a batch whose validateDate is not later than now is
            // left out of the summed amount.
            List<DbParameter> dbParameters = new List<DbParameter>
            {
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(ServiceTime.Now,"@Date")
            };
            // @code is bound only when the keyword slot was filled, so parameters and placeholders
            // always match.
            if (!string.IsNullOrEmpty(code))
            {
                // Wrapping the keyword in % turns each LIKE into a substring match. For "amox" the
                // pattern is %amox%, which matches that text anywhere in the name, code, licence
                // number, barcode or pinyin.
                dbParameters.Add(DatabaseProvider.GetDbParameter("%" + code + "%", "@code"));
            }

            // Paging happens only when pageSize and pageNum are both non-zero. If either is left
            // at its default 0, the whole result is read.
            if (pageSize != default(int) && pageNum != default(int))
            {
                // pageSize and pageNum are handed to the runner; the SQL text carries no LIMIT of
                // its own.
                return SqliteQueryRunner.QueryForPaging<DataTable>(strSql, pageSize, pageNum, dbParameters.ToArray());
            }

            var table = SqliteQueryRunner.QueryForDataTable(strSql, dbParameters.ToArray());
            // The unpaged result is wrapped as a single page whose size and total both equal the
            // row count. pageNum is passed through as given, which is 0 when the caller used the
            // default.
            return new PageModel<DataTable>(table, pageNum, table.Rows.Count, table.Rows.Count);
        }

        /// <summary>
        /// 获取药品的库存
        /// </summary>
        /// <param name="matId"></param>
        /// <returns></returns>
        public List<Storage> GetStorages(string matId)
        {
            StringBuilder strStorage = new StringBuilder();
            // Lists the usable batches of one material id: enabled, not isInventory, with a
            // positive amount and still before validateDate. They are ordered so the batch that
            // expires first comes first.
            strStorage.Append(@"SELECT  *   
FROM  t_storage 
where pharmacyId=@pharmacyId 
and matId=@matId 
and disabled=0 
and isInventory=0 
and amount>0 
and validateDate>@Date 
order by validateDate");
            // @Date is the service clock, so a batch expiring at or before the current time is
            // excluded.
            List<DbParameter> dbParameters = new List<DbParameter>
            {
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                DatabaseProvider.GetDbParameter(matId, "@matId"),
                DatabaseProvider.GetDbParameter(ServiceTime.Now,"@Date")
            };
            return SqliteQueryRunner.QueryForObjectList<Storage>(strStorage.ToString(), dbParameters.ToArray());
        }

        /// <summary>
        /// 通过药品编码获取单品项库存
        /// </summary>
        /// <param name="matCode">药品编码</param>
        /// <returns></returns>
        public List<SalesItem> GetSalesItems(string matCode)
        {
            DbParameter[] parameters =
            {
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                DatabaseProvider.GetDbParameter(matCode, "@matCode",DbType.String)
           };
            // Returns one row per batch of the material with this code, not a sum. BatchAmount and
            // Amount both start as the batch quantity, so a caller can overwrite Amount with the
            // quantity sold and still read the stock from BatchAmount. The inner join drops
            // materials with no enabled batch. Unlike GetStorages, this query keeps zero-amount
            // and expired batches and sets no order.
            const string sql = @"
            SELECT
	            a.licenseNum LicenseNum,
	            a.isSubmit IsSubmit,
	            a.isRx IsRx,
	            a.dosage Dosage,
	            a.id MatId,
	            a.matCode MatCode,
	            a.name MatName,
	            a.commonName CommonName,
	            a.spec Spec,
	            a.manufName ManufName,
	            a.typeNum TypeNum,
	            b.amount BatchAmount,
	            b.amount Amount,
	            b.batchNum BatchNum,
	            b.shelfName ShelfName,
	            b.shelfId ShelfId,
	            b.validateDate ValidateDate,
	            b.cost Cost,
	            c.retail Retail,
	            c.vipPrice VipPrice,
	            c.wholeSale WholeSale,
	            d.name UnitName,
	            (
		            CASE a.postStatus
		            WHEN 1 THEN '启用'
		            ELSE '未启用' END
	            ) AS PostStatus,
	            c.isCredit IsCredit,
	            c.isOffer IsOffer
            FROM (
		            SELECT *
		            FROM t_material
		            WHERE matCode =@matCode AND pharmacyId = @pharmacyId
	            ) a
            INNER JOIN (
	            SELECT
		            pharmacyId,
		            matid,
		            amount,
		            batchNum,
		            shelfName,
		            shelfId,
		            validateDate,
		            cost
	            FROM t_storage
	            WHERE pharmacyId = @pharmacyId AND disabled = 0
            ) b ON a.pharmacyId = b.pharmacyId AND a.id = b.matId
            LEFT JOIN (
	            SELECT *
	            FROM t_material_sales
	            WHERE pharmacyId = @pharmacyId
            ) c ON a.pharmacyId = c.pharmacyId AND a.id = c.id
            LEFT JOIN t_unit d ON a.pharmacyId = d.pharmacyId AND a.unitId = d.id";
            // GetPrescriptionItems and GetPricingStorage build their sale lines from this result.
            return SqliteQueryRunner.QueryForObjectList<SalesItem>(sql, parameters);
        }

        /// <summary>
        /// 通过推荐单获取单品项库存
        /// </summary>
        /// <param name="headId">推荐单编号</param>
        /// <returns></returns>
        public List<SalesItem> GetRecommendStorage(string headId)
        {
            // Builds the batch list for every material named on a recommendation list, using the
            // same columns as GetSalesItems.
            StringBuilder sbSql = new StringBuilder();
            // MatName is filled from commonName here. GetSalesItems and GetStorageTable fill it
            // from name instead and return commonName separately.
            sbSql.Append(" SELECT a.licenseNum LicenseNum, a.isSubmit IsSubmit, a.isRx IsRx,a.dosage Dosage,  a.id MatId, a.matCode MatCode,a.commonName  MatName,a.spec Spec,a.manufName ManufName,a.typeNum TypeNum, b.amount BatchAmount , b.amount Amount,b.batchNum BatchNum,b.shelfName  ShelfName,b.shelfId ShelfId ,b.validateDate  ValidateDate,b.cost Cost, c.retail Retail,c.vipPrice VipPrice,c.wholeSale WholeSale ,d.name  UnitName, (case  a.postStatus  when  1   then  '启用'   else    '未启用'  end ) as  PostStatus ,c.isCredit IsCredit,c.isOffer IsOffer ");
            // The recommended material ids come from t_recommend_medicine rows whose headid
            // matches; both levels are limited to the current pharmacy.
            sbSql.Append(" from (SELECT  *  FROM  t_material where id In  ( select matid from t_recommend_medicine where pharmacyId=@pharmacyId and headid =@headId ) and pharmacyId=@pharmacyId ) a ");
            // Only enabled batches with a positive amount are joined, and the inner join removes
            // recommended materials that have none. Expiry is not checked here.
            sbSql.Append(" inner join  (  SELECT  pharmacyId,matid,amount,batchNum,shelfName,shelfId,validateDate,cost FROM  t_storage where   pharmacyId=@pharmacyId  and disabled=0 and amount>0  )  b on  a.pharmacyId=b.pharmacyId   and a.id=b.matId ");
            // Prices and the unit name are left-joined, so a material with no sales or unit row
            // still appears, with those columns null.
            sbSql.Append(" left  join  (SELECT * FROM  t_material_sales where pharmacyId=@pharmacyId )  c on  a.pharmacyId=c.pharmacyId   and a.id=c.id  left join t_unit  d on a.pharmacyId=d.pharmacyId and a.unitId=d.id");

            List<DbParameter> parameters = new List<DbParameter>
            {
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),DatabaseProvider.GetDbParameter(headId, "@headId")
            };
            return SqliteQueryRunner.QueryForObjectList<SalesItem>(sbSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 获取赠品库存
        /// </summary>
        /// <returns></returns>
        public List<SalesItem> GetPromotionGifts(SalesOrder currentOrder)
        {
            // Starts empty so the method can return at once when the order has nothing that
            // triggers a gift.
            var giftSales = new List<SalesItem>();
            // Only lines in state PromState.FirstIn count as gift triggers; each carries a
            // PromotionSaleItem naming the gift material and a price difference.
            var saleItems =
                   currentOrder.Items.Where(x => x.PromState == PromState.FirstIn).ToList();
            if (saleItems.Count == 0)
            {
                return giftSales;
            }

            var strMatId = "";

            // Gift material ids above zero are collected and joined with commas. For example,
            // lines giving materials 12 and 30 produce "12,30". The ids are numbers, so the list
            // holds only digits and commas before it is spliced into both IN clauses.
            var giveId = saleItems.Where(x => x.PromotionSaleItem.GiveMatId > 0).Select(x => x.PromotionSaleItem.GiveMatId.ToString()).ToArray();
            strMatId = string.Join(",", giveId);

            // This query filters t_storage by the gift ids and keeps enabled batches with a
            // positive amount. DISTINCT drops exact duplicate rows, and each batch of a gift
            // material becomes its own result row.
            var strSql =
                string.Format(
                    @"SELECT distinct a.licenseNum LicenseNum, a.isSubmit IsSubmit, a.isRx IsRx,
                            a.dosage Dosage,a.id MatId, a.matCode MatCode,a.name  MatName,a.spec Spec,
                            a.manufName ManufName,b.amount BatchAmount, b.amount Amount,b.batchNum BatchNum,b.shelfName  ShelfName,
                            b.cost Cost,b.validateDate ValidateDate,b.shelfId ShelfId ,c.retail Retail,c.vipPrice VipPrice,
                            c.wholeSale WholeSale ,d.name  UnitName, (case a.postStatus when 1 then '启用' else '未启用' end ) as  PostStatus ,
                            c.isCredit IsCredit,c.isOffer IsOffer 
                            from (SELECT * 
                                  FROM  t_material 
                                  WHERE id in ({0}) and pharmacyId= @pharmacyId ) a 
                            join (SELECT pharmacyId,matid,amount,batchNum,shelfName,cost,validateDate,shelfId  
                                  FROM  t_storage 
                                  WHERE  matId in ({1}) and pharmacyId=@pharmacyId and amount>0 and disabled=0 ) b on a.pharmacyId=b.pharmacyId   and a.id=b.matId 
                            left join (SELECT * 
                                       FROM t_material_sales 
                                       WHERE pharmacyId=@pharmacyId) c on a.pharmacyId=c.pharmacyId and a.id=c.id  
                            left join t_unit d on a.pharmacyId=d.pharmacyId and a.unitId=d.id",
                    strMatId, strMatId);

            // Only @pharmacyId is bound; the id list is already literal text in the SQL.
            DbParameter[] dbParameters =
            {
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
            };

            giftSales = SqliteQueryRunner.QueryForObjectList<SalesItem>(strSql, dbParameters);

            // Each returned batch is marked as a gift and takes its price difference from the
            // first trigger line whose gift id matches its material. When two lines give the same
            // material, every batch of it gets the first line's difference.
            giftSales.ForEach(item =>
            {
                var saleItem = saleItems.Find(x => x.PromotionSaleItem.GiveMatId == item.MatId);
                item.PromState = PromState.Gift;
                item.DifferencePrice = saleItem.PromotionSaleItem.DifferencePrice;
            });
            return giftSales;
        }

        /// <summary>
        /// 通过处方获取单品项
        /// </summary>
        /// <param name="rx">处方</param>
        /// <returns></returns>
        public List<SalesItem> GetPrescriptionItems(Rx rx)
        {
            // Turns a prescription into sale lines, one per registered drug, each taken from a
            // single batch.
            var saleItems = new List<SalesItem>();
            // A prescription with no RegisterItems list yields an empty list rather than an error.
            if (rx.RegisterItems != null)
            {
                foreach (var item in rx.RegisterItems)
                {
                    // Candidates are all rows GetSalesItems returns for the code, tested in the
                    // order the query yields them.
                    var itemSales = GetSalesItems(item.MatCode);

                    if (itemSales.Count > 0)
                    {
                        // Set once a batch large enough for the whole quantity has been found.
                        bool booResult = false;
                        foreach (var itemStrtage in itemSales)
                        {
                            // A missing quantity counts as 1. The first batch that covers the
                            // quantity on its own is taken, and stock is not split across batches.
                            // Batches of 3 and 4 therefore cannot fill a request for 5, and the
                            // line fails even though 7 are on hand. The repeat count is not part
                            // of this test.
                            if (itemStrtage.Amount >= (item.Amount ?? decimal.One))
                            {
                                // Amount changes from batch stock to the quantity sold, while
                                // BatchAmount keeps the chosen batch's stock.
                                itemStrtage.Amount = item.Amount ?? decimal.One;
                                booResult = true;
                                // Repeat defaults to 1 when the prescription gives none. Price
                                // starts at the retail price joined from t_material_sales.
                                itemStrtage.Repeat = rx.Repeat ?? 1;
                                itemStrtage.Price = itemStrtage.Retail;
                                saleItems.Add(itemStrtage);
                                break;
                            }
                        }
                        // A single drug that no batch can cover aborts the whole conversion, and
                        // the lines collected so far are discarded along with the exception.
                        if (!booResult)
                        {
                            throw new Exception("药品\"" + item.MatName + "\"库存不足!");
                        }
                    }
                    else
                    {
                        // A code with no enabled batch fails with a different message from a
                        // shortfall.
                        throw new Exception("库存中未查到药品\"" + item.MatName + "\"!");
                    }
                }
            }
            return saleItems;
        }

        /// <summary>
        /// 通过配伍获取单品项
        /// </summary>
        /// <param name="pri">配伍</param>
        /// <returns></returns>
        public List<SalesItem> GetPricingStorage(Pricing pri)
        {
            var saleItems = new List<SalesItem>();
            // Pnum goes through decimal and is cast to int, which drops any fraction: 2.7 becomes
            // 2. A value that cannot be converted makes Convert.ToDecimal throw before any line is
            // read.
            var repeat = (int)Convert.ToDecimal(pri.Pnum);

            // Each pricing line must be covered by one batch, and the first line that cannot be
            // aborts the whole set.
            foreach (var item in pri.Items)
            {
                var itemSales = GetSalesItems(item.MatCode);

                if (itemSales.Count > 0)
                {
                    var booResult = false;
                    foreach (var itemStrtage in itemSales)
                    {
                        // Here the batch must hold the per-repeat amount times the repeat count. A
                        // line of 10 with Pnum 3 needs a single batch of at least 30.
                        if (itemStrtage.Amount >= (item.Amount * repeat))
                        {
                            // Amount keeps the per-repeat quantity (10 in that example) and Repeat
                            // carries the multiplier. PricingId ties the line back to this pricing
                            // set.
                            itemStrtage.Amount = item.Amount;
                            itemStrtage.Repeat = repeat;
                            itemStrtage.PricingId = pri.Id;
                            itemStrtage.Price = itemStrtage.Retail;
                            saleItems.Add(itemStrtage);
                            booResult = true;
                            break;
                        }
                    }
                    if (!booResult)
                    {
                        throw new Exception("药品\"" + item.MatName + "\"库存不足!");
                    }
                }
                else
                {
                    // Reached when GetSalesItems finds no enabled batch for the code.
                    throw new Exception("药品\"" + item.MatName + "\"库存为0!");
                }
            }
            return saleItems;
        }

        #endregion 库存

        #region 销售单提交

        /// <summary>
        /// Persists the whole order and its side effects in one SqliteTranscationScope, and the
        /// order of steps matters. The sale id is drawn before the scope opens, and the header and
        /// its companion row are written before any item. Each item gets its own id before its row,
        /// companion row, stock deduction and promotion rows use it. Payments, the prescription and
        /// the member update come last, and Complete is called only after all of them succeed.
        /// </summary>
        public void SaveSalesData(SalesOrder order)
        {
            try
            {
                // Credit is summed over every item, and member cash over payments of
                // PayType.Member; both totals feed the member update at the end.
                decimal memberCredit = 0;
                decimal memberCash = 0;

                // The header id comes from the t_sales key series first, because SaveSales,
                // SaveSalesVice, the items, the payments and the prescription all refer to
                // order.Id.
                order.Id = HiloPrimaryKey.GetPrimary("t_sales");

                using (var scope = new SqliteTranscationScope())
                {
                    SaveSales(order);
                    SaveSalesVice(order);

                    // For each item the id and header links are set first, then the writes that
                    // depend on them run.
                    foreach (var item in order.Items)
                    {
                        item.Id = HiloPrimaryKey.GetPrimary("t_sales_item");
                        item.SalesId = order.Id;
                        // Items store the order's code as well as its id.
                        item.Code = order.Code;

                        // With AppConfig.ForceSaler on, a line with no saler (0) is credited to
                        // the current saler when one is set. Lines that already name a saler keep
                        // it.
                        if (AppConfig.ForceSaler && item.Saler == 0 && GlobalState.CurrentSaler != null)
                        {
                            item.Saler = GlobalState.CurrentSaler.Id;
                        }

                        memberCredit += (item.Credit);

                        // The item row and its companion row share item.Id. UpdateStorage then
                        // deducts the quantity from the item's batch and shelf.
                        SaveSalesItem(item);
                        SaveSalesItemVice(item);
                        UpdateStorage(item);

                        // Promotion rows carry both the order id and this item's id, so they can
                        // only be written once the item id is known.
                        foreach (var promotion in item.Promotions)
                        {
                            promotion.SalesId = order.Id;
                            promotion.SalesItemId = item.Id;
                            SavePromotion(promotion);
                        }
                    }

                    // Each payment gets its own key from t_sales_payment and is linked to the
                    // sale.
                    foreach (var payment in order.Payments)
                    {
                        payment.Id = HiloPrimaryKey.GetPrimary("t_sales_payment");
                        payment.SalesId = order.Id;

                        // Member payments add to the cash drawn from the member balance.
                        if (payment.PayType == PayType.Member)
                        {
                            memberCash += payment.Payment;
                        }
                        SaveSalesPayment(payment);
                    }

                    // Only the first prescription of the order is saved, stamped with the sale id
                    // and the order date.
                    if (order.Rxes.Count > 0)
                    {
                        var rx = order.Rxes.First();
                        rx.SalesId = order.Id;
                        rx.SalesDate = order.OrderDate;
                        // Pharmacies with ChainType Relation take prescription keys from
                        // t_prescriptionnew and save through SavePrescriptionSingle. Every other
                        // chain type uses the t_prescriptionChain series and
                        // SavePrescriptionChain.
                        if (GlobalState.CurrentPharmacy.ChainType == PharmacyChainType.Relation)
                        {
                            rx.Id = HiloPrimaryKey.GetPrimary("t_prescriptionnew").ToString();
                            PrescriptionService.SavePrescriptionSingle(rx);
                        }
                        else
                        {
                            rx.Id = HiloPrimaryKey.GetPrimary("t_prescriptionChain").ToString();
                            PrescriptionService.SavePrescriptionChain(rx);
                        }
                    }

                    // A loaded member object takes precedence; otherwise a bare card code is used.
                    // With neither, no member balance changes.
                    if (order.Member != null)
                    {
                        // The member is updated only when the credit earned or the member payment
                        // is positive. An order with 0 credit and no member payment leaves the
                        // balances untouched.
                        if (memberCredit > 0 || memberCash > 0)
                        {
                            Singleton<VipService>.GetInstance().UpdateMember(order.Member, memberCredit, memberCash);
                        }
                    }
                    else if (!string.IsNullOrEmpty(order.MemberCardCode))
                    {
                        if (memberCredit > 0 || memberCash > 0)
                        {
                            Singleton<VipService>.GetInstance().UpdateMemberValue(order.MemberCardCode, memberCredit, memberCash);
                        }
                    }

                    // Reached only when no step above threw. An exception skips Complete, so the
                    // scope is disposed without it.
                    scope.Complete();
                }
            }
            catch (Exception exception)
            {
                // The step messages from the private save methods are kept for the log; any other
                // exception gets a generic message.
                string errorMsg = (exception is SaveSalesFailureException ? exception.Message : "保存销售单信息失败。");
                var e = exception;
                // Walks down to the innermost cause, which is what gets logged and rethrown.
                // Callers therefore receive the root exception rather than the step wrapper
                // created by the save methods.
                while (e.InnerException != null)
                {
                    e = e.InnerException;
                }
                // Logging comes before the rethrow because throw e resets the exception's stack
                // trace to this point; the log keeps the original trace.
                Logger.Error(string.Format("{0} 错误信息：{1} StackTrace:{2}", errorMsg, e.Message, e.StackTrace));
                throw e;
            }
        }

        /// <summary>
        /// 保存付款
        /// </summary>
        /// <param name="payment"></param>
        private void SaveSalesPayment(SalesPayment payment)
        {
            // The private save methods share one pattern: bind parameters, run a single INSERT
            // through SaveOrUpdate, and wrap any failure with a message naming the step.
            try
            {
                DbParameter[] dbParameters =
                {
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(payment.SalesId, "@salesId"),
                    DatabaseProvider.GetDbParameter(payment.PayType, "@payType"),
                    DatabaseProvider.GetDbParameter(payment.Payment, "@payment"),
                    DatabaseProvider.GetDbParameter(payment.Content, "@content"),
                    DatabaseProvider.GetDbParameter(payment.CouponType, "@couponType")
                };

                const string sql = @" insert into t_sales_payment
                            (pharmacyId,salesId,payType,payment,content,couponType) 
                            values
                            (@pharmacyId,@salesId,@payType,@payment,@content,@couponType)";
                SqliteQueryRunner.SaveOrUpdate(sql, dbParameters);
            }
            catch (Exception e)
            {
                // The original exception becomes InnerException, which SaveSalesData later digs
                // out for logging and rethrowing.
                throw new SaveSalesFailureException("保存支付方式失败。", e);
            }
        }

        /// <summary>
        /// 保存促销信息
        /// </summary>
        /// <param name="promotion"></param>
        private void SavePromotion(SalesPromotion promotion)
        {
            // Promotion rows carry no pharmacy id; they are tied to the pharmacy only through the
            // sale and item ids.
            try
            {
                DbParameter[] dbParameters =
                {
                    DatabaseProvider.GetDbParameter(promotion.SalesId, "@salesId"),
                    DatabaseProvider.GetDbParameter(promotion.SalesItemId, "@salesItemId"),
                    DatabaseProvider.GetDbParameter(promotion.PromItemId, "@promItemId"),
                    DatabaseProvider.GetDbParameter(promotion.PromItemType, "@promItemType")
                };
                const string sql = @" insert into t_sales_promotions
                             (salesId,salesItemId,promItemId,promItemType) 
                             values
                             (@salesId,@salesItemId,@promItemId,@promItemType)";
                SqliteQueryRunner.SaveOrUpdate(sql, dbParameters);
            }
            catch (Exception e)
            {
                throw new SaveSalesFailureException("保存促销信息失败。", e);
            }
        }

        /// <summary>
        /// 更新库存
        /// </summary>
        /// <param name="item"></param>
        public void UpdateStorage(SalesItem item)
        {
            // Materials of type 'F' are not stock-tracked. The stock table shows them with a fixed
            // 9999, and no batch is deducted for them.
            if (item.TypeNum == "F")
            {
                return;
            }

            try
            {
                DbParameter[] dbParameters =
                {
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(item.Amount, "@amount"),
                    DatabaseProvider.GetDbParameter(item.MatId, "@matId"),
                    DatabaseProvider.GetDbParameter(item.BatchNum, "@batchNum"),
                    DatabaseProvider.GetDbParameter(item.ShelfId, "@shelfId")
                };

                // The deduction matches the batch by pharmacy, material, batch number and shelf.
                // Every row matching all four is reduced by the same amount.
                const string sql =
                    @"update  t_storage set amount=amount-@amount  where pharmacyId =@pharmacyId  and matId =@matId  and batchNum =@batchNum and shelfId=@shelfId ";
                SqliteQueryRunner.SaveOrUpdate(sql, dbParameters);
            }
            catch (Exception e)
            {
                // The method is public, so it can run outside SaveSalesData too. Inside that
                // method, this exception aborts the whole sale before Complete.
                throw new SaveSalesFailureException("更新库存信息失败。", e);
            }
        }

        /// <summary>
        /// 保存销售单明细
        /// </summary>
        /// <param name="item"></param>
        private void SaveSalesItem(SalesItem item)
        {
            try
            {
                // Values come straight from the item. item.Id and item.SalesId must already be
                // set, which SaveSalesData does just before this call.
                DbParameter[] dbParameters =
                {
                    DatabaseProvider.GetDbParameter(item.Id, "@id"),
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(item.SalesId, "@salesId"),
                    DatabaseProvider.GetDbParameter(item.Code, "@code"),
                    DatabaseProvider.GetDbParameter(item.MatId, "@matId"),
                    DatabaseProvider.GetDbParameter(item.MatCode, "@matCode"),
                    DatabaseProvider.GetDbParameter(item.MatName, "@matName"),
                    DatabaseProvider.GetDbParameter(item.ManufName, "@manufName"),
                    DatabaseProvider.GetDbParameter(item.Spec, "@spec"),
                    DatabaseProvider.GetDbParameter(item.UnitId, "@unitId"),
                    DatabaseProvider.GetDbParameter(item.UnitName, "@unitName"),
                    DatabaseProvider.GetDbParameter(item.BatchNum, "@batchNum"),
                    DatabaseProvider.GetDbParameter(item.Amount, "@amount"),
                    DatabaseProvider.GetDbParameter(item.Price, "@price"),
                    DatabaseProvider.GetDbParameter(item.Off, "@off"),
                    DatabaseProvider.GetDbParameter(item.Total, "@total"),
                    DatabaseProvider.GetDbParameter(item.Saler, "@saler"),
                    DatabaseProvider.GetDbParameter(item.Credit, "@credit"),
                    DatabaseProvider.GetDbParameter(item.ShelfId, "@shelfId"),
                    DatabaseProvider.GetDbParameter(item.ValidateDate,"@validateDate"),
                    DatabaseProvider.GetDbParameter(item.PricingId,"@pricingId"),
                    DatabaseProvider.GetDbParameter(item.Piats,"@piats"),
                    DatabaseProvider.GetDbParameter(item.CodeLevel,"@codeLevel"),
                    DatabaseProvider.GetDbParameter(item.PromStr,"@promDescription")
                };
                // PromStr is stored in the promDescription column; the 24 columns and 24
                // parameters correspond in the same order.
                const string sql =
                @" insert into t_sales_item 
                                  (id,pharmacyId,salesId,code,matId,matCode,
                                   matName,manufName,spec,unitId,unitName,
                                   batchNum,amount,price,off,total,
                                   saler,credit,shelfId,validateDate,pricingId,
                                   piats,codeLevel,promDescription) 
                                  values
                                  (@id,@pharmacyId,@salesId,@code,@matId,@matCode,
                                   @matName,@manufName,@spec,@unitId,@unitName,
                                   @batchNum,@amount,@price,@off,@total,
                                   @saler,@credit,@shelfId,@validateDate,@pricingId,
                                   @piats,@codeLevel,@promDescription)";

                SqliteQueryRunner.SaveOrUpdate(sql, dbParameters);
            }
            catch (Exception e)
            {
                throw new SaveSalesFailureException("保存销售单明细失败。", e);
            }
        }

        /// <summary>
        /// 保存销售单明细扩展字段
        /// </summary>
        /// <param name="item"></param>
        private void SaveSalesItemVice(SalesItem item)
        {
            try
            {
                // Most figures are read from item.SalesItemVice, so that object must be non-null
                // when the sale is saved; saler and salerName come from the item itself.
                DbParameter[] dbParameters =
                {
                    DatabaseProvider.GetDbParameter(item.Id, "@id"),
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(item.SalesId, "@salesId"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.orderDate,"@orderDate"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.orderOff,"@orderOff"),
                    DatabaseProvider.GetDbParameter(item.SalerName,"@salerName"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.repeat,"@repeat"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.totalAmount,"@totalAmount"),                   
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.retail,"@retail"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.retailTotal,"@retailTotal"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.retailDiscount,"@retailDiscount"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.receivableTotal,"@receivableTotal"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.receivableDiscount,"@receivableDiscount"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.round,"@round"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.realPrice,"@realPrice"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.realTotal,"@realTotal"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.costPrice,"@costPrice"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.costTotal,"@costTotal"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.profitTotal,"@profitTotal"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.profitRate,"@profitRate"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.fullCut,"@fullCut"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.createDate,"@createDate"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.spec,"@spec"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.matid,"@matId"),
                    DatabaseProvider.GetDbParameter(item.SalesItemVice.matName,"@matName"),
                    DatabaseProvider.GetDbParameter(item.Saler,"@saler")
                };
                // The companion row uses the same id as the t_sales_item row, and its matId,
                // matName and spec come from SalesItemVice.
                const string sql =
                 @" INSERT INTO t_sales_item_vice (id,pharmacyId,salesId,orderDate,orderOff,matId,matName,saler,salerName,spec,repeat,totalAmount,retail,retailTotal,retailDiscount,receivableTotal,receivableDiscount,round,realPrice,realTotal,costPrice,costTotal,profitTotal,profitRate,createDate) 
VALUES (@id,@pharmacyId,@salesId,@orderDate,@orderOff,@matId,@matName,@saler,@salerName,@spec,@repeat,@totalAmount,@retail,@retailTotal,@retailDiscount,@receivableTotal,@receivableDiscount,@round,@realPrice,@realTotal,@costPrice,@costTotal,@profitTotal,@profitRate,@createDate)";

                SqliteQueryRunner.SaveOrUpdate(sql, dbParameters);
            }
            catch (Exception e)
            {
                throw new SaveSalesFailureException("保存销售单明细扩展字段失败。", e);
            }
        }

        /// <summary>
        /// 保存销售单
        /// </summary>
        /// <param name="order"></param>
        private void SaveSales(SalesOrder order)
        {
            try
            {
                // vipCode takes the loaded member's card code and falls back to the order's bare
                // card code when no member object is attached. order.Repeat goes into tieshu, and
                // isComplement comes from GlobalState rather than from the order. Flags are stored
                // as numbers, with upState passed as the text "1" or "0".
                DbParameter[] dbParameters =
                {
                    DatabaseProvider.GetDbParameter(order.Id, "@id"),
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(order.Code, "@code"),
                    DatabaseProvider.GetDbParameter((order.Member == null ? order.MemberCardCode : order.Member.CardCode), "@vipCode"),
                    DatabaseProvider.GetDbParameter(order.SalesType, "@salesType"),
                    DatabaseProvider.GetDbParameter(order.SalesModel, "@salesModel"),
                    DatabaseProvider.GetDbParameter(order.PosNum, "@posNum"),
                    DatabaseProvider.GetDbParameter(order.Casher, "@casher"),
                    DatabaseProvider.GetDbParameter(order.CasherName, "@casherName"),
                    DatabaseProvider.GetDbParameter(order.AllOff, "@allOff"),
                    DatabaseProvider.GetDbParameter(order.Round, "@round"),
                    DatabaseProvider.GetDbParameter(order.Total, "@total"),
                    DatabaseProvider.GetDbParameter(order.CreateDate, "@createDate"),
                    DatabaseProvider.GetDbParameter(order.UpState ? "1" : "0", "@upState"),
                    DatabaseProvider.GetDbParameter(order.Repeat, "@tieshu"),
                    DatabaseProvider.GetDbParameter(order.TimeStamp, "@timeStamp"),
                    DatabaseProvider.GetDbParameter(order.OrderDate, "@orderDAte",DbType.DateTime),
                    DatabaseProvider.GetDbParameter(order.OrderOff, "@orderOff",DbType.Decimal),

                    DatabaseProvider.GetDbParameter(order.RowCount,"@rowCount",DbType.Int32),
                    DatabaseProvider.GetDbParameter(order.IxbenexCode,"@ixbenexCode",DbType.String),
                    DatabaseProvider.GetDbParameter(order.IxbenexOff,"@ixbenexOff",DbType.Decimal),
                    DatabaseProvider.GetDbParameter(order.YunRebatePh,"@yunRebatePh",DbType.Decimal),
                    DatabaseProvider.GetDbParameter(order.YunPromType,"@yunPromType",DbType.Int32),
                    DatabaseProvider.GetDbParameter(order.IsDelete ? 1 : 0,"@isDelete",DbType.Int32),
                    DatabaseProvider.GetDbParameter(order.IsOnline ? 1 : 0,"@isOnline"),

                    DatabaseProvider.GetDbParameter(GlobalState.IsComplement ? 1 : 0,"@isComplement"),
                    DatabaseProvider.GetDbParameter(order.Remark,"@remark",DbType.String),
                    
                    DatabaseProvider.GetDbParameter(order.EvipId,"@evipId",DbType.String),
                    DatabaseProvider.GetDbParameter(order.EvipActivityId,"@evipActivityId",DbType.String),
                    DatabaseProvider.GetDbParameter(order.EvipCardCode,"@evipCardCode",DbType.String)
                    
                };
                // Thirty columns, each bound to the parameter of the same position in the list
                // above. upState here is the flag that IsExitUnUploadOreder and UnUploadOreder
                // count on.
                const string sql =
                    @" insert into t_sales 
                                 (id,pharmacyId,code,vipCode,salesType,salesModel,
                                  posNum,casher,casherName,allOff,round,
                                  total,createDate,upState,tieshu,timeStamp,
                                  orderDAte,orderOff,rowCount,ixbenexCode,ixbenexOff,
                                  yunRebatePh,yunPromType,isDelete,isOnline,isComplement,
                                  remark,evipId,evipActivityId,evipCardCode) 
                                 values
                                 (@id,@pharmacyId,@code,@vipCode,@salesType,@salesModel,
                                  @posNum,@casher,@casherName,@allOff,@round,
                                  @total,@createDate,@upState,@tieshu,@timeStamp,
                                  @orderDAte,@orderOff,@rowCount,@ixbenexCode,@ixbenexOff,
                                  @yunRebatePh,@yunPromType,@isDelete,@isOnline,@isComplement,
                                  @remark,@evipId,@evipActivityId,@evipCardCode) ";

                SqliteQueryRunner.SaveOrUpdate(sql, dbParameters);
            }
            catch (Exception e)
            {
                throw new SaveSalesFailureException("保存销售单失败。", e);
            }
        }

        /// <summary>
        /// 保存销售单扩展
        /// </summary>
        /// <param name="order"></param>
        private void SaveSalesVice(SalesOrder order)
        {
            try
            {
                // Order-level totals come from order.SalesOrderVice, which must be non-null; the
                // row shares order.Id with the t_sales header.
                DbParameter[] dbParameters =
                        {
                            DatabaseProvider.GetDbParameter(order.Id, "@id"),
                            DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                            DatabaseProvider.GetDbParameter(order.SalesOrderVice.retailTotal,"@retailTotal"),
                            DatabaseProvider.GetDbParameter(order.SalesOrderVice.retailDiscount,"@retailDiscount"),
                            DatabaseProvider.GetDbParameter(order.SalesOrderVice.receivableTotal,"@receivableTotal"),
                            DatabaseProvider.GetDbParameter(order.SalesOrderVice.receivableDiscount,"@receivableDiscount"),
                            DatabaseProvider.GetDbParameter(order.SalesOrderVice.costTotal,"@costTotal"),
                            DatabaseProvider.GetDbParameter(order.SalesOrderVice.profitTotal,"@profitTotal"),
                            DatabaseProvider.GetDbParameter(order.SalesOrderVice.profitRate,"@profitRate"),
                            DatabaseProvider.GetDbParameter(order.SalesOrderVice.amountTotal,"@amountTotal"),
                            DatabaseProvider.GetDbParameter(order.SalesOrderVice.typeTotal,"@typeTotal"),
                            DatabaseProvider.GetDbParameter(order.SalesOrderVice.createDate,"@createDate")
                        };


                const string sql =
                 @" INSERT INTO t_sales_vice (id,pharmacyId,retailTotal,retailDiscount,receivableTotal,receivableDiscount,costTotal,profitTotal,profitRate,amountTotal,typeTotal,createDate) 
VALUES (@id,@pharmacyId,@retailTotal,@retailDiscount,@receivableTotal,@receivableDiscount,@costTotal,@profitTotal,@profitRate,@amountTotal,@typeTotal,@createDate); ";

                SqliteQueryRunner.SaveOrUpdate(sql, dbParameters);
            }
            catch (Exception e)
            {
                throw new SaveSalesFailureException("保存销售单扩展失败。", e);
            }
        }

        /// <summary>
        /// 获取柜台
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> GetShelf()
        {
            // Maps shelf id to shelf name for the current pharmacy.
            Dictionary<int, string> shelfDictionary = new Dictionary<int, string>();
            List<DbParameter> parameters = new List<DbParameter>
            {
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
            };
            var stringSql = " select id ID,name Name from  t_shelf  where   pharmacyId =@pharmacyId ";
            var dics = SqliteQueryRunner.QueryForObjectList<Shelf>(stringSql, parameters.ToArray());
            foreach (var dic in dics)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so two shelves with
                // the same id abort the whole lookup.
                shelfDictionary.Add(dic.Id, dic.Name);
            }
            return shelfDictionary;
        }

        /// <summary>
        /// 判断是否存在没有上传过的单
        /// </summary>
        /// <returns></returns>
        public bool IsExitUnUploadOreder()
        {
            // Counts sales that are neither deleted nor uploaded, whatever their date.
            string strCount = " select  count(*) from t_sales where pharmacyId=@pharmacyId  and isDelete=0 and upState=0 ";
            List<DbParameter> dbParameters = new List<DbParameter>
            {
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id,"@pharmacyId")
            };
            var countNum = SqliteQueryRunner.QueryForScalar<int?>(strCount, dbParameters.ToArray());
            // A null count is treated as 0, so the answer is true only when at least one pending
            // sale exists.
            if ((countNum ?? 0) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询当前时间之前的未上传的数据
        /// </summary>
        /// <returns></returns>
        public int UnUploadOreder()
        {
            // The bound is midnight at the start of tomorrow, so orderDate < @date covers all of
            // today and everything earlier. At 15:30 on any day, the bound is the following 00:00.
            var date = ServiceTime.Now.AddDays(1).Date;
            List<DbParameter> dbParameters = new List<DbParameter>
            {
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id,"@pharmacyId"),
                DatabaseProvider.GetDbParameter(date,"@date")
            };

            var countNum = SqliteQueryRunner.QueryForScalar<int?>(" select  count(*) from t_sales where pharmacyId=@pharmacyId and orderDate<@date and isDelete=0 and upState=0 ", dbParameters.ToArray());
            // A null scalar is reported as 0 pending sales.
            if (!countNum.HasValue)
            {
                return 0;
            }
            return countNum.Value;
        }

        #region 云处方

        /// <summary>
        /// 获取当天这个药已经销售的数量
        /// </summary>
        /// <param name="matId"></param>
        /// <returns></returns>
        public decimal GetMatAmount(int matId, string cardCode)
        {
            // Sums the quantity of one material sold today on sales linked to a t_prescriptionnew
            // row for the given card.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" select sum(amount),a.pharmacyId,id,matid from ");
            // The window is exclusive at both ends: createDate must fall after today's 00:00 and
            // before tomorrow's 00:00, so a sale stamped exactly at midnight is left out.
            sbSql.Append(" ( select id,pharmacyId from t_sales where  pharmacyId=@pharmacyId and createDate>@dateStart and createDate<@dateEnd ) a inner join ");
            // Only prescriptions in t_prescriptionnew with this card code link a sale into the
            // sum.
            sbSql.Append(" ( select  pharmacyId,  salesId  from  t_prescriptionnew where cardCode=@cardCode and  pharmacyId=@pharmacyId ) b on b.salesId=a.id  inner join ");
            // Rows are grouped per sale, which gives one sum per matching sale rather than a
            // single total for the day.
            sbSql.Append(" ( select salesId,matid, amount from  t_sales_item  where  pharmacyId=@pharmacyId and matid=@matid ) c on a.id=c.salesId group by a.pharmacyId,id,matid ");

            List<DbParameter> dbParameters = new List<DbParameter>();
            dbParameters.Add(DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"));
            dbParameters.Add(DatabaseProvider.GetDbParameter(ServiceTime.Now.Date, "@dateStart"));
            dbParameters.Add(DatabaseProvider.GetDbParameter(ServiceTime.Now.AddDays(1).Date, "@dateEnd"));
            dbParameters.Add(DatabaseProvider.GetDbParameter(matId, "@matid"));
            dbParameters.Add(DatabaseProvider.GetDbParameter(cardCode, "@cardCode"));
            // The scalar is read as int? and widened to decimal on return; a null result becomes
            // 0.
            var result = SqliteQueryRunner.QueryForScalar<int?>(sbSql.ToString(), dbParameters.ToArray());
            return result ?? 0;
        }

        #endregion

        #endregion 销售单提交
    }
}
