using System.Collections;
using System.Collections.Generic;
using System.Data;
using Cash.PrintComponent.Driver;

namespace Cash.PrintComponent
{
    /// <summary>
    /// 打印机：按模板打印单据、开钱箱
    /// </summary>
    public interface IPrinter
    {
        /// <summary>
        /// 打印单据（表格数据）
        /// </summary>
        /// <param name="printer">打印机</param>
        /// <param name="templateName">模板文件名（Templates 目录下）</param>
        /// <param name="data">数据，按表名注册</param>
        /// <param name="parameters">参数</param>
        /// <param name="repeat">打印份数</param>
        void Print(PosPrinter printer, string templateName, DataTable data, Dictionary<string, object> parameters, int repeat = 1);

        /// <summary>
        /// 打印单据（按名称注册的数据集合）
        /// </summary>
        void Print(PosPrinter printer, string templateName, Dictionary<string, IEnumerable> data, Dictionary<string, object> parameters, int repeat = 1);

        /// <summary>
        /// 开钱箱
        /// </summary>
        void OpenCashbox(PosPrinter printer);
    }
}
