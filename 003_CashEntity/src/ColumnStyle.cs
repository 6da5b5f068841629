/*
 * Stores how one grid column on a form is shown for a pharmacy: visibility, order, width and
 * alignment, keyed by form name, grid index and column field name. OptIn serialization writes only
 * members marked JsonProperty; all nine here are marked, under camelCase keys.
 */
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// 界面视图样式
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ColumnStyle
    {
        /// <summary>
        /// Strings start as empty rather than null and Visible starts as true, so a new style shows
        /// its column; the numeric members get 0, which is also their default.
        /// </summary>
        public ColumnStyle()
        {
            Id = 0;
            PharmacyId = 0;
            FormName = "";
            // GridIndex tells apart several grids on the same form, so a column is placed by
            // FormName, GridIndex and ColumnName together.
            GridIndex = 0;
            ColumnName = "";
            Visible = true;
            // Every new style starts at Index 0, so column order only comes from values set later.
            Index = 0;
            Width = 0;
            Align = 0;
        }
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// 药店ID
        /// </summary>
        [JsonProperty(PropertyName = "pharmacyId")]
        public int PharmacyId { get; set; }

        /// <summary>
        /// 窗体
        /// </summary>
        [JsonProperty(PropertyName = "formName")]
        public string FormName { get; set; }

        /// <summary>
        /// 网格序号
        /// </summary>
        [JsonProperty(PropertyName = "gridIndex")]
        public int GridIndex { get; set; }

        /// <summary>
        /// 列的字段名
        /// </summary>
        [JsonProperty(PropertyName = "columnName")]
        public string ColumnName { get; set; }

        /// <summary>
        /// 可视性 
        /// </summary>
        [JsonProperty(PropertyName = "visible")]
        public bool Visible { get; set; }

        /// <summary>
        /// 列的顺序
        /// </summary>
        [JsonProperty(PropertyName = "index")]
        public int Index { get; set; }

        /// <summary>
        /// 列的宽度
        /// </summary>
        [JsonProperty(PropertyName = "width")]
        public int Width { get; set; }

        /// <summary>
        /// 对齐方式
        /// </summary>
        [JsonProperty(PropertyName = "align")]
        public int Align { get; set; }

    }
}
