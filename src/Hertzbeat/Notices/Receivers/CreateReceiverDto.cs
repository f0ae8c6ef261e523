/*
 * Carries the settings for creating a notice receiver: one nullable string for each channel
 * credential or address, plus an int Type that names the receiver kind, per its summary.
 * UpdateReceiverDto inherits every property here and adds only an int Id, so any property added
 * here is also sent on updates. Unset settings stay null, and Type defaults to 0.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Receivers;

public class CreateReceiverDto
{
    /// <summary>
    /// 钉钉TOKEN
    /// </summary>
    public string? AccessToken { get; set; }

    /// <summary>
    /// 微信AGENT_ID
    /// </summary>
    public string? AgentId { get; set; }

    /// <summary>
    /// 微信 APP_SECRET
    /// </summary>
    public string? AppSecret { get; set; }

    /// <summary>
    /// 微信CORP_ID
    /// </summary>
    public string? CorpId { get; set; }

    /// <summary>
    /// DiscordBotToken
    /// </summary>
    public string? DiscordBotToken { get; set; }

    /// <summary>
    /// DiscordChannelId
    /// </summary>
    public string? DiscordChannelId { get; set; }

    /// <summary>
    /// 邮箱
    /// </summary>
    public string? Email { get; set; }

    /// <summary>
    /// Has no summary. Like the other channel settings, it is a nullable string that stays null
    /// unless set.
    /// </summary>
    public string? HookUrl { get; set; }

    /// <summary>
    /// 接受人名称
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// 电话
    /// </summary>
    public string? Phone { get; set; }

    /// <summary>
    /// Server
    /// </summary>
    public string? ServerChanToken { get; set; }

    #region Smn(华为云短信/邮件/电话) AK

    /// <summary>
    /// The Smn settings are split across five regions, and SlackWebHookUrl sits between them.
    /// Declaration order does not change what each property holds.
    /// </summary>
    public string? SmnAk { get; set; }

    #endregion Smn(华为云短信/邮件/电话) AK

    #region Smn(华为云短信/邮件/电话) PROJECTID

    public string? SmnProjectId { get; set; }

    #endregion Smn(华为云短信/邮件/电话) PROJECTID

    #region Slack

    public string? SlackWebHookUrl { get; set; }

    #endregion Slack

    #region Smn(华为云短信/邮件/电话) REGION

    public string? SmnRegion { get; set; }

    #endregion Smn(华为云短信/邮件/电话) REGION

    #region Smn(华为云短信/邮件/电话) SK

    public string? SmnSk { get; set; }

    #endregion Smn(华为云短信/邮件/电话) SK

    #region Smn(华为云短信/邮件/电话) TOPIC

    public string? SmnTopicUrn { get; set; }

    #endregion Smn(华为云短信/邮件/电话) TOPIC

    #region TelegramBot

    /// <summary>
    /// TgBotToken and TgUserId are both strings, so a numeric user id is passed as text.
    /// </summary>
    public string? TgBotToken { get; set; }

    public string? TgUserId { get; set; }

    #endregion TelegramBot

    /// <summary>
    /// 微信
    /// </summary>
    public string? WechatId { get; set; }

    /// <summary>
    /// 接受人类型： 如钉钉，微信
    /// </summary>
    public int Type { get; set; }
}
