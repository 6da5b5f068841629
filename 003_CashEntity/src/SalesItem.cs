/*
 * Describes one line of a sale: goods, batch, quantity, prices, salesperson and promotion state.
 * Only members marked JsonProperty are serialized, so values such as Retail, VipPrice and PromStr
 * exist only in memory. Setting PromState keeps the PromStr label in step. VipPrice and WholeSale
 * fall back to Retail while their stored value is zero. Clone copies the shared references as well
 * as the values, so a clone and its source point at the same order and promotion list.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cash.Entity {
	/// <summary>
	/// OptIn means unmarked members such as CommonName, Retail, PromState and Bargain are neither
	/// written nor read by Json.NET.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class SalesItem : ICloneable {
		/// <summary>
		/// Every line gets its own Bargain and SalesItemVice, so neither is null after
		/// construction; CreditRate starts at 1 rather than 0.
		/// </summary>
		public SalesItem() {
			Bargain = new Bargain();
			SalesItemVice = new SalesItemVice();

			CreditRate = 1;
		}

		[JsonProperty]
		public int Id { get; set; }

		[JsonProperty]
		public int PharmacyId { get; set; }

		[JsonProperty]
		public int SalesId { get; set; }

		[JsonProperty]
		public string Code { get; set; }

		[JsonProperty]
		public int MatId { get; set; }

		[JsonProperty]
		public string MatCode { get; set; }

		[JsonProperty]
		public string MatName { get; set; }

		public string CommonName { get; set; }

		[JsonProperty]
		public string ManufName { get; set; }

		[JsonProperty]
		public string Spec { get; set; }

		[JsonProperty]
		public int UnitId { get; set; }

		[JsonProperty]
		public string UnitName { get; set; }

		[JsonProperty]
		public string BatchNum { get; set; }

		public decimal BatchAmount { get; set; }

		[JsonProperty]
		public decimal Amount { get; set; }

		[JsonProperty]
		public decimal Dose { get; set; }

		[JsonProperty]
		public decimal Price { get; set; }

		public decimal PurchasePrice { get; set; }

		public decimal OffValue { get; set; }

		[JsonProperty]
		public decimal Total { get; set; }

		[JsonProperty]
		public decimal TotalCost { get; set; }

		[JsonProperty]
		public int Saler { get; set; }

		public string SalerName { get; set; }

		[JsonProperty]
		public decimal Credit { get; set; }

		public bool IsUpload { get; set; }

		public string UploadMessage { get; set; }

		[JsonProperty]
		public DateTime ValidateDate { get; set; }

		[JsonProperty]
		public int ShelfId { get; set; }

		[JsonProperty]
		public string ShelfName { get; set; }

		public DateTime UploadDate { get; set; }

		public PromotionItem PromotionSaleItem { get; set; }

		public bool IsOffer { get; set; }

		public Bargain Bargain { get; set; }

		private int _promState;

		/// <summary>
		/// Setting PromState also sets the display label PromStr. Only the listed single values are
		/// matched; 0 clears the label, and any other value, such as 3 or 5, keeps the previous
		/// label.
		/// </summary>
		public int PromState {
			get { return _promState; }
			set {
				_promState = value;
				switch(_promState) {
					case 0:
						PromStr = "";
						break;
					case 1:
						PromStr = "特价";
						break;
					case 2:
						PromStr = "改价";
						break;
					case 4:
						PromStr = "会员";
						break;
					case 8:
						PromStr = "会员日";
						break;
					case 16:
						PromStr = "买赠";
						break;
					case 32:
						PromStr = "立减";
						break;
					case 64:
						PromStr = "折扣";
						break;
					case 128:
						PromStr = "特价优惠";
						break;
					case 16711680:
						PromStr = "赠品";
						break;
				}
			}
		}

		public bool IsModifyInfo { get; set; }

		/// <summary>
		/// 含降的小计
		/// </summary>
		public decimal SumTotal { get; set; }

		public bool IsCredit { get; set; }

		[JsonProperty]
		public int PricingId { get; set; }

		[JsonProperty]
		public string Piats { get; set; }

		[JsonProperty]
		public int CodeLevel { get; set; }

		public decimal CreditRate { get; set; }

		public SalesOrder Head { get; set; }

		private decimal _vipPrice;

		public decimal VipPrice {
			// A stored zero means not set: with _vipPrice 0 and Retail 12.5 the getter returns
			// 12.5, so a true zero member price cannot be held.
			get { return _vipPrice == 0 ? Retail : _vipPrice; }
			set { _vipPrice = value; }
		}

		private decimal _wholeSale;

		public decimal WholeSale {
			// Same rule as VipPrice: a stored zero reads back as Retail.
			get { return _wholeSale == 0 ? Retail : _wholeSale; }
			set { _wholeSale = value; }
		}

		public bool IsRecommed { get; set; }

		/// <summary>
		/// 与参考价的差价
		/// </summary>
		public decimal DifferencePrice { get; set; }

		/// <summary>
		/// 总订单金额
		/// </summary>
		public decimal TotalOrderAmount { get; set; }

		public long StorageId { get; set; }

		public string Dosage { get; set; }

		public string LicenseNum { get; set; }

		[JsonProperty]
		public decimal Cost { get; set; }

		public bool IsRx { get; set; }

		[JsonProperty]
		public string TypeNum { get; set; }

		public string PromStr { get; set; }

		public bool IsSubmit { get; set; }

		public decimal Retail { get; set; }

		[JsonProperty(PropertyName = "repeat")]
		public int Repeat { get; set; } = 1;

		/// <summary>
		/// Off and OrderOff start at 1 rather than 0, like CreditRate and Repeat.
		/// </summary>
		[JsonProperty] public decimal Off { get; set; } = 1;

		public decimal OrderOff { get; set; } = 1;

		[JsonProperty]
		public List<SalesPromotion> Promotions { get; set; } = new List<SalesPromotion>();

		[JsonProperty(PropertyName = "itemVice")]
		public SalesItemVice SalesItemVice { get; set; }

		/// <summary>
		/// Code 2 selects VipPrice, which itself falls back to Retail; every other code returns
		/// Retail.
		/// </summary>
		public decimal GetPrice(int priceType) {
			switch(priceType) {
				case 2:
					return VipPrice;
				default:
					return Retail;
			}
		}

		/// <summary>
		/// Shallow copy: Promotions, Head and PromotionSaleItem are shared with the source. Bargain
		/// and SalesItemVice are not copied, so the clone keeps the fresh ones from its
		/// constructor. PurchasePrice, OffValue, IsModifyInfo, IsRecommed, DifferencePrice and
		/// TotalOrderAmount keep their defaults. VipPrice and WholeSale take the getter results of
		/// the source, so a zero in the source becomes the Retail of the source in the clone.
		/// </summary>
		public object Clone() {
			return new SalesItem {
				Amount = Amount,
				BatchNum = BatchNum,
				Code = Code,
				CodeLevel = CodeLevel,
				CommonName = CommonName,
				Cost = Cost,
				Credit = Credit,
				CreditRate = CreditRate,
				Dosage = Dosage,
				Dose = Dose,
				Head = Head,
				Id = Id,
				IsCredit = IsCredit,
				IsOffer = IsOffer,
				IsRx = IsRx,
				IsSubmit = IsSubmit,
				IsUpload = IsUpload,
				LicenseNum = LicenseNum,
				ManufName = ManufName,
				MatCode = MatCode,
				MatId = MatId,
				MatName = MatName,
				Off = Off,
				OrderOff = OrderOff,
				PharmacyId = PharmacyId,
				Piats = Piats,
				Price = Price,
				PricingId = PricingId,
				Promotions = Promotions,
				PromState = PromState,
				Repeat = Repeat,
				Retail = Retail,
				Saler = Saler,
				SalerName = SalerName,
				SalesId = SalesId,
				ShelfId = ShelfId,
				ShelfName = ShelfName,
				Spec = Spec,
				StorageId = StorageId,
				SumTotal = SumTotal,
				Total = Total,
				TotalCost = TotalCost,
				TypeNum = TypeNum,
				UnitId = UnitId,
				UnitName = UnitName,
				UploadDate = UploadDate,
				UploadMessage = UploadMessage,
				ValidateDate = ValidateDate,
				PromotionSaleItem = PromotionSaleItem,
				BatchAmount = BatchAmount,
				VipPrice = VipPrice,
				WholeSale = WholeSale
			};
		}
	}
}
