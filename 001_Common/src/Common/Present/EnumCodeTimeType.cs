namespace Common.Present
{
    /// <summary>
    /// 验证码类型
    /// </summary>
    public enum EnumCodeTimeType
    {
        /// <summary>
        /// 忘记账户密码验证码
        /// </summary>
        ForgetCode = 0,
        /// <summary>
        /// 登录的时候验证码
        /// </summary>
        LoginCode,
        /// <summary>
        /// 绑定手机号获取验证码
        /// </summary>
        BindCode,
        /// <summary>
        /// 忘记支付密码获取验证码
        /// </summary>
        ForgetBankerCode,
    }
}
