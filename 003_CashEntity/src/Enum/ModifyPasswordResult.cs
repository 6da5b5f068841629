namespace Cash.Entity.Enum
{
    /// <summary>
    /// There are no Description attributes, so FindDescription returns an empty string here.
    /// </summary>
    public enum ModifyPasswordResult
    {
        //密码修改成功
        Success = 0,
        //用户不存在
        NoUser = 80000001,
        //旧密码错误
        OldPwdError = 80000002,
        //新密码太长
        NewPwdError = 80000003,
        //其他错误
        Error = 80000004,
        //服务器异常（同 Error）
        服务器异常 = Error
    }
}
