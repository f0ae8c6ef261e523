namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors.Yml;

/// <summary>
/// HTTP auth block; ^_^field^_^ markers are filled from monitor params of that field name.
/// </summary>
public class HttpProtocolAuthorizationDto
{
    /// <summary>
    /// 认证 ^_^authType^_^ -> Basic Auth | Digest Auth | Bearer token
    /// </summary>
    public string? Type { get; set; } = "^_^authType^_^";

    /// <summary>
    /// Basic auth user name.
    /// </summary>
    public string? BasicAuthUsername { get; set; }

    public string? BasicAuthPassword { get; set; }

    /// <summary>
    /// Digest auth user name.
    /// </summary>
    public string? DigestAuthUsername { get; set; }

    public string? DigestAuthPassword { get; set; }

    /// <summary>
    /// 认证token
    /// </summary>
    public string? BearerTokenToken { get; set; } = "^o^token^o^";

}

/// <summary>
/// Default parameter list for an HTTP monitor type.
/// </summary>
public class HttpProtocolDefaultParams
{
    /// <summary>
    /// 默认参数
    /// </summary>
    /// <returns></returns>
    public static List<MonitorParamDto> Get()
    {
        // Each Field must match a ^_^field^_^ marker in HttpProtocolDto so the server can
        // substitute it.
        return new List<MonitorParamDto>
        {
            new()
            {
                // Required and shown; it feeds ^_^host^_^.
                Field = "host",
                Name = new NameDesc { CN = "目标Host", US = "Target Host", TW = "目标Host" },
                Type = "host",
                Required = true,
                Hide = false,
                Options = new()
            },
            new()
            {
                Field = "port",
                Name = new NameDesc { CN = "端口", US = "Port", TW = "端口" },
                Type = "number",
                Required = true,
                Range = "[0,65535]",
                DefaultValue = "80",
                Hide = false,
                Options = new()
            },
            new()
            {
                Field = "method",
                Name = new NameDesc { CN = "请求方式", US = "Method", TW = "请求方式" },
                Type = "radio",
                Required = true,
                Hide = false,
                Options = new List<MonitorParamOptionDto>
                {
                    new(){ Label="GET", Value="GET" },
                    new(){ Label="POST", Value="POST" },
                    new(){ Label="PUT", Value="PUT" },
                    new(){ Label="DELETE", Value="DELETE" }
                }
            },
            new()
            {
                Field = "uri",
                Name = new NameDesc { CN = "相对路径", US = "URL", TW = "相对路径" },
                Type = "text",
                Required = false,
                Placeholder = "Website uri path(no ip port) EG:/v2/book/bar",
                Limit = 256
            },
            new()
            {
                Field = "ssl",
                Name = new NameDesc { CN = "启用HTTPS", US = "HTTPS", TW = "启用HTTPS" },
                Type = "boolean",
                Required = true
            },
            new()
            {
                Field = "timeout",
                Name = new NameDesc { CN = "超时时间(ms)", US = "Timeout(ms)", TW = "超时时间(ms)" },
                Type = "number",
                Required = false,
                Hide = true
            },
            new()
            {
                Field = "headers",
                Name = new NameDesc { CN = "请求Headers", US = "Headers", TW = "请求Headers" },
                Type = "key-value",
                Required = false,
                Hide = false,
                KeyAlias = "Header Name",
                ValueAlias = "Header Value"
            },
            new()
            {
                Field = "params",
                Name = new NameDesc { CN = "查询Params", US = "Params", TW = "查询Params" },
                Type = "key-value",
                Required = false,
                Hide = false,
                KeyAlias = "Param Name",
                ValueAlias = "Param Value"
            },
            new()
            {
                Field = "contentType",
                Name = new NameDesc { CN = "Content-Type", US = "Content-Type", TW = "Content-Type" },
                Type = "text",
                Placeholder = " Request Body Type",
                Required = false,
                Hide = true
            },
            new()
            {
                Field = "payload",
                Name = new NameDesc { CN = "请求BODY", US = "BODY", TW = "请求BODY" },
                Type = "textarea",
                Placeholder = "Available When POST PUT",
                Required = false,
                Hide = true
            },
            new()
            {
                Field = "authType",
                Name = new NameDesc { CN = "认证方式", US = "Auth Type", TW = "认证方式" },
                Type = "radio",
                Required = false,
                Hide = true,
                Options = new List<MonitorParamOptionDto>
                {
                    new(){ Label="Basic Auth", Value="Basic Auth" },
                    new(){ Label="Digest Auth", Value="Digest Auth" },
                    new(){ Label="Bearer Token", Value="Bearer Token" }
                }
            },
            new()
            {
                Field = "username",
                Name = new NameDesc { CN = "用户名", US = "Username", TW = "用户名" },
                Type = "text",
                Placeholder = "Available When POST PUT",
                Required = false,
                Hide = true,
                Limit = 25
            },
            new()
            {
                Field = "password",
                Name = new NameDesc { CN = "密码", US = "Password", TW = "密码" },
                Type = "password",
                Required = false,
                Hide = true,
                Limit = 25
            },
            new()
            {
                Field = "successCode",
                Name = new NameDesc { CN = "校验成功状态码", US = "Verify Success Code", TW = "校验成功状态码" },
                Type = "array",
                DefaultValue = "200,201",
                Required = false,
                Hide = true,
                Limit = 0,
                Placeholder = "Input Http Status Code"
            }
        };
    }
}

