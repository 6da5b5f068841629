namespace Cash.Resources
{
    /// <summary>
    /// 核心服务的提示/日志文本
    /// </summary>
    public static class CoreResource
    {
        /// <summary>
        /// {0} 标题，{1} 消息，{2} 堆栈
        /// </summary>
        public static string ErrorMsgFormat => "{0}：{1}\r\n{2}";

        public static string Error => "{0}：{1}\r\n{2}";

        /// <summary>
        /// {0} 同步项/原因，{1} 异常信息
        /// </summary>
        public static string SyncError => "数据同步失败：{0}{1}";

        /// <summary>
        /// {0} 同步项，{1} 出错的数据
        /// </summary>
        public static string SyncErrorItem => "{0}失败，出错数据：{1}";

        public static string UniversalPrinter => "通用打印机";
    }
}
