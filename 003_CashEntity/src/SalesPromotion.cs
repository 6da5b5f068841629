/*
 * Links one sale line to a promotion item; PharmacyId has no JsonProperty, so under OptIn it is
 * not serialized.
 */
using Newtonsoft.Json;

namespace Cash.Entity {
	[JsonObject(MemberSerialization.OptIn)]
	public class SalesPromotion {
		[JsonProperty]
		public int SalesId { get; set; }

		[JsonProperty]
		public int SalesItemId { get; set; }

		[JsonProperty]
		public int PromItemId { get; set; }

		[JsonProperty]
		public string PromItemType { get; set; }

		public int PharmacyId { get; set; }
	}
}
