using System.Reflection;
using Jalrinix.AbpExtensions.Application.Attributes;
using Microsoft.Extensions.DependencyInjection;

namespace Jalrinix.AbpExtensions.Application.Extensions;

public static class JalrizoServiceCollectionExtensions
{
    /// <summary>
    /// Registers a client, made at run time, for each interface in <typeparamref name="TModule"/>'s
    /// assembly that is marked <see cref="JalrizoServiceAttribute"/>.
    /// </summary>
    public static IServiceCollection RegisterJalrizoService<TModule>(this IServiceCollection services)
    {
        foreach (var serviceType in typeof(TModule).Assembly.GetTypes()
                     .Where(t => t.IsInterface && t.IsDefined(typeof(JalrizoServiceAttribute))))
        {
            services.AddTransient(serviceType, provider => JalrizoServiceProxy.Create(serviceType, provider));
        }
        return services;
    }
}
