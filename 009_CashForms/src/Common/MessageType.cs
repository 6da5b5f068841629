/*
 * Each value is a distinct bit, so several changes combine into one value, for example Theme |
 * AppSetting = 9.
 */
using System;

namespace Cash.Forms.Common
{
    /// <summary>
    /// FormManager.SendMessage 发给各窗体的消息；设置中心按位收集改动后逐个发送。
    /// </summary>
    [Flags]
    public enum MessageType
    {
        None = 0,
        Theme = 1,
        QueryColumn = 2,
        SalesColumn = 4,
        AppSetting = 8,
        SyncDataCompleted = 16
    }
}
