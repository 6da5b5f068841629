/*
 * Entity for a material record, plus two stock summaries and its price record. Column attributes
 * map IsSplit and SplitCode to the columns split and split_code. Amount and ValidateDate are
 * summaries over stock rather than plain material columns. MaterialSales carries the prices under
 * the same id as the material.
 */
using System;
using Cash.Support.ORM;

namespace Cash.Entity
{
    /// <summary>
    /// 商品（t_material，售价在 MaterialSales / t_material_sales）
    /// </summary>
    public class Material
    {
        public int Id { get; set; }
        public string MatCode { get; set; }
        public string Name { get; set; }
        public string Pinyin { get; set; }
        public string Barcode { get; set; }
        public string CommonName { get; set; }
        public string Origin { get; set; }
        public string LicenseNum { get; set; }
        public string ManufName { get; set; }
        public int UnitId { get; set; }
        public string UnitName { get; set; }
        public string Spec { get; set; }
        public string CabSpac { get; set; }
        public string Dosage { get; set; }
        public string Toxicology { get; set; }
        public int? ValidateMonths { get; set; }
        public string UniqId { get; set; }
        public bool IsSubmit { get; set; }
        public bool Diabled { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Both Material and MaterialSales have an IsSplit flag. This one maps to the column named
        /// split.
        /// </summary>
        [Column(Name = "split")]
        public bool IsSplit { get; set; }
        [Column(Name = "split_code")]
        public string SplitCode { get; set; }
        public DateTime? LicenseNumDate { get; set; }
        public bool IsRx { get; set; }
        /// <summary>
        /// Nullable flags keep "not set" apart from false.
        /// </summary>
        public bool? IsDelete { get; set; }
        public decimal PurchasePrice { get; set; }
        public bool? IsUsePiats { get; set; }
        public string TypeNum { get; set; }
        public string ProductArea { get; set; }
        public string Piats { get; set; }
        public int PostStatus { get; set; }
        /// <summary>
        /// 可售库存合计
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 最早有效期
        /// </summary>
        public DateTime ValidateDate { get; set; }

        /// <summary>
        /// Starts as an empty MaterialSales so Retail and the other prices can be read without a
        /// null check. They read zero until filled.
        /// </summary>
        public MaterialSales MaterialSales { get; set; } = new MaterialSales();
    }

    /// <summary>
    /// 商品售价（t_material_sales，id 同商品 id）
    /// </summary>
    public class MaterialSales
    {
        public int Id { get; set; }
        public decimal Retail { get; set; }
        public decimal WholeSale { get; set; }
        /// <summary>
        /// According to MemberType's comment, this price applies when the member's card has OffType
        /// 2.
        /// </summary>
        public decimal VipPrice { get; set; }
        public bool IsCredit { get; set; }
        public bool IsOffer { get; set; }
        public bool IsSplit { get; set; }
        public int? SplitUnitId { get; set; }
        public decimal? SplitSpac { get; set; }
        public decimal? SplitAmount { get; set; }
    }
}
