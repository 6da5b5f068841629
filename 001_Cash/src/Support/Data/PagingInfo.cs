using System.Collections.Generic;

namespace Cash.Support.Data
{
    /// <summary>
    /// 服务器分页应答：{ total, pages, dataList }
    /// </summary>
    public class PagingInfo<T>
    {
        public long Total { get; set; }

        public int Pages { get; set; }

        public List<T> DataList { get; set; }
    }
}
