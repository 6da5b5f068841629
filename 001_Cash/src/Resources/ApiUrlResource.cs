namespace Cash.Resources
{
    /// <summary>
    /// 云端服务接口地址（相对 AppConfig.CurrentServer）
    /// </summary>
    public static class ApiUrlResource
    {
        /// <summary>
        /// Login, logout, password change and looking up a user's pharmacy, all under /gsp/pos.
        /// </summary>
        public static string Login => "/gsp/pos/login.do";
        public static string Logout => "/gsp/pos/logout.do";
        public static string UserChangePwd => "/gsp/pos/changePwd.do";
        public static string GetPharmacyByUserName => "/gsp/pos/getPharmacyByUserName.do";

        /// <summary>
        /// Each Sync path downloads one kind of master data. Property names do not always match the
        /// path, for example SyncPromoHead points to promotions and SyncPait to piats, so refer to
        /// the property rather than rebuilding the path.
        /// </summary>
        public static string SyncPharmacy => "/gsp/sync/pharmacy.do";
        public static string SyncDepartments => "/gsp/sync/departments.do";
        public static string SyncUnits => "/gsp/sync/units.do";
        public static string SyncShelves => "/gsp/sync/shelves.do";
        public static string SyncUsers => "/gsp/sync/users.do";
        public static string SyncUserRoles => "/gsp/sync/userRoles.do";
        public static string SyncAuthUserRoles => "/gsp/sync/authUserRoles.do";
        public static string SyncVipTypes => "/gsp/sync/vipTypes.do";
        public static string SyncVips => "/gsp/sync/vips.do";
        public static string SyncMaterials => "/gsp/sync/materials.do";
        public static string SyncStorage => "/gsp/sync/storage.do";
        public static string SyncMatWarn => "/gsp/sync/matWarn.do";
        /// <summary>
        /// The path is spelled "forbiden" exactly as the server expects it here.
        /// </summary>
        public static string SyncForbiden => "/gsp/sync/forbiden.do";
        public static string SyncVipDay => "/gsp/sync/vipDay.do";
        public static string SyncPromoHead => "/gsp/sync/promotions.do";
        public static string SyncPait => "/gsp/sync/piats.do";
        public static string SyncBargainType => "/gsp/sync/bargainTypes.do";
        public static string SyncBargainMat => "/gsp/sync/bargainMaterials.do";
        public static string SyncPayType => "/gsp/sync/payTypes.do";
        public static string SyncRecommends => "/gsp/sync/recommends.do";

        /// <summary>
        /// Uploads sales, updates pricing slips, uploads prescriptions, and fetches the day report,
        /// refund amounts and print data.
        /// </summary>
        public static string UploadSales => "/gsp/sales/upload.do";
        public static string UpdatePricing => "/gsp/sales/updatePricing.do";
        public static string UploadRx => "/gsp/sales/uploadRx.do";
        public static string GetReportDaySalesData => "/gsp/sales/reportDay.do";
        public static string GetReturnMoney => "/gsp/sales/returnMoney.do";
        public static string GetSalesPrintData => "/gsp/sales/printData.do";
        /// <summary>
        /// Reads pricing slips and their items, and prescription lists, including the community
        /// list.
        /// </summary>
        public static string GetAllPricings => "/gsp/pricing/list.do";
        public static string GetPricingItems => "/gsp/pricing/items.do";
        public static string GetPrescriptions => "/gsp/rx/list.do";
        public static string GetCommunityPrescriptions => "/gsp/rx/community.do";
    }
}
