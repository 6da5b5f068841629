/*
 * Links a user to a role within a pharmacy; Id and RoleId are strings, UserId an int.
 */
using System;

namespace Cash.Entity {
	public class UserRole {
		public string Id { get; set; }

		public int PharmacyId { get; set; }

		public int UserId { get; set; }

		public string RoleId { get; set; }

		public DateTime? CreateDate { get; set; }
	}
}
