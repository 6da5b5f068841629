/*
 * Describes a staff account with login, department, position, permission levels and role ids.
 * OptOut serializes every public property except LeaveDate and LeaveReason. Sex is written as its
 * enum name, IsLock as "lock", and the ORM reads DepartmentName from the column "department".
 */
using System;
using System.Collections.Generic;
using Cash.Entity.Enum;
using Cash.Support.ORM;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cash.Entity {
	[JsonObject(MemberSerialization.OptOut)]
	public class User {
		private int _id;

		[JsonProperty(PropertyName = "id")]
		public int Id {
			get { return _id; }
			set { _id = value; }
		}

		[JsonProperty(PropertyName = "uid")]
		public int Uid {
			get { return _id; }
			set { _id = value; }
		}

		public string UserName { get; set; }

		public string Password { get; set; }

		public string FullName { get; set; }

		public int DepartmentId { get; set; }

		[Column(Name = "department")]
		public string DepartmentName { get; set; }

		public int PositionId { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public Sex? Sex { get; set; }

		public string UserCode { get; set; }

		[JsonProperty(PropertyName = "lock")]
		public bool IsLock { get; set; }

		public string EmployType { get; set; }

		public string Titles { get; set; }

		[JsonIgnore]
		public DateTime? LeaveDate { get; set; }

		[JsonIgnore]
		public string LeaveReason { get; set; }

		public string WorkerNum { get; set; }

		public int? NormalAuth { get; set; }

		public int? FrontAuth { get; set; }

		public double? MaxOff { get; set; }

		public double? MaxRound { get; set; }

		public List<int> Roles { get; set; } = new List<int>();
	
		public bool IsChanged { get; set; }

		public int PharmacyId { get; set; }
	}
}
