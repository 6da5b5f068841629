/*
 * Holds a member card and its owner details. The constructor leaves no string null and sets
 * OffType and OffValue to 1 and Value and Credit to 0. Id and VipType keep the int default of 0.
 */
using System;

namespace Cash.Entity {
	public class Vip {
		public Vip() {
			CardCode = string.Empty;
			OffType = 1;
			OffValue = 1;
			Password = string.Empty;
			Value = 0;
			Credit = 0;
			Status = "";
			Name = string.Empty;
			IxbenexCode = string.Empty;
			// IxbenexCredit is held as text, with a default of "0".
			IxbenexCredit = "0";

			Tel = "";
			Mobile = "";
			Sex = 0;
			CertNum = "";
			// Birthday defaults to the ServiceTime-corrected clock at construction, not to a fixed
			// date.
			Birthday = ServiceTime.Now;
			Address = "";
		}

		public int Id { get; set; }
		public string CardCode { get; set; }
		public int OffType { get; set; }
		public int VipType { get; set; }
		public decimal OffValue { get; set; }
		public string Password { get; set; }
		public decimal Value { get; set; }
		public decimal Credit { get; set; }
		public string Status { get; set; }
		public string Name { get; set; }
		public string IxbenexCode { get; set; }
		public string IxbenexCredit { get; set; }

		public string Tel { get; set; }
		public string Mobile { get; set; }
		public int Sex { get; set; }
		public string CertNum { get; set; }
		public DateTime Birthday { get; set; }
		public string Address { get; set; }
	}
}
