/*
 * Describes member-day rules and whether today is a member day. Days is parsed into a private list
 * of day numbers, and TadayIsVipDay tests today against it, by day of month or by day of week
 * depending on UseType.
 */
using System.Collections.Generic;
using System.Linq;
using Cash.Support.ORM;

namespace Cash.Entity {
	public class VipDay {
		[Column(Name = "id")]
		public int Id { get; set; }

		[Column(Name = "pharmacyId")]
		public int PharmacyId { get; set; }

		[Column(Name = "isUse")]
		public bool IsUse { get; set; }

		[Column(Name = "useType")]
		public int UseType { get; set; }

		[Column(Name = "useLevel")]
		public int UseLevel { get; set; }

		private readonly List<int> _daysList = new List<int>();

		private string _days;

		[Column(Name = "days")]
		public string Days {
			get { return _days; }
			// UseType must be set before Days, because parsing reads it. With UseType 1 each
			// number is taken mod 7 to match DayOfWeek, so "7" becomes 0, Sunday. Empty pieces are
			// skipped ("1,,3" gives 1 and 3), a non-numeric piece throws, and each assignment
			// appends to the list without removing earlier entries.
			set {
				_days = value;
				if(string.IsNullOrEmpty(_days)) {
					return;
				}
				foreach(string x in _days.Split(',').Where(t => !string.IsNullOrEmpty(t))) {
					if(UseType == 1) {
						_daysList.Add(System.Convert.ToInt32(x) % 7);
					}
					else {
						_daysList.Add(System.Convert.ToInt32(x));
					}
				}
			}
		}

		/// <summary>
		/// UseType 0 compares the day of the month, 1 the day of the week, and any other type
		/// returns false; both use the ServiceTime-corrected clock.
		/// </summary>
		public bool TadayIsVipDay {
			get {
				switch(UseType) {
					case 0:
						return _daysList.Contains(ServiceTime.Now.Day);
					case 1:
						return _daysList.Contains((int)ServiceTime.Now.DayOfWeek);
					default:
						return false;
				}
			}
		}

		[Column(Name = "priceType")]
		public int PriceType { get; set; }

		[Column(Name = "offValue")]
		public decimal OffValue { get; set; }

		[Column(Name = "multiple")]
		public decimal Multiple { get; set; }

		[Column(Name = "isAll")]
		public bool IsAll { get; set; }
	}
}
