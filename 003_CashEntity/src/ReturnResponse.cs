/*
 * Generic result wrapper: a page of T items in list, with counts, sums, paging fields and loosely
 * named extra slots. Its public fields have no attributes, so they serialize under their exact
 * names.
 */
using System.Collections.Generic;

namespace Cash.Entity
{
    public class ReturnResponse<T>
    {
        public int totalCount; //总数量
        public decimal sumPrice; //总金额
        public List<T> list;
        public string arg1;
        public string arg2;
        public string arg3;
        public int arg4;
        public string obj;
        public string msg;
        public List<string> inventoryItemFList; //指定药品
        public List<string> listm; //不指定药品
        public List<string> listn;
        public decimal totalPrice; //集采会员订单总价
        public int curPage; //当前页
        public int totalPage; //总页数
    }
}
