/*
 * Turns each call on a marked interface into one HTTP request. Invoke finds the method's attribute
 * and its result type T, then calls the generic SendAsync through reflection. SendAsync fills the
 * route's placeholders and sends the first argument the route did not use, as a query string for
 * GET or as a JSON body for POST and PUT. When the attribute asks for it, SendAsync adds a bearer
 * token from the authorization service, then reads the JSON response into T. One HttpClient and
 * one set of JSON options are shared by all proxies, and the base URL is read from configuration
 * on each call.
 */
using System.Globalization;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using Jalrinix.AbpExtensions.Application.Attributes;
using Jalrinix.HertzbeatSdk;
using Jalrinix.HertzbeatSdk.Hertzbeat.Authorizations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Jalrinix.AbpExtensions.Application;

/// <summary>
/// The client of a <see cref="JalrizoServiceAttribute"/> interface: each call goes over HTTP as the
/// method's <see cref="JalrizoServiceMethodAttribute"/> says, and the response body is read into the
/// method's result whatever the HTTP status.
/// </summary>
public class JalrizoServiceProxy : DispatchProxy
{
    /// <summary>
    /// No base address is set, so each request carries a full URL built in SendAsync; sharing one
    /// client lets connections be reused across calls.
    /// </summary>
    private static readonly HttpClient HttpClient = new();

    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

    private static readonly MethodInfo SendMethod =
        typeof(JalrizoServiceProxy).GetMethod(nameof(SendAsync), BindingFlags.NonPublic | BindingFlags.Instance)!;

    /// <summary>
    /// DispatchProxy builds the instance through a parameterless constructor, so Create sets this
    /// right after the proxy is made.
    /// </summary>
    private IServiceProvider _serviceProvider = default!;

    public static object Create(Type serviceType, IServiceProvider serviceProvider)
    {
        var proxy = DispatchProxy.Create(serviceType, typeof(JalrizoServiceProxy));
        ((JalrizoServiceProxy)proxy)._serviceProvider = serviceProvider;
        return proxy;
    }

    protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
    {
        ArgumentNullException.ThrowIfNull(targetMethod);
        var attribute = targetMethod.GetCustomAttribute<JalrizoServiceMethodAttribute>()
            ?? throw new NotSupportedException($"{targetMethod.Name} has no {nameof(JalrizoServiceMethodAttribute)}.");
        // Every interface method has to return a generic type such as Task<T>; its one type
        // argument becomes SendAsync's T.
        var resultType = targetMethod.ReturnType.GetGenericArguments()[0];
        // The Task<T?> that SendAsync returns is handed back as the interface method's own result.
        return SendMethod.MakeGenericMethod(resultType)
            .Invoke(this, new object[] { attribute, targetMethod.GetParameters(), args ?? Array.Empty<object?>() });
    }

    private async Task<T?> SendAsync<T>(JalrizoServiceMethodAttribute attribute, ParameterInfo[] parameters, object?[] args)
    {
        // Indexes of the parameters the route consumed, so those values are not also sent as the
        // query or body.
        var used = new HashSet<int>();
        // For example, route "api/monitor/{id}" with a parameter id of 5 becomes "api/monitor/5";
        // names match parameters ignoring case.
        var route = Regex.Replace(attribute.Route, @"\{(\w+)\}", match =>
        {
            var name = match.Groups[1].Value;
            var index = Array.FindIndex(parameters, p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            object? value;
            if (index >= 0)
            {
                used.Add(index);
                value = args[index];
            }
            else
            {
                // With no parameter of that name, the first non-null same-named public property of
                // any argument is used; that argument stays unused, so it can still become the
                // body or query. If nothing matches, the placeholder becomes empty.
                value = args.Select(a => a?.GetType()
                        .GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?
                        .GetValue(a))
                    .FirstOrDefault(v => v != null);
            }
            // Invariant culture keeps numbers from depending on the machine's locale, and escaping
            // keeps a value such as "a/b" from adding a path segment.
            return Uri.EscapeDataString(Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty);
        });
        // Only the first argument that no parameter placeholder took is sent; any later arguments
        // do not reach the server.
        var argument = args.Where((_, i) => !used.Contains(i)).FirstOrDefault();
        var method = new HttpMethod(attribute.Method.ToUpperInvariant());
        if (method == HttpMethod.Get && argument != null)
        {
            // A route that already holds "?a=1" gets "&pageIndex=0" appended rather than a second
            // "?".
            route += ToQuery(argument, route.Contains('?') ? "&" : "?");
        }

        var baseUrl = _serviceProvider.GetRequiredService<IConfiguration>()
            [$"RemoteServices:{HertzbeatSdkRemoteServiceConsts.HertzbeatRemoteServiceName}:BaseUrl"];
        using var request = new HttpRequestMessage(method, baseUrl?.TrimEnd('/') + "/" + route.TrimStart('/'));
        if ((method == HttpMethod.Post || method == HttpMethod.Put) && argument != null)
        {
            // The runtime type is serialized, so properties of a derived argument are sent as
            // well, camelCased by the web defaults.
            request.Content = JsonContent.Create(argument, argument.GetType(), options: JsonOptions);
        }
        if (attribute.Authorize)
        {
            var token = await _serviceProvider.GetRequiredService<IHertbeatAuthorizationService>()
                .GetTokenAsync().ConfigureAwait(false);
            // A refused sign-in yields an empty token, which is still sent, so the server turns
            // the call down.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }

        using var response = await HttpClient.SendAsync(request).ConfigureAwait(false);
        // The HTTP status is not checked; the server's envelope reports success or failure in the
        // body either way.
        return await response.Content.ReadFromJsonAsync<T>(JsonOptions).ConfigureAwait(false);
    }

    /// <summary>
    /// The argument's non-null public properties as camelCase query values; a property that hides
    /// one of its base type's stands in its place.
    /// </summary>
    private static string ToQuery(object argument, string separator)
    {
        var values = argument.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .GroupBy(p => p.Name)
            .Select(g => g.First())
            .Select(p => (Name: JsonNamingPolicy.CamelCase.ConvertName(p.Name), Value: p.GetValue(argument)))
            .Where(p => p.Value != null)
            .Select(p => p.Name + "=" + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture)!));
        // An empty query adds nothing, so no bare "?" or "&" is appended to the route.
        var query = string.Join("&", values);
        return query.Length == 0 ? string.Empty : separator + query;
    }
}
