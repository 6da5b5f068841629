/*
 * Reads one configuration value from the t_system table by id, optionally narrowed to a pharmacy.
 */
using System.Collections.Generic;
using System.Data.Common;
using Cash.Configuration;
using Cash.Support.Data;

namespace Cash.Core.Sys
{
	public static class SystemService
	{
		public static string GetSystemValue(string id, int pharmacyId = 0)
		{
			var sql = @" select [value] from t_system where id = @id ";

			var parameterList = new List<DbParameter>
            { DatabaseProvider.GetDbParameter(id, "@id") };
			// A pharmacyId of 0 adds no pharmacy filter, so a row with that id for any pharmacy
			// can match. The as string cast gives null when no string comes back.
			if (pharmacyId == 0)
			{


				return SqliteQueryRunner.QueryForScalar<string>(sql, parameterList.ToArray()) as string;
			}
			else
			{
				sql += " and pharmacyId = @pharmacyId ";
				parameterList.Add(DatabaseProvider.GetDbParameter(pharmacyId, "@pharmacyId"));

				return SqliteQueryRunner.QueryForScalar<string>(sql, parameterList.ToArray()) as string;
			}
		}
	}
}
