/*
 * One server host and whether it is selected, mapped to the ORM columns server and selected.
 */
using Cash.Support.ORM;

namespace Cash.Entity {
	public class ServerItem {
		[Column(Name = "server")]
		public string Host { get; set; }

		[Column(Name = "selected")]
		public bool IsSelected { get; set; }
	}
}
