/*
 * The ABP module for the SDK's application contracts. DependsOn makes ABP configure the shared
 * domain, DDD application contracts, authorization and extension contracts modules first.
 * ConfigureServices then calls RegisterJalrizoService, keyed by this module type.
 */
using Jalrinix.HertzbeatSdk.Permissions;
using Jalrinix.AbpExtensions.Application;
using Jalrinix.AbpExtensions.Application.Extensions;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Jalrinix.HertzbeatSdk;

[DependsOn(
    typeof(HertzbeatSdkDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule),
    typeof(HdAbpExtensionsApplicationContractsModule)
)]
public class HertzbeatSdkApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.RegisterJalrizoService<HertzbeatSdkApplicationContractsModule>();
    }
}
