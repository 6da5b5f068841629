/*
 * An exception that carries a message together with the inner exception that caused it, and adds
 * no members of its own.
 */
using System;

namespace Cash.Core.SysEnv
{
    /// <summary>
    /// 下载运行环境安装文件失败
    /// </summary>
    public class DownloadFileException : Exception
    {
        public DownloadFileException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
