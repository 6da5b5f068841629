/*
 * A unit of measure for a pharmacy, with its class, name and code.
 */
namespace Cash.Entity {
	public class Unit {
		public int Id { get; set; }

		public int PharmacyId { get; set; }

		public int UnitClass { get; set; }

		public string Name { get; set; }

		public string UnitCode { get; set; }
	}
}
