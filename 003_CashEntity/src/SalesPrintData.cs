/*
 * A flat view of a sale shaped for a printed receipt. Its nested item, payment, salesperson and
 * member types are separate from the entity types of the same names. The receipt totals are not
 * stored: they are recomputed from the counts and discounts on every read.
 */
using System;
using System.Collections.Generic;

namespace Cash.Entity {
	public class SalesPrintData {
		public int Id { get; set; }

		public string Code { get; set; }

		public string TimeStamp { get; set; }

		public DateTime OrderTime { get; set; }

		public string SalesModel { get; set; }

		public int Cashier { get; set; }

		public string CashierName { get; set; }

		public string CashierCode { get; set; }

		public string VipCode { get; set; }

		public decimal Count { get; set; }

		public decimal SingleCount { get; set; }

		public decimal SalesCount => Count - SingleCount;

		public decimal Discount { get; set; }

		public int Repeat { get; set; }

		public decimal AllDiscount { get; set; }

		public decimal Round { get; set; }

		public decimal Less { get; set; }

		public decimal BillPreferential => AllDiscount + Round;

		/// <summary>
		/// Worked example: Count 100, SingleCount 8, AllDiscount 5 and Round 0.5 give SalesCount
		/// 92, BillPreferential 5.5 and Total 86.5.
		/// </summary>
		public decimal Total => SalesCount - BillPreferential;

		public bool ShowMemberInfo { get; set; }

		/// <summary>
		/// These flags read Count directly, so Members and Salers must not be set to null.
		/// </summary>
		public bool PrintMembers => Members.Count > 0;

		public bool PrintSalers => Salers.Count > 0;

		public List<SalesItem> SalesItems { get; set; } = new List<SalesItem>();

		public List<SalesPayment> SalesPayments { get; set; } = new List<SalesPayment>();

		public List<Saler> Salers { get; set; } = new List<Saler>();

		public List<Member> Members { get; set; } = new List<Member>();

		/// <summary>
		/// Inside SalesPrintData this nested type hides Cash.Entity.SalesItem, so SalesItems holds
		/// these print rows; SalesPayment and Member below do the same.
		/// </summary>
		public class SalesItem {
			public string MatCode { get; set; }

			public string Name { get; set; }

			public string CommonName { get; set; }

			public string ProductArea { get; set; }

			public string Spec { get; set; }

			public string BatchNum { get; set; }

			public string ValidateDate { get; set; }

			public decimal Price { get; set; }

			public decimal Amount { get; set; }

			public decimal Discount { get; set; }

			public decimal Total { get; set; }

			public decimal BeforeDiscount { get; set; }

			public decimal Credit { get; set; }

			public int SalerId { get; set; }

			public string PromDescription { get; set; }
		}

		public class SalesPayment {
			private string _name = "";

			public string Name {
				// A non-empty name gets a full-width colon appended, so "Cash" reads back as
				// "Cash："; an empty or null name is returned unchanged.
				get { return !string.IsNullOrEmpty(_name) ? _name + "：" : _name; }
				set { _name = value; }
			}

			public decimal Payment { get; set; }
		}

		public class Saler {
			public string SalerCode { get; set; }
			public string SalerName { get; set; }
		}

		public class Member {
			public string Name { get; set; }

			public decimal? CurrentIntegral { get; set; }

			public decimal? IntegralCount { get; set; }

			public decimal Value { get; set; }

			public string Code { get; set; }
		}
	}
}
