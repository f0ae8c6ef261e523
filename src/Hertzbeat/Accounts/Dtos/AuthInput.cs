/*
 * Carries the credentials for a form login; Credential and Identifier are marked Required for
 * data-annotation validation, while Type has no constraint and defaults to 0.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Accounts.Dtos
{
    /// <summary>
    /// 登录请求入参对象
    /// </summary>
    [Serializable]
    public class AuthInput
    {
        /// <summary>
        /// 登录账户名称
        /// </summary>
        [Required]
        public string Credential { get; set; }

        /// <summary>
        /// 登录账户密码
        /// </summary>
        [Required]
        public string Identifier { get; set; }

        public int Type { get; set; }
    }
}