/// <summary>
/// HTTP collection config; every string holds a marker that is filled at collect time.
/// </summary>
public class HttpProtocolDto
{

    /// <summary>
    /// Not initialized, so it serializes as null unless set.
    /// </summary>
    public HttpProtocolHeadersDto Headers { get; set; }

    /// <summary>
    /// Not initialized, so it serializes as null unless set.
    /// </summary>
    public HttpProtocolParamsDto Params { get; set; }

    /// <summary>
    /// Not initialized, so it serializes as null unless set.
    /// </summary>
    public HttpProtocolAuthorizationDto Authorization { get; set; }

    /// <summary>
    /// 访问连接超时时间 ms
    /// </summary>
    public string Timeout { get; set; } = "^_^timeout^_^";

    /// <summary>
    /// 请求方式 ^_^method^_^ -> GET | POST | PUT | DELETE
    /// </summary>
    public string Method { get; set; } = "^_^method^_^";

    /// <summary>
    /// 目标Host
    /// </summary>
    public string? Host { get; set; } = "^_^host^_^";

    /// <summary>
    /// 目标端口
    /// </summary>
    public string Port { get; set; } = "^_^port^_^";

    /// <summary>
    /// 访问URI相对路径
    /// </summary>
    public string Url { get; set; } = "^_^uri^_^";

    /// <summary>
    /// 请求是否https认证 ^_^ssl^_^ -> true | false
    /// </summary>
    public string Ssl { get; set; } = "^_^ssl^_^";

    /// <summary>
    /// Request body marker, used with POST and PUT.
    /// </summary>
    public string Payload { get; set; } = "^_^payload^_^";

    /// <summary>
    /// SUCCESS_CODES 响应成功Code码 [2xx/http.status.code]
    /// </summary>
    public string[] SuccessCodes { get; set; } = new[] { "^_^successCode^_^" };

    /// <summary>
    /// 响应解析方式  jsonPath  | xmlPath |  website
    /// </summary>
    public string ParseType { get; set; } = "jsonPath";

    /// <summary>
    /// Keyword searched for in the response body.
    /// </summary>
    public string? Keyword { get; set; }

    /// <summary>
    /// https://hertzbeat.apache.org/docs/help/siteMonitor/
    /// 
    /// 如果您希望通过自定义脚本解析接口响应体来获取结果，可以选择此项。 若您选择了自定义脚本解析，则以下参数字段将失效。
    /// 
    /// 自定义脚本为一段自定义处理数据的groovy/java代码
    /// HertzBeat会触发execute(String resp)方法，将接口响应体作为参数传入，并期望获得结果指标值数组:
    /// List<Map<String,String>> aliasFields对应的指标键值对数组。如{id:"1000", job:"admin"}标签数组 List<String> aliasFields
    /// </summary>
    public string? ParseScript { get; set; }
}

/// <summary>
/// Headers sent as a dictionary; ContentType is a separate property, not a dictionary entry.
/// </summary>
public class HttpProtocolHeadersDto : Dictionary<string, string>
{
    /// <summary>
    /// Empty constructor.
    /// </summary>
    public HttpProtocolHeadersDto()
    {

    }
    /// <summary>
    /// 当为post请求时需提供与请求体相匹配的请求头类型
    /// </summary>
    [System.ComponentModel.Description("content-type")]
    public string ContentType { get; set; } = "^_^contentType^_^";
}

/// <summary>
/// Query params sent as a dictionary.
/// </summary>
public class HttpProtocolParamsDto : Dictionary<string, string>
{
}

/// <summary>
/// One metric group in a monitor template.
/// </summary>
public class MetricDto
{
    /// <summary>
    /// 指标组名称
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// 主要的指标组才需要指定指标字段使用，例如base指标中需指定，而jvm指标中无需指定。 如果指定了主要的指标组，那么会使用采集到的主要指标指标作为基础，复制出多条指标， 主要指标各个字段的key全部保持相同，例如节点组下有多个节点node(node1，node2，node3)， 主要指标是node，其他指标会其他指标组的各个字段的key会复制为node1，node2，node3，node4 以拥有和主要指标相同的实例。
    /// 例如就拥有 node1组  node2组 node3组 node4组 多个节点的指标。
    /// </summary>
    public int Priority { get; set; }

    /// <summary>
    /// 协议类型(http,ssh) ssh类似
    /// </summary>
    public string? Protocol { get; set; } = "http";

    /// <summary>
    /// 协议http配置 参考默认参数
    /// </summary>
    public HttpProtocolDto? Http { get; set; }

