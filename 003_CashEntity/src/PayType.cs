/*
 * Entity for a payment method; the Member constant gives the Id used for stored-value card
 * payments.
 */
using System;

namespace Cash.Entity
{
    /// <summary>
    /// 付款方式（t_payment_type）
    /// </summary>
    public class PayType
    {
        /// <summary>
        /// 储值卡（会员卡）付款
        /// </summary>
        public const int Member = 3;

        public int Id { get; set; }
        public int PharmacyId { get; set; }
        public string Name { get; set; }
        public bool Hide { get; set; }
        /// <summary>
        /// Inside this class the property name System hides the System namespace, so any
        /// namespace-qualified name here needs global::System.
        /// </summary>
        public bool System { get; set; }
        public bool Delete { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? CreateUser { get; set; }
        public DateTime? UpdateDate { get; set; }
        public int? UpdateUser { get; set; }
    }
}
