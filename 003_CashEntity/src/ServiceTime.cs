/*
 * Now subtracts ServerTimeSpan from local time; ServerDateTime plays no part in it.
 */
using System;

namespace Cash.Entity {
	public static class ServiceTime {
		public static DateTime Now {
			get { return DateTime.Now - ServerTimeSpan; }
		}

		public static DateTime ServerDateTime { get; set; } = DateTime.Now;

		public static TimeSpan ServerTimeSpan { get; set; } = TimeSpan.Zero;
	}
}
