/*
 * Holds the tokens and single role returned by the login and refresh calls, and exposes that role
 * as an array.
 */
using Volo.Abp;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Accounts.Dtos
{
    /// <summary>
    /// 登录授权响应对象
    /// </summary>
    public class AuthResultDto
    {
        /// <summary>
        /// 刷新登录授权的Token
        /// </summary>
        public string RefreshToken { get; set; }

        /// <summary>
        /// 本次登录授权的Token
        /// </summary>
        public string Token { get; set; }

        public string Role { get; set; }

        /// <summary>
        /// Returns an empty array when Role is null, empty or whitespace, and otherwise returns a
        /// one-element array holding Role, so the result is never null.
        /// </summary>
        public string[] Roles()
        {
            if (Role.IsNullOrWhiteSpace())
            {
                return new string[] { };
            }
            return new string[] { Role };
        }
    }
}
