/*
 * Records one payment toward a sale, linked by SalesId and PharmacyId, with type and amount; all
 * seven properties are marked for serialization.
 */
using Newtonsoft.Json;

namespace Cash.Entity {
	[JsonObject(MemberSerialization.OptIn)]
	public class SalesPayment {
		[JsonProperty]
		public int Id { get; set; }

		[JsonProperty]
		public int PharmacyId { get; set; }

		[JsonProperty]
		public int SalesId { get; set; }

		[JsonProperty]
		public int PayType { get; set; }

		[JsonProperty]
		public decimal Payment { get; set; }

		[JsonProperty]
		public string Content { get; set; }

		[JsonProperty]
		public int CouponType { get; set; }
	}
}
