namespace Cash.MedIns.Enum
{
    using Attribute;

    /// <summary>
    /// 医保地区
    /// </summary>
    public enum MedInsRegion
    {
        /// <summary>
        /// 北京
        /// </summary>
        [RegionDescription("BeiJing", Province = "北京市", Order = 1)]
        BeiJing = 0,

        /// <summary>
        /// 山东 Zibo
        /// </summary>
        [RegionDescription("ZiBo", Province = "山东省", City = "淄博")]
        ShanDongZiBo,

        /// <summary>
        /// 山东 Qingdao
        /// </summary>
        [RegionDescription("QingDao", Province = "山东省", City = "青岛")]
        ShanDongQingDao
    }
}
