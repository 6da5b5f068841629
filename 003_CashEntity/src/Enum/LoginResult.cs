using System.ComponentModel;

namespace Cash.Entity.Enum
{
    /// <summary>
    /// The error codes are decimal, not hex, so UserInfoError is 80,000,001, not 0x80000001.
    /// ModifyPasswordResult reuses these numbers with different meanings.
    /// </summary>
    public enum LoginResult
    {
        /// <summary>
        /// 登录成功
        /// </summary>
        [Description("成功")] Success = 0x00000000,

        /// <summary>
        /// 客户端时间不正确
        /// </summary>
        [Description("客户端时间不正确")] ClientTimeError = 0x00000001,

        /// <summary>
        /// 为获取到登录信息（异常）
        /// </summary>
        [Description("为获取到登录信息（异常）")] UserInfoError = 80000001,

        /// <summary>
        /// 用户密码错误
        /// </summary>
        [Description("用户密码错误")] UserPwdError = 80000002,

        /// <summary>
        /// 没有权限 用户被锁定
        /// </summary>
        [Description("没有权限 用户被锁定")] UserLocked = 80000003,

        /// <summary>
        /// 总店的用户不可以登录
        /// </summary>
        [Description("总店的用户不可以登录")] PharmacyIsHead = 80000004,

        /// <summary>
        /// 用户不是收银员
        /// </summary>
        [Description("用户不是收银员")] UserNoAuth = 80000005,

        /// <summary>
        /// 用户离职
        /// </summary>
        [Description("用户离职")] UserLeave = 80000006,

        /// <summary>
        /// 登录成功（同 Success）
        /// </summary>
        [Description("成功")] 登录成功 = Success,

        /// <summary>
        /// 补录模式（客户端时间不正确，同 ClientTimeError）
        /// </summary>
        [Description("客户端时间不正确")] Complement = ClientTimeError,

        /// <summary>
        /// 用户已在其他收银台登录
        /// </summary>
        [Description("用户已登录")] HadLogined = 80000007,

        /// <summary>
        /// 发起请求地址是内网无法连接外网
        /// </summary>
        [Description("发起请求地址是内网无法连接外网")] 发起请求地址是内网无法连接外网 = 80000008
    }
}
