/*
 * Supplies the pay types for the current pharmacy and caches them until they are cleared. On first
 * use, or whenever the cache is empty, GetAllPayTypes builds the list under a lock. MellaVan-chain
 * pharmacies get a fixed list of five built-in types; other pharmacies get their visible,
 * undeleted types loaded from SQLite. CleanPayType empties the cache so the next read rebuilds it.
 */
using Cash.Configuration;
using System;
using Cash.Entity;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Cash.Core.Database;
using Cash.Support.Data;
using Cash.Entity.Enum;

namespace Cash.Core.Sales
{
    /// <summary>
    /// 付款服务
    /// </summary>
    public class PaymentService
    {
        /// <summary>
        /// Makes building and reading the cached list one thread at a time.
        /// </summary>
        readonly object _lockObj = new object();

        /// <summary>
        /// Null or empty means not loaded, and either case triggers a rebuild.
        /// </summary>
        private List<PayType> _payTypes;
        /// <summary>
        /// 获取所有付款类型
        /// </summary>
        public ReadOnlyCollection<PayType> PayTypes
        {
            get { return GetAllPayTypes(); }
        }

        /// <summary>
        /// 获取当前药店所有付款类型
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<PayType> GetAllPayTypes()
        {
            lock (_lockObj)
            {
                // An empty database result is cached as empty, so every later call queries again
                // until some types exist.
                if (_payTypes == null || _payTypes.Count == 0)
                {
                    // MellaVan-chain pharmacies get the fixed list without any database read. Each
                    // build sets Ids 1 to 5 and copies in the Id of the pharmacy current at that
                    // moment.
                    if (GlobalState.CurrentPharmacy.ChainType == PharmacyChainType.MellaVan)
                    {
                        _payTypes = new List<PayType>
                        {
                            new PayType { Id=1,PharmacyId=GlobalState.CurrentPharmacy.Id, Hide = false, System = true, Delete = false, CreateUser = 1, Name = "现金", UpdateUser =1, CreateDate = new DateTime(2013,1,1), UpdateDate = new DateTime(2013, 1, 1) },
                            new PayType { Id=2,PharmacyId=GlobalState.CurrentPharmacy.Id, Hide = false, System = true, Delete = false, CreateUser = 1, Name = "银行卡", UpdateUser =1, CreateDate = new DateTime(2013,1,1), UpdateDate = new DateTime(2013, 1, 1) },
                            new PayType { Id=3,PharmacyId=GlobalState.CurrentPharmacy.Id, Hide = false, System = true, Delete = false, CreateUser = 1, Name = "储值卡", UpdateUser =1, CreateDate = new DateTime(2013,1,1), UpdateDate = new DateTime(2013, 1, 1) },
                            new PayType { Id=4,PharmacyId=GlobalState.CurrentPharmacy.Id, Hide = false, System = true, Delete = false, CreateUser = 1, Name = "购物券", UpdateUser =1, CreateDate = new DateTime(2013,1,1), UpdateDate = new DateTime(2013, 1, 1) },
                            new PayType { Id=5,PharmacyId=GlobalState.CurrentPharmacy.Id, Hide = false, System = true, Delete = false, CreateUser = 1, Name = "医保卡", UpdateUser =1, CreateDate = new DateTime(2013,1,1), UpdateDate = new DateTime(2013, 1, 1) },
                        };
                    }
                    else
                    {
                        _payTypes = GetPayTypes(GlobalState.CurrentPharmacy.Id);
                    }
                }
                // ReadOnlyCollection is a view over _payTypes, not a copy, so CleanPayType also
                // empties collections that were already handed out.
                return new ReadOnlyCollection<PayType>(_payTypes);
            }
        }

        /// <summary>
        /// 获取当前药店付款类型
        /// </summary>
        /// <param name="pharmacyId">药店Id</param>
        /// <returns></returns>
        List<PayType> GetPayTypes(int pharmacyId)
        {
            var parameters = new[] { 
                DatabaseProvider.GetDbParameter(pharmacyId, "@pharmacyId")
            };
            // [delete] is bracketed because delete is an SQL keyword. Rows with hide or delete set
            // are left out, and the rest are ordered by id.
            return SqliteQueryRunner.QueryForObjectList<PayType>("select * from t_payment_type where pharmacyId = @pharmacyId and hide = 0 and [delete] = 0 order by id", parameters);
        }

        /// <summary>
        /// 清除缓冲中的付款类型
        /// </summary>
        public void CleanPayType()
        {
            // Clears the list instead of nulling it, and the empty list makes the next
            // GetAllPayTypes reload using the pharmacy current at that time. If the cache was
            // never built, _payTypes is null and the ?. skips the call.
            _payTypes?.Clear();
        }
    }
}
