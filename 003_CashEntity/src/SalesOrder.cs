/*
 * Describes one sale: header fields, line items, payments, prescription records, member data and
 * discount totals. With OptIn serialization only members marked JsonProperty are sent, several
 * under lower-case keys. PayBack, UpState, RealPay and the other unmarked members stay local.
 * Items, Payments and Rxes have no setter and are created with the order, so callers add to them
 * rather than replace them. Items is observable and raises change notifications when lines are
 * added or removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Cash.Support.ORM;
using Newtonsoft.Json;

namespace Cash.Entity {
	[JsonObject(MemberSerialization.OptIn)]
	public class SalesOrder {
		private const string SALES_ORDER_ELEMENT = "SalesOrder";

		[JsonProperty(PropertyName = "evipCardCode")]
		public string EvipCardCode { get; set; }

		[JsonProperty(PropertyName = "evipActivityId")]
		public string EvipActivityId { get; set; }

		/// <summary>
		/// A new Guid for each instance, with no setter and no JsonProperty, so it identifies the
		/// object in memory only and differs after deserialization.
		/// </summary>
		public Guid MemGuid { get; } = Guid.NewGuid();

		[JsonProperty]
		public int Id { get; set; }

		[JsonProperty]
		public int PharmacyId { get; set; }

		[JsonProperty]
		public string Code { get; set; }

		[JsonProperty]
		public string PosNum { get; set; }

		[JsonProperty]
		public string VipCode { get; set; }

		[JsonProperty]
		public string SalesType { get; set; }

		[JsonProperty]
		public string SalesModel { get; set; }

		[JsonProperty]
		public int Casher { get; set; }

		[JsonProperty]
		public string CasherName { get; set; }

		[JsonProperty]
		public decimal? OrderOff { get; set; }

		[JsonProperty]
		public decimal AllOff { get; set; }

		[JsonProperty]
		public decimal Round { get; set; }

		public decimal PayBack { get; set; }

		[JsonProperty]
		public decimal Total { get; set; }

		[JsonProperty]
		public DateTime CreateDate { get; set; }

		public bool UpState { get; set; }

		[JsonProperty]
		public long TimeStamp { get; set; }

		[JsonProperty]
		public DateTime? OrderDate { get; set; }

		/// <summary>
		/// The ORM maps this to the column "tieshu", while JSON keeps the property name.
		/// </summary>
		[Column(Name = "tieshu")]
		[JsonProperty]
		public int? Repeat { get; set; }

		[JsonProperty]
		public string ProcId { get; set; }

		[JsonProperty]
		public string BsUserCode { get; set; }

		/// <summary>
		/// Always serialized as 0; with no setter, incoming JSON cannot change it.
		/// </summary>
		[JsonProperty]
		public int IsDailyPay {
			get { return 0; }
		}

		[JsonProperty]
		public DateTime? PosDate { get; set; }

		[JsonProperty]
		public bool IsOnline { get; set; }

		[JsonProperty]
		public string Remark { get; set; }

		[JsonProperty]
		public int? RowCount { get; set; }

		public string IxbenexCode { get; set; }

		public decimal IxbenexOff { get; set; }

		public decimal YunRebatePh { get; set; }

		public int YunPromType { get; set; }

		public bool IsDelete { get; set; }

		public decimal? SalesTotal { get; set; }

		public DateTime? UpTime { get; set; }

		public string FailError { get; set; }

		public bool IsChecked { get; set; }

		[JsonProperty]
		public ObservableCollection<SalesItem> Items { get; } = new ObservableCollection<SalesItem>();

		[JsonProperty]
		public List<SalesPayment> Payments { get; } = new List<SalesPayment>();

		/// <summary>
		/// Serialized under the key "rxlogs".
		/// </summary>
		[JsonProperty(PropertyName = "rxlogs")]
		public List<Rx> Rxes { get; } = new List<Rx>();

		/// <summary>
		/// 特价商品满减原价总金额
		/// </summary>
		public decimal ItemOffMoney { get; set; }

		/// <summary>
		/// Sent as "vipUser"; EvipInfo and MemberCardCode beside it are not serialized.
		/// </summary>
		[JsonProperty(PropertyName = "vipUser")]
		public Member Member { get; set; }

		public IxbenexVip EvipInfo { get; set; }

		public string MemberCardCode { get; set; }

		public string QualityUserId { get; set; }

		public string QualityUserName { get; set; }

		public string AuditUserId { get; set; }

		public string AuditUserName { get; set; }

		[JsonProperty(PropertyName = "vice")]
		public SalesOrderVice SalesOrderVice { get; set; }

		[JsonProperty(PropertyName = "evipId")]
		public string EvipId { get; set; }

		/// <summary>
		/// 满减金额
		/// </summary>
		public decimal FirstOffValue { get; set; }

		/// <summary>
		/// 满减折扣
		/// </summary>
		public decimal FirstOff { get; set; }

		/// <summary>
		/// 实付
		/// </summary>
		public decimal RealPay { get; set; }
	}
}
