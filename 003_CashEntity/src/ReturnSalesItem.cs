/*
 * Holds one sold line found when a sale is looked up for return. It carries the item, batch, shelf
 * and salesperson the line came from, its amounts and prices, and its discounts and totals before
 * and after item and order discounts.
 */
using System;

namespace Cash.Entity
{
    /// <summary>
    /// 退货查询到的销售明细
    /// </summary>
    public class ReturnSalesItem
    {
        public bool IsChecked { get; set; }
        public int Id { get; set; }
        public string Code { get; set; }
        public string MatCode { get; set; }
        public string MatName { get; set; }
        public string UnitName { get; set; }
        public string Spec { get; set; }
        public string ManufName { get; set; }
        public string BatchNum { get; set; }
        public string ShelfName { get; set; }
        public int ShelfId { get; set; }
        public decimal PurchasePrice { get; set; }
        /// <summary>
        /// Not nullable, so a row without a date leaves this at DateTime's default value instead of
        /// null.
        /// </summary>
        public DateTime ValidateDate { get; set; }
        public int Repeat { get; set; }
        public decimal Amount { get; set; }
        public decimal ReturnableAmount { get; set; }
        public decimal ReturnAmount { get; set; }
        public decimal Price { get; set; }
        public decimal Off { get; set; }
        public decimal OrderOff { get; set; }
        public decimal TotalAfterOrderOff { get; set; }
        public decimal ItemOffMoney { get; set; }
        public decimal OrderOffMoney { get; set; }
        public decimal TotalAfterOff { get; set; }
        public decimal Total { get; set; }
        public string SalorName { get; set; }
        public int Salor { get; set; }
    }
}
