/*
 * Entity row pairing a material with a code string, plus code level, package amount and audit
 * fields.
 */
using System;
using Cash.Support.ORM;

namespace Cash.Entity
{
    /// <summary>
    /// 药品监管码（t_material_piats）
    /// </summary>
    public class MaterialPiats
    {
        public int MatId { get; set; }
        public string Piats { get; set; }
        public string MatCode { get; set; }
        /// <summary>
        /// The property CreateUserId maps to the column spelled CreatUserID.
        /// </summary>
        [Column(Name = "CreatUserID")]
        public int? CreateUserId { get; set; }
        public int? CodeLevel { get; set; }
        public decimal? PkgAmount { get; set; }
        public DateTime? UpdateDate { get; set; }
        public bool? IsDelete { get; set; }
    }
}
