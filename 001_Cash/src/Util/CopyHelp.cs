/*
 * Copies fields between sales entities. One method fills a SalesItem from the chosen Storage
 * batch, and the other builds a new RegisterItem from a SalesItem.
 */
using Cash.Entity;

namespace Cash.Util
{
    public static class CopyHelp
    {
        /// <summary>
        /// 把选中批次的库存信息写入销售行
        /// </summary>
        public static void StorageValueToSalesItem(SalesItem item, Storage s)
        {
            item.StorageId = s.Id;
            item.BatchNum = s.BatchNum;
            // BatchAmount receives the batch's stock quantity, not the quantity being sold.
            item.BatchAmount = s.Amount;
            item.ShelfId = s.ShelfId;
            item.ShelfName = s.ShelfName;
            item.ValidateDate = s.ValidateDate;
            item.Cost = s.Cost;
            // Price is reset to the item's Retail, so any earlier price on the line is replaced
            // whenever a batch is chosen.
            item.Price = item.Retail;
        }

        /// <summary>
        /// 销售行转为处方登记行
        /// </summary>
        public static RegisterItem SalesItemToRegisterItem(SalesItem item)
        {
            // Ids become strings in RegisterItem, and PriceTotal is copied from Total rather than
            // recomputed from Amount and Price.
            return new RegisterItem
            {
                PharmacyId = item.PharmacyId,
                SalesItemId = item.Id.ToString(),
                MatId = item.MatId.ToString(),
                MatCode = item.MatCode,
                MatName = item.MatName,
                Spec = item.Spec,
                Dosage = item.Dosage,
                UnitName = item.UnitName,
                ManufName = item.ManufName,
                Amount = item.Amount,
                Price = item.Price,
                PriceTotal = item.Total
            };
        }
    }
}
