/*
 * Finds the pharmacy linked to a user name, either from the local SQLite tables or through a web
 * API that returns JSON.
 */
using System.Data;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using Newtonsoft.Json;
using Cash.Support.Net;

namespace Cash.Core.Pharmacy
{
    /// <summary>
    /// 门店服务
    /// </summary>
    public static class PharmacyService
    {

        /// <summary>
        /// 通过用户名获取用户连锁
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static Entity.Pharmacy GetPharmacyByUserName(string username)
        {
            // username must not be null; it is lower-cased here and the query lower-cases the
            // column, so matching ignores ASCII case.
            var dbParameters = new[] { DatabaseProvider.GetDbParameter(username.ToLower(), "@username") };

            var sql = @" select p.id as Id,p.name as Name,p.registAddress as RegistAddress,p.phone as Phone, 
                                  p.status as Status,p.chainType as ChainType,p.priceOrderId as PriceOrderId 
                                  from t_pharmacy as p left join t_user as u on p.id = u.pharmacyId 
                                  where lower(u.username) = @username ";

            return SqliteQueryRunner.QueryForObject<Entity.Pharmacy>(sql, dbParameters, CommandType.Text);
        }

        /// <summary>
        /// 通过用户名从网上获取连锁
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static Entity.Pharmacy GetPharmacyByUserNameOnline(string username)
        {
            var postParameters = new FormData();
            postParameters.Add("username", username);

            // The name is posted as a form field unchanged, not lower-cased; 5000 and true are
            // passed straight through to DownloadString.
            var result = NetworkProvider.DownloadString(ApiUrlResource.GetPharmacyByUserName, postParameters, 5000, true, "application/x-www-form-urlencoded", null);

            // A JSON reply of null deserializes to a null Pharmacy.
            return JsonConvert.DeserializeObject<Entity.Pharmacy>(result);

        }

    }
}
