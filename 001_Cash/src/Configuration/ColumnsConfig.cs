/*
 * Loads and stores the grid column layout of each screen (visibility, order, width, alignment) in
 * the t_column table, limited to the current pharmacy. GetColumnSetting serves a form's list from
 * ColumnStyleCache after the first successful load. SaveColumnSetting replaces both the cached
 * list and all stored rows of a form in one transaction scope. UpdateColumnSetting rewrites a
 * single column row in the database and does not touch the cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Cash.Core.Repositories;
using Cash.Entity;
using Cash.Support.Data;
using NLog;

namespace Cash.Configuration
{
    /// <summary>
    /// 列样式配置
    /// </summary>
    public static class ColumnsConfig
    {

        /// <summary>
        /// 主界面
        /// </summary>
        public const string MAINFORM = "MainForm";
        /// <summary>
        /// 库存选择
        /// </summary>
        public const string MATERIALSTOCKSELECT = "MaterialStockSelect";
        /// <summary>
        /// 批次选择
        /// </summary>
        public const string MATERIALBATCHSELECT = "MaterialBatchSelect";
        /// <summary>
        /// 推荐列表
        /// </summary>
        public const string MATERIALRECOMMEND = "MaterialRecommend";


        /// <summary>
        /// 处方登记
        /// </summary>
        public const string PrescriptionRegister = "PrescriptionRegister";
        /// <summary>
        /// 处方查询
        /// </summary>
        public const string PrescriptionSelect = "PrescriptionSelect";

        /// <summary>
        /// 变价查询
        /// </summary>
        public const string PricingSelect = "PricingSelect";


        /// <summary>
        /// 交班报表
        /// </summary>
        public const string ReportDay = "ReportDay";

        /// <summary>
        /// 数据上传
        /// </summary>
        public const string UploadData = "UploadData";

        /// <summary>
        /// 绑定会员
        /// </summary>
        public const string BindEvip = "BindEvip";


        /// <summary>
        /// Logger
        /// </summary>
        public static Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 保存格式的缓存
        /// </summary>
        public static Dictionary<string, List<ColumnStyle>> ColumnStyleCache = new Dictionary<string, List<ColumnStyle>>();

        /// <summary>
        /// 获取列样式
        /// </summary>
        /// <param name="formName"></param>
        /// <returns></returns>
        public static List<ColumnStyle> GetColumnSetting(string formName)
        {
            // The cache is keyed by form name alone, and the pharmacy id is used only when the
            // table is queried. Once a form's list is loaded, later calls get it back whatever
            // GlobalState.CurrentPharmacy is by then. The same list instance is returned each
            // time, so a caller that changes it also changes the cache.
            if (ColumnStyleCache.ContainsKey(formName))
            {
                return ColumnStyleCache[formName];
            }
            try
            {
                DbParameter[] paramArray ={
                                           DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id,"@pharmacyId"),
                                           DatabaseProvider.GetDbParameter(formName,"@formName")
                                          };
                // The query result goes into the cache before being returned. If the query throws,
                // nothing is cached.
                ColumnStyleCache[formName] = SqliteQueryRunner.QueryForObjectList<ColumnStyle>(@" select * from t_column 
where pharmacyId=@pharmacyId and formName=@formName ", paramArray, CommandType.Text);
                return ColumnStyleCache[formName];
            }
            catch (Exception ex)
            {
                Logger.Error("获取界面列样式失败，原因:\n{0}\n{1}", ex.Message, ex.StackTrace);
                // A failed load returns a new empty list that is not cached, so the next call
                // queries the table again.
                return new List<ColumnStyle>();
            }
        }

        /// <summary>
        /// 保存列样式
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="columnStyles"></param>
        /// <returns></returns>
        public static bool SaveColumnSetting(string formName, List<ColumnStyle> columnStyles)
        {
            // The cache takes the caller's own list before the database write. If the transaction
            // fails, the cache still holds the new list even though the method returns false.
            ColumnStyleCache[formName] = columnStyles;
            try
            {
                using (SqliteTranscationScope trans = new SqliteTranscationScope())
                {
                    DbParameter[] param ={
                                              DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                                              DatabaseProvider.GetDbParameter(formName, "@formName")
                                          };

                    // Deletes every stored row for this pharmacy and form before reinserting the
                    // given columns. An empty list therefore removes the form's layout from the
                    // table and still returns true.
                    SqliteQueryRunner.SaveOrUpdate(@"delete from t_column where pharmacyId=@pharmacyId and formName=@formName", param, CommandType.Text);
                    foreach (ColumnStyle columnStyle in columnStyles)
                    {
                        // gridIndex is stored exactly as the ColumnStyle carries it, along with
                        // the other display fields.
                        DbParameter[] param2 ={
                                              DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                                              DatabaseProvider.GetDbParameter(formName, "@formName"),
                                              DatabaseProvider.GetDbParameter(columnStyle.GridIndex, "@gridIndex"),
                                              DatabaseProvider.GetDbParameter(columnStyle.ColumnName, "@columnName"),
                                              DatabaseProvider.GetDbParameter(columnStyle.Visible, "@visible"),
                                              DatabaseProvider.GetDbParameter(columnStyle.Index, "@index"),
                                              DatabaseProvider.GetDbParameter(columnStyle.Width, "@width"),
                                              DatabaseProvider.GetDbParameter(columnStyle.Align, "@align")
                                          };
                        string sql = @" insert into t_column ([pharmacyId],[formName],[gridIndex],[columnName],[visible],[index],[width],[align])
values(@pharmacyId,@formName,@gridIndex,@columnName,@visible,@index,@width,@align)";
                        SqliteQueryRunner.SaveOrUpdate(sql, param2, CommandType.Text);
                    }
                    // Complete is reached only after the delete and every insert have succeeded.
                    // An exception jumps to the catch without it.
                    trans.Complete();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("设置界面列样式失败，原因:\n{0}\n{1}", ex.Message, ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 更新列样式
        /// </summary>
        /// <param name="columnStyle"></param>
        /// <returns></returns>
        public static bool UpdateColumnSetting(ColumnStyle columnStyle)
        {
            try
            {
                // There is no @gridIndex parameter because the subquery fills it. If the column
                // has no row yet, the subquery yields NULL and the new row gets a NULL gridIndex.
                DbParameter[] paramArray ={
                                              DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                                              DatabaseProvider.GetDbParameter(columnStyle.FormName, "@formName"),
                                              DatabaseProvider.GetDbParameter(columnStyle.ColumnName, "@columnName"),
                                              DatabaseProvider.GetDbParameter(columnStyle.Visible, "@visible"),
                                              DatabaseProvider.GetDbParameter(columnStyle.Index, "@index"),
                                              DatabaseProvider.GetDbParameter(columnStyle.Width, "@width"),
                                              DatabaseProvider.GetDbParameter(columnStyle.Align, "@align")
                                          };
                // REPLACE relies on the table's unique key to overwrite an existing row. It keeps
                // the gridIndex already stored for the column.
                SqliteQueryRunner.SaveOrUpdate(@" replace into t_column ([pharmacyId],[formName],[gridIndex],[columnName],[visible],[index],[width],[align])
values(@pharmacyId,@formName,(select [gridIndex] from t_column where pharmacyId=@pharmacyId and formName=@formName and columnName=@columnName),@columnName,@visible,@index,@width,@align);", paramArray, CommandType.Text);
                // True only means the statement ran. ColumnStyleCache is left as it was, so
                // GetColumnSetting keeps returning the cached list until SaveColumnSetting
                // replaces it.
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("更新界面列样式失败，原因:\n{0}\n{1}", ex.Message, ex.StackTrace);
                return false;
            }
        }

    }

}
