/*
 * Syncs measuring units into local t_unit for the current pharmacy. CleanData deletes that
 * pharmacy's unit rows, and ReplaceData writes one Unit per call with replace into, stamping
 * GlobalState.CurrentPharmacy.Id rather than any id from the item.
 */
using System.Data;
using System.Data.Common;
using System.Linq;
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using Newtonsoft.Json;

namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 计量单位
    /// 同步
    /// </summary>
    [AliasName(AliasName = "同步计量单位")]
    class UnitsDataUpdater : CleanAndInsertDataUpdater<Unit>
    {
        private const string DEL_UNITS_INFO = @" delete from t_unit where pharmacyId= @pharmacyId ";

        /// <summary>
        /// replace into overwrites a row whose key clashes instead of failing, so duplicate ids in
        /// one download leave only the last one.
        /// </summary>
        private const string INS_UNITS_INFO = @" replace into t_unit(id,pharmacyId,unitClass,name,unitCode) values (@id,@pharmacyId,@unitClass,@name,@unitCode) ";

        protected override string ApiUrl => ApiUrlResource.SyncUnits;

        protected override void CleanData()
        {
            // Throws if no current pharmacy is set, since its Id is read directly.
            var dbParameters = new[] { DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId") };
            SqliteQueryRunner.SaveOrUpdate(DEL_UNITS_INFO, dbParameters, CommandType.Text);
        }

        protected override void ReplaceData(Unit obj)
        {
            var dbParameters = new[] {  DatabaseProvider.GetDbParameter(obj.Id,"@id"),
                                        DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id,"@pharmacyId"),
                                        DatabaseProvider.GetDbParameter(obj.UnitClass,"@unitClass"),
                                        DatabaseProvider.GetDbParameter(obj.Name,"@name"),
                                        DatabaseProvider.GetDbParameter(obj.UnitCode,"@unitCode")};
            SqliteQueryRunner.SaveOrUpdate(INS_UNITS_INFO, dbParameters, CommandType.Text);
        }
    }
}
