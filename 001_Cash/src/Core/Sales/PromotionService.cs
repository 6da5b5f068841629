/*
 * Picks one pricing rule for a single sales line and writes the resulting price, discount factor
 * (Off), credit rate and state flag onto that line. Promotion heads and bargain types for the
 * current pharmacy are loaded lazily from the local SQLite database on first access and then
 * cached for the life of the instance. Promotion tries the rules in a fixed order and stops at the
 * first that applies: a bargain that bans everything, then promotion plans, then VIP days, then
 * plain VIP pricing, then the bargain itself. GetSalesPromotion sets PromState to a power-of-two
 * value (128 down to 4), and the later rules compare against those values to decide whether they
 * may still run. Member data comes from SalesService.CurrentOrder.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Cash.Configuration;
using Cash.Core.Vip;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.Support.Data;
using Cash.Support.Tools;
using NLog;

namespace Cash.Core.Sales
{
    /// <summary>
    /// 促销单服务
    /// </summary>
    public sealed class PromotionService
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Cached promotion heads. Null means not loaded yet; once filled, the list is never
        /// reloaded by this class.
        /// </summary>
        private List<Promotion> _promotionHeads;
        /// <summary>
        /// Cached bargain types with their materials. Null means not loaded yet.
        /// </summary>
        private List<BargainType> _bargainTypes;

        /// <summary>
        /// 当前启用促销头
        /// </summary>
        public List<Promotion> PromotionHeads
        {
            get
            {
                if (_promotionHeads == null)
                {
                    var query = "select *  from  t_promotionHead where pharmacyId=@pharmacyId and state=0";
                    List<DbParameter> parameters = new List<DbParameter>
                    {
                        DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
                    };

                    // The query keeps only heads in state 0 for the current pharmacy.
                    var temp = SqliteQueryRunner.QueryForObjectList<Promotion>(query, parameters.ToArray());
                    // IsApply filters again in memory, and only the heads that pass it get their
                    // items loaded below.
                    _promotionHeads = temp.Where(x => x.IsApply).ToList();

                    // Each head needs one more query to attach its items, so the first access
                    // costs one query plus one per applied head.
                    foreach (var promotionHead in _promotionHeads)
                    {
                        //促销单药品
                        var itemQuery = "select *  from  t_promotionItem where pharmacyId=@pharmacyId  and   promId=@id ";
                        List<DbParameter> itemParameters = new List<DbParameter>
                        {                                         
                            DatabaseProvider.GetDbParameter(promotionHead.Id, "@id"),
                            DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
                        };

                        List<PromotionItem> promotionItemHeads = SqliteQueryRunner.QueryForObjectList<PromotionItem>(itemQuery, itemParameters.ToArray());
                        promotionHead.AddItems(promotionItemHeads);
                    }
                }
                return _promotionHeads;
            }
        }
        /// <summary>
        /// 特价类型
        /// </summary>
        public List<BargainType> BargainTypes
        {
            get
            {
                 if (_bargainTypes == null)
                 {
                     // The empty list is replaced by the query result two steps later.
                     _bargainTypes=new List<BargainType>();
                    var query = " select * from t_bargain_type where  pharmacyId=@pharmacyId";
                    List<DbParameter> parameters = new List<DbParameter>
                        {
                            DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
                        };

                    _bargainTypes = SqliteQueryRunner.QueryForObjectList<BargainType>(query, parameters.ToArray());

                    // Each bargain type gets its materials from t_bargain_type_item, keyed by its
                    // own Id.
                    foreach (var promotionHead in _bargainTypes)
                    {
                        //特价类型药品
                        var itemQuery = "select *  from  t_bargain_type_item where pharmacyId=@pharmacyId  and   bargainId=@bargainId ";
                        List<DbParameter> itemParameters = new List<DbParameter>
                        {                                         
                            DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                            DatabaseProvider.GetDbParameter(promotionHead.Id, "@bargainId")
                        };

                        promotionHead.ListMaterial = SqliteQueryRunner.QueryForObjectList<BargainMaterial>(itemQuery, itemParameters.ToArray());
                    }
                }
                return _bargainTypes;
            }
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="salesItem"></param>
        public void Promotion(SalesItem salesItem)
        {
            //***已是特价时,如果禁止与促销和会员同时使用,优先使用已设置的特价，不再设置其它促销活动
            if (salesItem.IsOffer && salesItem.Bargain.BanAll)
            {
                // State 1 marks a plain bargain. The line is priced at Retail with Off = 1,
                // meaning no further discount. Returning here keeps the promotion, VIP-day and VIP
                // rules from running.
                salesItem.PromState = 1;
                salesItem.Price = salesItem.Retail;
                salesItem.Off = 1;
                return;
            }
            // Each Set* method returns true once it has priced the line, and the later rules are
            // then skipped. The later rules also refuse to run when PromState is above their own
            // level (8 for a VIP day, 4 for VIP), so a state set by an earlier call keeps blocking
            // them on repeat calls.
            if (SetPromotion(salesItem))
            {
                return;
            }
            if (SetVipDay(salesItem))
            {
                return;
            }
            if (SetVip(salesItem))
            {
                return;
            }
            // Reached only when no rule applied. A bargain line whose state is still 0 becomes
            // state 1 at retail price. A nonzero state left by an earlier call is kept as it is.
            if (salesItem.IsOffer && salesItem.PromState == 0)
            {
                //如果是特价商品且没有设置为其它状态时，则状态改为特价
                salesItem.PromState = 1;
                salesItem.Price = salesItem.Retail;
                salesItem.Off = 1;
            }
        }

        private bool SetPromotion(SalesItem salesItem)
        {
            if (PromotionHeads.Count <= 0)
            {
                return false;
            }
            //优先使用会员促销，其次根据促销类型不同分别判断促销且当前日期应该在促销日期范围内
            var promotionHeads = PromotionHeads.OrderBy(x => x.ProType).ThenByDescending(x => x.StartDate);
            foreach (var promotionHead in promotionHeads)
            {
                bool isMemberPromotion =  SalesService.CurrentOrder.Member!=null;
                // Target 1 applies to every order, 2 only to orders with a member, and 3 only to
                // orders without one. Any other Target value never matches.
                if (promotionHead.Target == 1 || (promotionHead.Target == 2 && isMemberPromotion) || (promotionHead.Target == 3 && !isMemberPromotion))
                {
                    // Only the first item in the head for this material is considered.
                    PromotionItem promotionItem = promotionHead.Items.FirstOrDefault(x => x.MatId == salesItem.MatId);
                    if (promotionItem != null)
                    {
                        switch (promotionItem.PromotionType)
                        {
                            // When the line is a bargain that does not allow PromPrice, break
                            // moves on to the next head rather than ending the search.
                            case PromotionType.PriceOrVipPrice://>>特价   价格优惠
                                if (!salesItem.IsOffer || (salesItem.Bargain != null && salesItem.Bargain.PromPrice)) //商品已是特价时 设置允许不用促销价
                                {
                                    SetPromotion(salesItem, promotionItem, promotionHead);
                                    salesItem.Promotions.Add(GetSalesPromotion(salesItem, promotionHead.PromotionType, promotionItem));
                                    return true;
                                }
                                break;
                            case PromotionType.Off://>>满减    满减
                                // This is a bit test against 128, the price-promotion state. For
                                // example, PromState 128 gives 128 & 128 = 128, so the step is
                                // skipped. PromState 64 gives 0, so a line already under a
                                // full-reduction can be evaluated again.
                                if ((salesItem.PromState & 128) <= 0)
                                {
                                    if (!salesItem.IsOffer || (salesItem.Bargain != null && salesItem.Bargain.PromOff))//商品已是特价时 设置允许不用满减
                                    {
                                        // The baseline is compared with the whole order total, not
                                        // with this line's amount.
                                        if (salesItem.TotalOrderAmount >= promotionItem.Baseline)
                                        {
                                            SetOffPromotion(salesItem, promotionItem, promotionHead);
                                            salesItem.Promotions.Add(GetSalesPromotion(salesItem, promotionHead.PromotionType, promotionItem));
                                            return true;
                                        }
                                    }
                                }
                                break;
                            case PromotionType.Less://>>满赠
                                // Allowed only at PromState 32 or below, so a line already under a
                                // price promotion (128) or full-reduction (64) is skipped.
                                if (salesItem.PromState <= 32)
                                {
                                    if (!salesItem.IsOffer || (salesItem.Bargain != null && salesItem.Bargain.PromLessen))//商品已是特价时 设置允许不用满赠
                                    {
                                        if (salesItem.TotalOrderAmount >= promotionItem.Baseline)
                                        {
                                            SetLessPromotion(salesItem, promotionItem, promotionHead);
                                            salesItem.Promotions.Add(GetSalesPromotion(salesItem, promotionHead.PromotionType, promotionItem));
                                            return true;
                                        }
                                    }
                                }
                                break;
                            case PromotionType.Gift://>>买赠   买赠  
                                // A gift needs PromState 16 or below and a line that is not a
                                // bargain at all. No bargain flag can allow it.
                                if (salesItem.PromState <= 16 && !salesItem.IsOffer)
                                {
                                    if (salesItem.TotalOrderAmount >= promotionItem.Baseline)
                                    {
                                        SetGiftPromotion(salesItem, promotionItem, promotionHead);
                                        salesItem.Promotions.Add(GetSalesPromotion(salesItem, promotionHead.PromotionType, promotionItem));
                                        return true;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            return false;
        }
        //>>特价(价格优惠)
        private void SetPromotion(SalesItem salesItem, PromotionItem promotionItem, Promotion promotion)
        {
            // Without a member, the line gets the promotion price with Off = 1 and nothing else.
            // Members also get a credit rate, and their own discount when the plan has IsDiscount.
            salesItem.Off = 1;
            salesItem.Price = promotionItem.PromotionPrice;
            var member = SalesService.CurrentOrder.Member?.MemberType;
            if (member == null)
            {
                return;
            }
            // `??` binds tighter than `?:`. So IsScore with a null ScoreMultiple gives 1, IsScore
            // with ScoreMultiple 2 gives 2, and no IsScore gives 0.
            salesItem.CreditRate = promotion.IsScore ? promotion.ScoreMultiple ?? 1 : 0;
            if (!promotion.IsDiscount)
            {
                return;
            }
            salesItem.Off = member.OffValue;
            // Member type OffType 2 selects the promotion's VIP price. Any other OffType keeps the
            // plain promotion price.
            salesItem.Price = (member.OffType == 2) ? promotionItem.PromotionVipPrice : promotionItem.PromotionPrice;
        }
        //>>满减
        private void SetOffPromotion(SalesItem salesItem, PromotionItem promotionItem, Promotion promotion)
        {
            // The factor comes from the item's DiscountRadix and the price stays at Retail. For a
            // member on an IsDiscount plan, the member's OffValue replaces DiscountRadix below.
            salesItem.Off = promotionItem.DiscountRadix;
            salesItem.Price = salesItem.Retail;
            var member = SalesService.CurrentOrder.Member?.MemberType;
            if (member == null)
            {
                return;
            }
            salesItem.CreditRate = promotion.IsScore ? promotion.ScoreMultiple ?? 1 : 0;
            if (!promotion.IsDiscount)
            {
                return;
            }
            salesItem.Off = member.OffValue;
            salesItem.Price = (member.OffType == 2) ? salesItem.VipPrice : salesItem.Retail;
        }
        //>>满赠
        private void SetLessPromotion(SalesItem salesItem, PromotionItem promotionItem, Promotion promotion)
        {
            // The reduction is shared by the ratio of this line's Amount to the order total.
            // For example, Amount 90 against a total of 100 gives 0.9 × LessenAmount.
            salesItem.OffValue = promotionItem.LessenAmount * salesItem.Amount / salesItem.TotalOrderAmount;
            // Like the full-reduction case, price stays at Retail and any member discount replaces
            // Off = 1. The amount taken off lives only in OffValue.
            salesItem.Off = 1;
            salesItem.Price = salesItem.Retail;
            var member = SalesService.CurrentOrder.Member?.MemberType;
            if (member == null)
            {
                return;
            }
            salesItem.CreditRate = promotion.IsScore ? promotion.ScoreMultiple ?? 1 : 0;
            if (!promotion.IsDiscount)
            {
                return;
            }
            salesItem.Off = member.OffValue;
            salesItem.Price = (member.OffType == 2) ? salesItem.VipPrice : salesItem.Retail;
        }
        //>>买赠
        private void SetGiftPromotion(SalesItem salesItem, PromotionItem promotionItem, Promotion promotion)
        {
            // This only prices the line. Nothing about the gift goods is handled here.
            salesItem.Off = 1;
            salesItem.Price = salesItem.Retail;
            var member = SalesService.CurrentOrder.Member?.MemberType;
            if (member == null)
            {
                return;
            }
            salesItem.CreditRate = promotion.IsScore ? promotion.ScoreMultiple ?? 1 : 0;
            if (!promotion.IsDiscount)
            {
                return;
            }
            salesItem.Off = member.OffValue;
            salesItem.Price = (member.OffType == 2) ? salesItem.VipPrice : salesItem.Retail;
        }
        //>>检索会员日/特价者是否使用会员日途径
        private bool SetVipDay(SalesItem salesItem)
        {
            // Skipped when PromState is above 8, meaning a promotion plan (16 to 128) has already
            // priced the line.
            if (salesItem.PromState > 8)
            {
                return false;
            }

            //***在商品是特价、会员不用会员日时跳过）
            if (salesItem.IsOffer && !salesItem.Bargain.VipDayPrice && !salesItem.Bargain.VipDayOff && !salesItem.Bargain.VipDayCreditMuti)
            {
                return false;
            }

            // The VIP days come from the VipService singleton. A null or empty list means no
            // VIP-day pricing.
            List<VipDay> vipDays = Singleton<VipService>.GetInstance().VipToday;
            if (vipDays == null || !vipDays.Any())
            {
                return false;
            }
            foreach (VipDay day in vipDays)
            {
                // A day applies when it is for everyone (IsAll) or the order has a member. UseType
                // 0 or 1 needs today to be a VIP day, 2 needs the member's birthday, and 3 needs
                // the member's own member day. The first day in the list that matches wins.
                if (day.IsAll || (SalesService.CurrentOrder.Member != null))
                {
                    //***生日/会员日，特价者是否使用已设置的途径
                    if (day.UseType == 0 || day.UseType == 1)
                    {
                        if (day.TadayIsVipDay)
                        {
                            SetVipDay(salesItem, day);
                            salesItem.Promotions.Add(GetSalesPromotion(salesItem, PromotionType.VipDay));
                            return true;
                        }
                    }
                    if (day.UseType == 2)
                    {
                        // `?? false` treats a missing member as "not birthday". That case is
                        // reachable when IsAll admits an order without a member.
                        if (SalesService.CurrentOrder.Member?.IsBirthday ?? false)
                        {
                            SetVipDay(salesItem, day);
                            salesItem.Promotions.Add(GetSalesPromotion(salesItem, PromotionType.VipDay));
                            return true;
                        }
                    }
                    if (day.UseType == 3)
                    {
                        if (SalesService.CurrentOrder.Member?.IsMemday ?? false)
                        {
                            SetVipDay(salesItem, day);
                            salesItem.Promotions.Add(GetSalesPromotion(salesItem, PromotionType.VipDay));
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        //>>检索会员是否使用会员价途径
        private bool SetVip(SalesItem salesItem)
        {
            // VIP pricing runs only when PromState is 4 or below.
            if (salesItem.PromState > 4)
            {
                return false;
            }

            //***// 在商品是特价(会员价和会员折扣)、会员不用会员价时,会员折扣时跳过）
            if (salesItem.IsOffer && !salesItem.Bargain.VipPrice && !salesItem.Bargain.VipOff)
            {
                return false;
            }

            if (SalesService.CurrentOrder.Member == null)
            {
                return false;
            }
            // A member whose type is missing locally is logged and gets no VIP pricing.
            if (SalesService.CurrentOrder.Member.MemberType == null)
            {
                Logger.Error("会员类型：" + SalesService.CurrentOrder.Member.VipType + ",在本地数据库中未找到，请核查后台数据是否正确！", "查找会员类型失败");
                return false;
            }

            if (salesItem.IsOffer)
            {
                // On a bargain line, the VIP price is used only if the bargain's VipPrice flag is
                // set and OffType is 2, and the member's OffValue only if the VipOff flag is set
                // (otherwise 1).
                salesItem.Price = salesItem.Bargain?.VipPrice ?? false ? (SalesService.CurrentOrder.Member.MemberType.OffType == 2 ? salesItem.VipPrice : salesItem.Retail) : salesItem.Retail;
                salesItem.Off = salesItem.Bargain?.VipOff ?? false ? SalesService.CurrentOrder.Member.MemberType.OffValue : 1;
            }
            else
            {
                salesItem.Price = SalesService.CurrentOrder.Member.MemberType.OffType == 2 ? salesItem.VipPrice : salesItem.Retail;
                salesItem.Off = SalesService.CurrentOrder.Member.MemberType.OffValue;
            }
            // State 4 is set directly here, and no SalesPromotion entry is added to the line.
            salesItem.PromState = 4;
            return true;
        }

        // 得到销售单的促销状态
        private SalesPromotion GetSalesPromotion(SalesItem item, PromotionType promotionType, PromotionItem promotionItem = null)
        {
            // When an item is given, it is linked onto the sales line, and its DifferencePrice and
            // id are copied. PromItemType starts as the item's own PromotionType name and is
            // overwritten for VIP day and VIP.
            SalesPromotion salePromotion = new SalesPromotion();
            if (promotionItem != null)
            {
                item.PromotionSaleItem = promotionItem;
                item.DifferencePrice = promotionItem.DifferencePrice;
                salePromotion.PromItemId = promotionItem.Id;
                salePromotion.PromItemType = promotionItem.PromotionType.ToString();
            }
            salePromotion.PharmacyId = GlobalState.CurrentPharmacy.Id;
            // The state is chosen from the promotionType argument, which callers take from the
            // head. The values 128/64/32/16/8/4 are the thresholds that SetPromotion, SetVipDay
            // and SetVip test against.
            switch (promotionType)
            {
                case PromotionType.PriceOrVipPrice:
                    item.PromState = 128;
                    break;
                case PromotionType.Off:
                    item.PromState = 64;
                    break;
                case PromotionType.Less:
                    item.PromState = 32;
                    break;
                case PromotionType.Gift:
                    item.PromState = 16;
                    break;
                case PromotionType.VipDay:
                    item.PromState = 8;
                    salePromotion.PromItemType = "vipDay";
                    break;
                case PromotionType.Vip:
                    item.PromState = 4;
                    salePromotion.PromItemType = "vip";
                    break;
            }

            return salePromotion;
        }

        //>>设置会员日
        private void SetVipDay(SalesItem salesItem, VipDay day)
        {
            // A bargain line takes each VIP-day benefit only when its bargain flag allows it, and
            // otherwise gets Retail, factor 1 and credit rate 0. Other lines take the day's price
            // type, OffValue and Multiple in full.
            if (salesItem.IsOffer)
            {
                salesItem.Price = salesItem.Bargain?.VipDayPrice ?? false ? (day.PriceType == 2 ? salesItem.VipPrice : salesItem.Retail) : salesItem.Retail;
                salesItem.Off = salesItem.Bargain?.VipDayOff ?? false ? day.OffValue : 1;
                salesItem.CreditRate = salesItem.Bargain?.VipDayCreditMuti ?? false ? day.Multiple : 0;
            }
            else
            {
                salesItem.Price = day.PriceType == 2 ? salesItem.VipPrice : salesItem.Retail;
                salesItem.Off = day.OffValue;
                salesItem.CreditRate = day.Multiple;
            }
        }

        /// <summary>
        /// 获取匹配的药品所在的促销计划
        /// </summary>
        public Promotion GetPromotionById(int matId, PromotionItem promotionItem)
        {
            // Searches the cached heads (loading them if needed) in stored order. Returns the
            // first head whose items list the material, or null.
            return PromotionHeads.FirstOrDefault(x => x.Items.Exists(y => y.MatId == matId));
           
        }

        public BargainType GetBargainTypesById(int matId)
        {
            // Among the bargain types that list the material, the one with the highest Id is
            // returned, or null if none does.
            return BargainTypes.OrderByDescending(x => x.Id).FirstOrDefault(x => x.ListMaterial.Exists(y => y.MatId == matId));
        }

    }
}