    /// <summary>
    /// 指标的字段别名，通常和接口返回的指标数据一一对应。
    /// </summary>
    public List<string>? AliasFields { get; set; }

    /// <summary>
    /// 指标的字段元信息。用于前端界面的展示等。
    /// </summary>
    public List<MetricFieldDto> Fields { get; set; } = new();

    /// <summary>
    /// 指标计算表达式，可以编写用来计算并得出结果指标。
    /// 例如有http协议指标 responseTime, 通过其他两个自定义指标 clusterIp 计算得到 ipResponseTime = clusterIp * numResponseTime 用来标识集群内各个IP响应时间。
    /// </summary>
    public Dictionary<string, string>? Calculates { get; set; }
}

/// <summary>
/// Metadata for one metric field.
/// </summary>
public class MetricFieldDto
{
    /// <summary>
    /// 指标字段名称，需和返回的指标数据字段名称对应
    /// </summary>
    public string? Field { get; set; }

    /// <summary>
    /// 指标字段类型 0 为number数字类型（需要数字类型才可绘制图形界面， 通常几百或是ms时间等有明确范围的才是数字类型）, 1 为string字符串类型 2 时间类型(时间戳)
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// 是否为labels标志字段 如: instance name job applicationName 这些用于区分是哪个应用或是实例的关键指标字段
    /// </summary>
    public bool Label { get; set; }

    /// <summary>
    /// 指标字段单位(只对number有效) 如: 总内存 M，总储存 Gb
    /// </summary>
    public string? Unit { get; set; }
}

/// <summary>
/// Template parameter definition; its Field feeds the ^_^field^_^ markers.
/// </summary>
public class MonitorParamDto
{
    /// <summary>
    /// 参数 field 参数标识符 HERTZBEAT会用 ^_^paramField^_^ 替换掉模版中所有此内容
    /// </summary>
    public string Field { get; set; }

    /// <summary>
    /// 参数名称 支持国际化 未来也可作为参数前端展示名称
    /// </summary>
    public NameDesc Name { get; set; }

    /// <summary>
    /// Params参数类型 用于前端展示 text input  number  password radio checkbox selector textarea等
    /// </summary>
    public string Type { get; set; }

    /// <summary>
    /// 是否必须
    /// </summary>
    public bool Required { get; set; }

    /// <summary>
    /// 参数值取值范围 (typy为number时 [起始值,终值])
    /// </summary>
    public string Range { get; set; }

    /// <summary>
    /// options配置 (typy为radio checkbox selector时 [起始值,终值])
    /// </summary>
    public List<MonitorParamOptionDto> Options { get; set; } = new List<MonitorParamOptionDto>();

    /// <summary>
    /// 默认值
    /// </summary>
    public string? DefaultValue { get; set; }

    /// <summary>
    /// 占位符
    /// </summary>
    public string? Placeholder { get; set; }

    /// <summary>
    /// 是否不可见
    /// </summary>
    public bool Hide { get; set; }

    /// <summary>
    /// 参数值长度限制 仅对字符串有效 [文本框 秘密框]
    /// 0无限制
    /// </summary>
    public int Limit { get; set; }

    /// <summary>
    /// Key 的自定义别名 当类型是i key-value 时使用
    /// </summary>
    public string? KeyAlias { get; set; }

    /// <summary>
    /// Value 的自定义别名 当类型是i key-value 时使用
    /// </summary>
    public string? ValueAlias { get; set; }
}

/// <summary>
/// One choice in a radio, checkbox or selector parameter.
/// </summary>
public class MonitorParamOptionDto
{
    /// <summary>
    /// label键值对
    /// </summary>
    public string? Label { get; set; }

    /// <summary>
    /// Value that is sent when this option is chosen.
    /// </summary>
    public string? Value { get; set; }
}

/// <summary>
/// Monitor type template; App replaces ^_^app^_^.
/// </summary>
public class MonitorTemplateDto
{
    /// <summary>
    /// 监控类型标识 
    /// 模板中的 ^_^app^_^ 占位符会替换为 app
    /// </summary>
    public string App { get; set; }

    /// <summary>
    /// 监控类型分类（service,db,mq)
    /// </summary>
    public string? Category { get; set; } = "custom";

    /// <summary>
    /// 监控类型名称 (支持国际化)
    /// </summary>
    public NameDesc Name { get; set; }

    /// <summary>
    /// 监控配置的参数详情列表
    /// </summary>
    public List<MonitorParamDto> Params { get; set; } = new();

    /// <summary>
    /// 监控说明详情 (Markdown 支持 请求头中 Accept 来指定 Html/Markdown)
    /// </summary>
    public HelpDto? Help { get; set; }

    /// <summary>
    /// 监控说明详情-外部链接Url
    /// </summary>
    public HelpLinkDto? HelpLink { get; set; }

    /// <summary>
    /// 指标组下的指标详情列表
    /// </summary>
    public List<MetricDto>? Metrics { get; set; }
}
