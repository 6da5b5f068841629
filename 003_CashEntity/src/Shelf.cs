/*
 * Describes a shelf. ShelfCode stores null as an empty string, so reading it never returns null.
 */
namespace Cash.Entity {
	public class Shelf {
		public int Id { get; set; }

		public int PharmacyId { get; set; }

		public string Name { get; set; }

		public int ShelfType { get; set; }

		private string _shelfCode = "";

		public string ShelfCode {
			get { return _shelfCode; }
			set { _shelfCode = value ?? ""; }
		}

		public string Remark { get; set; }

		public string ShelfTypeName { get; set; }
	}
}
