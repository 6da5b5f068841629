/*
 * Holds eleven on/off price-rule switches and can build them from a string array read by position,
 * in the same order as the properties below.
 */
namespace Cash.Entity {
	public class Bargain {
		/// <summary>
		/// True only when all eleven switches are off, as they are on a Bargain made by the
		/// constructor or by the fallback in GetBargain.
		/// </summary>
		public bool BanAll => !VipPrice && !VipOff && !VipDayPrice && !VipDayOff && !VipDayCreditMuti && !PromPrice && !PromOff && !PromLessen && !ModiPrice && !ModiOff && !ModiOrderOff;

		/// <summary>
		/// 会员特价
		/// </summary>
		public bool VipPrice { get; set; }

		/// <summary>
		/// 会员折扣
		/// </summary>
		public bool VipOff { get; set; }

		/// <summary>
		/// 会员日特价
		/// </summary>
		public bool VipDayPrice { get; set; }

		/// <summary>
		/// 会员日折扣
		/// </summary>
		public bool VipDayOff { get; set; }

		public bool VipDayCreditMuti { get; set; }

		/// <summary>
		/// 特价商品特价
		/// </summary>
		public bool PromPrice { get; set; }

		/// <summary>
		/// 特价商品折扣
		/// </summary>
		public bool PromOff { get; set; }

		/// <summary>
		/// 特价商品立减
		/// </summary>
		public bool PromLessen { get; set; }

		/// <summary>
		/// 改价
		/// </summary>
		public bool ModiPrice { get; set; }

		/// <summary>
		/// 改价折扣
		/// </summary>
		public bool ModiOff { get; set; }

		/// <summary>
		/// 单品折扣后改整单折扣
		/// </summary>
		public bool ModiOrderOff { get; set; }

		/// <summary>
		/// Index 0 maps to VipPrice and so on up to index 10 for ModiOrderOff; only the exact text
		/// "1" turns a switch on, so "true", " 1" or null leave it off.
		/// </summary>
		public static Bargain GetBargain(string[] bargain) {
			// A null array or one with fewer than 11 entries yields an all-off Bargain; entries
			// past index 10 are ignored.
			if(bargain == null || bargain.Length < 11) {
				return new Bargain();
			}
			return new Bargain {
				VipPrice = bargain[0] == "1",
				VipOff = bargain[1] == "1",
				VipDayPrice = bargain[2] == "1",
				VipDayOff = bargain[3] == "1",
				VipDayCreditMuti = bargain[4] == "1",
				PromPrice = bargain[5] == "1",
				PromOff = bargain[6] == "1",
				PromLessen = bargain[7] == "1",
				ModiPrice = bargain[8] == "1",
				ModiOff = bargain[9] == "1",
				ModiOrderOff = bargain[10] == "1"
			};
		}
	}
}
