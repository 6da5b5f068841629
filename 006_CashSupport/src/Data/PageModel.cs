/*
 * Holds one page of query results together with the page number, page size and total row count,
 * and derives the number of pages.
 */
using System;

namespace Cash.Support.Data
{
    /// <summary>
    /// 服务器分页结果实体
    /// 约束T只能用于DataTable与List<T>集合实例
    /// </summary>
    public class PageModel<T> where T : class
    {
        private T _data;
        private readonly int _pageIndex;
        private readonly int _rowCount;
        private readonly int _pageSize;
        public PageModel(object data, int pageIndex, int count, int pageSize)
        {
            // The runtime type of data must equal T exactly; null or a derived type throws
            // ArgumentException.
            if (typeof(T) != data?.GetType())
            {
                throw new ArgumentException(string.Format(@"参数{{nameof(data)}}与{0}的约束类型不一致！", nameof(PageModel<T>)));
            }
            this._data = (T)data;
            this._pageIndex = pageIndex;
            this._rowCount = count;
            this._pageSize = pageSize;
        }

        public T Data
        {
            get
            {
                return _data;
            }

            set
            {
                _data = value;
            }
        }
        public int PageCount
        {
            get
            {
                // Rounds up: 45 rows at page size 20 gives 2 full pages plus 1, so 3. A page size
                // of 0 throws DivideByZeroException.
                var count = _rowCount / _pageSize;
                return _rowCount % _pageSize == 0 ? count : count + 1;
            }

        }

        public int DataCount
        {
            get
            {
                return _rowCount;
            }

        }
        public int PageIndex
        {
            get
            {
                return _pageIndex;
            }
        }

        public int PageSize
        {
            get
            {
                return _pageSize;
            }

        }

    }
}
