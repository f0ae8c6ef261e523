namespace Jalrinix.HertzbeatSdk.Hertzbeat.Accounts.Dtos
{
    /// <summary>
    /// 刷新授权信息对象
    /// </summary>
    public class RefreshAuthInput
    {
        /// <summary>
        /// 刷新Token对象
        /// </summary>
        public string Token { get; set; }
    }
}
