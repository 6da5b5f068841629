using System.Collections.Generic;
using Cash.Core.Database.DAL;
using Cash.Model.PCModel;

namespace Cash.Core.Database.BLL
{
    /// <summary>
    /// 开机挂单信息
    /// </summary>
    public class BootOrderBLL
    {
        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public List<BootOrderModel> Query()
        {
            // A fresh DAL is created per call, so this class holds no state between calls.
            BootOrderDAL bll = new BootOrderDAL();
            return bll.Query();
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(BootOrderModel model)
        {
            BootOrderDAL bll = new BootOrderDAL();
            return bll.Insert(model);
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Exists(string  id)
        {
            BootOrderDAL bll = new BootOrderDAL();
            return bll.Exists(id);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(BootOrderModel model)
        {
            BootOrderDAL bll = new BootOrderDAL();
            return bll.Update(model);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(string id)
        {
            BootOrderDAL bll = new BootOrderDAL();
            return bll.Delete(id);
        }
    }
}
