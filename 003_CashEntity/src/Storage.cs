/*
 * Describes one batch of a material held on a shelf, with its quantity, unit, dates and cost. Each
 * property is mapped to an ORM column; Disabled maps to the column "disable".
 */
using System;
using Cash.Support.ORM;

namespace Cash.Entity {
	public class Storage {
		[Column(Name = "id")]
		public int Id { get; set; }

		[Column(Name = "pharmacyId")]
		public int PharmacyId { get; set; }

		[Column(Name = "shelfId")]
		public int ShelfId { get; set; }

		[Column(Name = "matId")]
		public int MatId { get; set; }

		[Column(Name = "amount")]
		public decimal Amount { get; set; }

		[Column(Name = "unitId")]
		public int UnitId { get; set; }

		[Column(Name = "batchNum")]
		public string BatchNum { get; set; }

		[Column(Name = "storeDate")]
		public DateTime? StoreDate { get; set; }

		[Column(Name = "validateDate")]
		public DateTime ValidateDate { get; set; }

		[Column(Name = "latestMaintain")]
		public DateTime? LatestMaintain { get; set; }

		[Column(Name = "shelfName")]
		public string ShelfName { get; set; }

		[Column(Name = "matName")]
		public string MatName { get; set; }

		[Column(Name = "unitName")]
		public string UnitName { get; set; }

		[Column(Name = "isInventory")]
		public bool IsInventory { get; set; }

		[Column(Name = "disable")]
		public bool Disabled { get; set; }

		[Column(Name = "cost")]
		public decimal Cost { get; set; }

		/// <summary>
		/// Copies fifteen of the sixteen properties from s onto this instance; IsInventory is not
		/// copied and keeps its current value. Passing a null s throws at the first read.
		/// </summary>
		public void CopyValue(Storage s) {
			Id = s.Id;
			PharmacyId = s.PharmacyId;
			ShelfId = s.ShelfId;
			MatId = s.MatId;
			Amount = s.Amount;
			UnitId = s.UnitId;
			BatchNum = s.BatchNum;
			StoreDate = s.StoreDate;
			ValidateDate = s.ValidateDate;
			LatestMaintain = s.LatestMaintain;
			ShelfName = s.ShelfName;
			MatName = s.MatName;
			UnitName = s.UnitName;
			Disabled = s.Disabled;
			Cost = s.Cost;
		}
	}
}
