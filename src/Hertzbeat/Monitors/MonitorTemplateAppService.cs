/*
 * Stores and reads monitor templates through the app management service. Create and Update
 * serialize the DTO to YAML, send it, and then call GetAsync, so the caller gets back what the
 * server now holds rather than its own input. Check turns any refusal into an exception before a
 * result is used. The serializer and deserializer share Configure, so keys come back under the
 * same names they were written with, and a converter flattens the headers DTO into one mapping.
 */
using System.ComponentModel;
using System.Reflection;
using System.Threading.Tasks;
using Jalrinix.HertzbeatSdk.Hertzbeat.Apps;
using Jalrinix.HertzbeatSdk.Hertzbeat.Apps.Dtos;
using Jalrinix.HertzbeatSdk.Hertzbeat.Monitors.Yml;
using Jalrinix.HertzbeatSdk.Shared.Dtos;
using Volo.Abp;
using Volo.Abp.DependencyInjection;
using YamlDotNet.Core;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors
{
    /// <summary>
    /// Keeps monitor templates as app definitions: each template goes to the server as YAML and is
    /// read back from it. A refusal from the server raises an <see cref="AbpException"/> with its msg.
    /// </summary>
    public class MonitorTemplateAppService : IMonitorTemplateAppService, ITransientDependency
    {
        /// <summary>
        /// Built once and shared by all instances; null properties are left out, so the server sees
        /// no keys with null values.
        /// </summary>
        private static readonly ISerializer Serializer = Configure(new SerializerBuilder())
            .ConfigureDefaultValuesHandling(DefaultValuesHandling.OmitNull)
            .Build();

        /// <summary>
        /// Keys the DTOs lack are passed over.
        /// </summary>
        private static readonly IDeserializer Deserializer = Configure(new DeserializerBuilder())
            .IgnoreUnmatchedProperties()
            .Build();

        private readonly IAppManagementAppService _appManagementAppService;

        public MonitorTemplateAppService(IAppManagementAppService appManagementAppService)
        {
            _appManagementAppService = appManagementAppService;
        }

        public async Task<MonitorTemplateDto> CreateAsync(MonitorTemplateDto input)
        {
            Check(await _appManagementAppService.DefineYmlAsync(new DefineYmlInput { Define = Serializer.Serialize(input) })
                .ConfigureAwait(false));
            // The read-back looks the template up by input.App, so App has to be set on the input.
            return await GetAsync(input.App).ConfigureAwait(false);
        }

        public async Task<MonitorTemplateDto> UpdateAsync(MonitorTemplateDto input)
        {
            Check(await _appManagementAppService.UpdateYmlAsync(new DefineYmlInput { Define = Serializer.Serialize(input) })
                .ConfigureAwait(false));
            return await GetAsync(input.App).ConfigureAwait(false);
        }

        public async Task<MonitorTemplateDto> GetAsync(string app)
        {
            var result = Check(await _appManagementAppService.GetDefineYmlAsync(new GetDefineYmlInput { Name = app })
                .ConfigureAwait(false));
            // Data holds the stored YAML text, which is read back through the same naming and I18n
            // aliases it was written with.
            return Deserializer.Deserialize<MonitorTemplateDto>(result.Data!);
        }

        public async Task DeleteAsync(string app)
        {
            // A delete returns nothing to read back, only the check of the server's answer.
            Check(await _appManagementAppService.DeleteAsync(app).ConfigureAwait(false));
        }

        /// <summary>
        /// Passes a successful result through unchanged, so a call can be wrapped inline, as the
        /// methods above do.
        /// </summary>
        private static HertzbeatResponseDto<T> Check<T>(HertzbeatResponseDto<T> result) where T : class
        {
            if (!result.IsSuccessed)
            {
                throw new AbpException(result.Msg);
            }
            return result;
        }

        /// <summary>
        /// camelCase keys, the language keys of <see cref="I18n"/>, and the headers' content type.
        /// </summary>
        private static TBuilder Configure<TBuilder>(TBuilder builder) where TBuilder : BuilderSkeleton<TBuilder>
        {
            // ApplyNamingConventions = false keeps each alias verbatim, so CN is written as
            // "zh-CN" rather than a camelCased property name.
            return builder
                .WithNamingConvention(CamelCaseNamingConvention.Instance)
                .WithAttributeOverride<I18n>(x => x.CN, new YamlMemberAttribute { Alias = "zh-CN", ApplyNamingConventions = false })
                .WithAttributeOverride<I18n>(x => x.US, new YamlMemberAttribute { Alias = "en-US", ApplyNamingConventions = false })
                .WithAttributeOverride<I18n>(x => x.TW, new YamlMemberAttribute { Alias = "zh-TW", ApplyNamingConventions = false })
                .WithTypeConverter(new HttpProtocolHeadersConverter());
        }

        /// <summary>
        /// Writes the headers as one mapping, their ContentType under the key its [Description] names.
        /// </summary>
        private sealed class HttpProtocolHeadersConverter : IYamlTypeConverter
        {
            /// <summary>
            /// Read once by reflection; ContentType must carry a [Description], or the first use of
            /// this converter fails.
            /// </summary>
            private static readonly string ContentTypeKey = typeof(HttpProtocolHeadersDto)
                .GetProperty(nameof(HttpProtocolHeadersDto.ContentType))!
                .GetCustomAttribute<DescriptionAttribute>()!.Description;

            /// <summary>
            /// Only the exact headers type is taken over, not types derived from it.
            /// </summary>
            public bool Accepts(Type type) => type == typeof(HttpProtocolHeadersDto);

            public object? ReadYaml(IParser parser, Type type, ObjectDeserializer rootDeserializer)
            {
                var headers = new HttpProtocolHeadersDto();
                // The mapping is read as plain string pairs; the key that matches ContentTypeKey
                // fills the property, and every other key becomes one of the DTO's own entries.
                foreach (var (key, value) in (Dictionary<string, string>)rootDeserializer(typeof(Dictionary<string, string>))!)
                {
                    if (key == ContentTypeKey)
                    {
                        headers.ContentType = value;
                    }
                    else
                    {
                        headers[key] = value;
                    }
                }
                return headers;
            }

            public void WriteYaml(IEmitter emitter, object? value, Type type, ObjectSerializer serializer)
            {
                var headers = (HttpProtocolHeadersDto)value!;
                // The DTO's own entries are copied and ContentType is added under its key,
                // replacing any entry that has the same key.
                serializer(new Dictionary<string, string>(headers) { [ContentTypeKey] = headers.ContentType });
            }
        }
    }
}
