/*
 * Looks up sellable medicines and their stock batches for the current pharmacy, and checks a
 * medicine against the sale's other items for forbidden pairings, recommendations and warnings.
 * Searches and batch lookups query the database on every call. The recommendation, warning and
 * forbidden-pair tables are loaded lazily on first use and then kept for the life of the instance,
 * so the pharmacy id in use at that first access is the one they reflect.
 */
using System;
using System.Data.Common;
using Cash.Support.Data;
using System.Data;
using System.Collections.Generic;
using Cash.Entity;
using Cash.Support.Tools;
using Cash.Configuration;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace Cash.Core.Sales
{
    /// <summary>
    /// 药品相关服务
    /// </summary>
    public class MaterialService
    {
        /// <summary>
        /// 搜索药品前触发，可取消搜索
        /// </summary>
        public event EventHandler<CancelEventArgs> Searching;

        /// <summary>
        /// 搜索药品
        /// </summary>
        /// <param name="input">用户输入的信息</param>
        /// <param name="state">类别 空为所有药品，Z为器械</param>
        /// <param name="isDa">是否优先DA药品</param>
        /// <returns></returns>
        public List<Material> SearchMaterials(string input, string state, bool isDa)
        {
            var lists = new List<Material>();

            // Subscribers receive the still-empty result list as sender, so setting Cancel makes
            // the method return an empty list without touching the database.
            CancelEventArgs cea = new CancelEventArgs();
            Searching?.Invoke(lists, cea);
            if (cea.Cancel) return lists;

            using (var conn = DatabaseProvider.GetDbConnection())
            {
                var cmd = conn.CreateCommand();

                StringBuilder sql = new StringBuilder();

                // Stock is summed only over rows for the same pharmacy that are enabled, not
                // inventory rows, and not expired. The left join plus ifnull makes Amount 0 for a
                // medicine with no such rows, and min(validateDate) gives the earliest expiry
                // among them.
                sql.Append(@"select distinct m.id,matCode,m.name,m.commonName,m.unitId,m.isSubmit
,u.name as unitName,spec,manufName,retail,vipPrice,ms.isCredit
,ms.isOffer,m.isRx,m.purchasePrice,isUsePiats ,ifnull(sum(s.amount),0.0) as amount
,(case m.postStatus when 0 then '未启用' when 1 then '启用' end) as poststatus
,m.barcode,m.dosage,m.typeNum,m.isSubmit,m.licenseNum,min(s.validateDate) as validateDate
from t_material m
join t_material_sales ms on ms.id = m.id
left join t_unit u on u.id = m.unitId
left join (
	select pharmacyId, matid, amount, validateDate
	from t_storage
	where pharmacyId = @pid
	and (disabled = 0 and isInventory = 0 and validateDate >= @curDate)
) s on s.matid=m.id and m.pharmacyId=s.pharmacyId
where (
	m.matCode like @input
	or m.pinyin like @input
	or m.licenseNum like @input
	or m.barcode like @input
	or m.name like @input
	or m.piats like @input
)
and m.pharmacyId = @pid and diabled = '0'
");

                //仅查询出有库存的药品
                if (AppConfig.QueryStyle)
                {
                    // With this filter, medicines whose summed stock is zero or null are dropped,
                    // so only items currently in stock are listed.
                    sql.Append("and s.amount > 0\n");
                }

                sql.Append(@"and (
	(m.licenseNumDate is null or length(licenseNumDate)<>0)
	or (m.licenseNum is not null and length(licenseNumDate)<>0 and licenseNumDate>@curDate)
)
and (m.isDelete = 0 or m.isDelete is null)
");

                //非器械
                if (state == "0" && AppConfig.Promiscuous)
                {
                    // Non-device filtering applies only when both conditions hold. Any other state
                    // value, including an empty one, adds no type filter, so every medicine
                    // matches.
                    sql.Append("and (m.typeNum <> 'Z' or (m.typeNum is null and m.matCode not like 'Z%'))\n");
                }
                //查询器械
                else if (state == "1")
                {
                    // Besides type 'Z' and 'F', an untyped medicine counts as a device when its
                    // code starts with 'Z'.
                    sql.Append(@"and (m.typeNum = 'Z' or (m.typeNum is null and m.matCode like 'Z%') or m.typeNum = 'F')
");
                    // The replace runs before the group by clause is appended, so only the select
                    // list gets productArea aliased as manufName, and the later group by still
                    // refers to the alias.
                    sql = sql.Replace("manufName", "productArea as manufName");
                }

                if (isDa)
                {
                    //优先DA药品
                    sql.Append("and m.isSubmit = '1'\n");
                }


                // The grouped columns repeat the selected non-aggregate columns so that the sum
                // and min aggregate per medicine.
                sql.Append(@"group by m.id,matCode,m.name,m.commonName,m.unitId,m.isSubmit
,unitName,spec,manufName,retail,vipPrice,ms.isCredit,ms.isOffer
,m.isRx,m.purchasePrice,isUsePiats,m.postStatus");
                cmd.CommandText = sql.ToString();
                // The input is wrapped as %input% so each of the six like conditions is a
                // substring match. For example, typing "amo" matches "Amoxicillin" by name or any
                // code or barcode containing it.
                cmd.Parameters.Add(DatabaseProvider.GetDbParameter($"%{input}%", "@input"));
                cmd.Parameters.Add(DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pid", DbType.Int32));
                // This timestamp is used both to exclude expired stock and in the licence-date
                // condition.
                cmd.Parameters.Add(DatabaseProvider.GetDbParameter(ServiceTime.Now, "@curDate", DbType.DateTime));

                // CloseConnection ties the connection's lifetime to the reader, and the using
                // block still disposes it if reading throws.
                var dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (dr.Read())
                {

                    // Ordinals are read strictly in select-list order, 24 columns in all. Adding,
                    // removing or reordering a column in the SQL shifts every later field.
                    var i = 0;
                    var med = new Material();
                    med.Id = dr.GetInt32(i++);
                    med.MatCode = dr.GetString(i++);
                    med.Name = dr.GetString(i++);
                    med.CommonName = dr.GetString(i++);
                    med.UnitId = dr.GetInt32(i++);
                    med.IsSubmit = dr.GetBoolean(i++);
                    med.UnitName = dr.GetString(i++);
                    med.Spec = dr.GetString(i++);
                    med.ManufName = dr.GetString(i++);
                    // These price and flag values come from t_material_sales, which is inner
                    // joined, so a medicine with no sales row is never returned.
                    med.MaterialSales.Retail = dr.GetDecimal(i++);
                    med.MaterialSales.VipPrice = dr.GetDecimal(i++);
                    med.MaterialSales.IsCredit = dr.GetBoolean(i++);
                    med.MaterialSales.IsOffer = dr.GetBoolean(i++);
                    med.IsRx = dr.GetBoolean(i++);
                    med.PurchasePrice = dr.GetDecimal(i++);
                    med.IsUsePiats = dr.GetBoolean(i++);
                    med.Amount = dr.GetDecimal(i++);
                    med.PostStatus = dr.GetInt32(i++);
                    med.Barcode = dr.GetString(i++);
                    med.Dosage = dr.GetString(i++);
                    med.TypeNum = dr.GetString(i++);
                    med.IsSubmit = dr.GetBoolean(i++);
                    med.LicenseNum = dr.GetString(i++);
                    med.ValidateDate = dr.GetDateTime(i++);

                    lists.Add(med);
                }

                dr.Close();
            }

            return lists;
        }


        /// <summary>
        /// 搜索药品的库存
        /// </summary>
        /// <param name="matId">药品ID</param>
        public List<Storage> SearchStorages(int matId)
        {
            var lists = new List<Storage>();

            var conn = DatabaseProvider.GetDbConnection();
            var cmd = conn.CreateCommand();

            // Only enabled, non-inventory batches with positive stock that have not expired before
            // today are returned. They are ordered by expiry, so the earliest-expiring batch comes
            // first.
            cmd.CommandText = @"select id,matId,batchNum,validateDate,amount,shelfId,shelfName,cost 
from t_storage s
where matId = @matid 
and disabled = 0 
and isInventory = 0 
and validateDate >= @validateDate 
and amount > 0 
and s.pharmacyId = @pid
order by validateDate";
            cmd.Parameters.Add(DatabaseProvider.GetDbParameter(matId, "@matid", DbType.Int32));
            cmd.Parameters.Add(DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pid", DbType.Int32));
            // This uses DateTime.Today rather than the service time used by the material search,
            // so it compares against midnight of the local date.
            cmd.Parameters.Add(DatabaseProvider.GetDbParameter(DateTime.Today, "@validateDate", DbType.DateTime));

            // The command and its parameters are built before the using block, but the connection
            // is disposed only once execution starts inside it.
            using (conn)
            {
                var dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (dr.Read())
                {
                    var i = 0;
                    var sto = new Storage();
                    sto.Id = dr.GetInt32(i++);
                    sto.MatId = dr.GetInt32(i++);
                    sto.BatchNum = dr.GetString(i++);
                    sto.ValidateDate = dr.GetDateTime(i++);
                    sto.Amount = dr.GetDecimal(i++);
                    sto.ShelfId = dr.GetInt32(i++);
                    sto.ShelfName = dr.GetString(i++);
                    // Cost is the last column, so the index is not advanced.
                    sto.Cost = dr.GetDecimal(i);
                    lists.Add(sto);
                }
                dr.Close();
            }

            return lists;
        }

        /// <summary>
        /// 推荐销售药品
        /// </summary>
        private List<RecommendSellMedicine> RecommendMedicines
        {
            get
            {
                // After the first load, later changes to the table are not seen by this instance.
                if (_recommendMedicines != null) return _recommendMedicines;
                var sql = " select * from t_recommend_sell_medicine where pharmacyId =@pharmacyId ";
                var param = new List<DbParameter>() { DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId") };
                _recommendMedicines = SqliteQueryRunner.QueryForObjectList<RecommendSellMedicine>(sql, param.ToArray(), CommandType.Text);
                foreach (var item in _recommendMedicines)
                {
                    // Each recommendation group's sale items are replaced by the stock-backed
                    // items returned for that group id.
                    item.SalesItems.Clear();
                    item.SalesItems = Singleton<StorageAndSalesService>.GetInstance().GetRecommendStorage(item.Id);
                }

                return _recommendMedicines;
            }
        }

        /// <summary>
        /// 相宣药品设置
        /// </summary>
        private List<MatWarn> MatWarns
        {
            get
            {
                if (_matWarns != null) return _matWarns;
                var sql = " select * from t_mat_warn where pharmacyId =@pharmacyId ";
                var param = new List<DbParameter>() { DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId") };
                _matWarns = SqliteQueryRunner.QueryForObjectList<MatWarn>(sql, param.ToArray(), CommandType.Text);

                return _matWarns;
            }
        }

        private List<RecommendSellMedicine> _recommendMedicines = null;
        private List<MatWarn> _matWarns = null;
        private List<Forbiden> _forbidens = null;

        /// <summary>
        /// 禁忌
        /// </summary>
        private List<Forbiden> Forbidens
        {
            get
            {
                if (_forbidens != null) return _forbidens;
                var sql = " select * from t_forbiden where pharmacyId =@pharmacyId ";
                var param = new List<DbParameter>() { DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId") };
                _forbidens = SqliteQueryRunner.QueryForObjectList<Forbiden>(sql, param.ToArray(), CommandType.Text);
                return _forbidens;
            }
        }

        /// <summary>
        /// 判断药品是否禁忌药品并返回药品名
        /// </summary>
        /// <param name="matId">主药品</param>
        /// <param name="list">主药品相关的药品</param>
        /// <returns></returns>
        public string HaveForbiden(int matId, IList<SalesItem> list)
        {
            // Each forbidden pair is stored once in either order, so the partner of matId is taken
            // from whichever side does not match it. For pairs (5,7) and (9,5) with matId 5, ids
            // becomes [7, 9].
            var ids = Forbidens.Where(i => i.MatId1 == matId || i.MatId2 == matId).Select(i => i.MatId1 == matId ? i.MatId2 : i.MatId1).Distinct().ToList();

            if (ids.Any() && list.Any(s => ids.Contains(s.MatId)))
            {
                // Names of items in the sale whose medicine is a forbidden partner are joined with
                // '、' and the trailing separator is trimmed. With items 7 "A" and 9 "B" the result
                // is "A、B". A name appears once per matching item, so duplicates in the list
                // repeat.
                var mats = list.Where(s => ids.Contains(s.MatId)).Aggregate("", (current, s) => current + s.MatName + "、");
                return mats.Length > 0 ? mats.TrimEnd('、') : string.Empty;
            }
            else
            {
                // An empty string means no conflict, and callers can test for it.
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取推荐
        /// </summary>
        public List<SalesItem> GetRecommend(int matId, IList<SalesItem> list)
        {
            // Recommendations are gathered from every group that contains matId, skipping
            // medicines already in the sale and ones already collected.
            var storages = new List<SalesItem>();

            foreach (var item in RecommendMedicines)
            {
                // This double negation is true when at least one item in the group has matId. For
                // example, groups {5,8} and {5,8,11} with matId 5 and a sale containing 8 yield
                // only 11, added once.
                if (!item.SalesItems.All(i => i.MatId != matId))
                {
                    storages.AddRange(item.SalesItems.Where(s => list.All(x => x.MatId != s.MatId) && !storages.Exists(x => x.MatId == s.MatId)));
                }
            }

            return storages;
        }


        /// <summary>
        /// 判断药品是否提醒相宣药品
        /// </summary>
        /// <param name="matId">主药品</param>
        /// <returns></returns>
        public List<MatWarn> GetMaterialWarn(int matId)
        {
            // Returns every warning row configured for this medicine, or an empty list when none
            // exist.
            return MatWarns.Where(i => i.MatId == matId).ToList();
        }
    }
}
