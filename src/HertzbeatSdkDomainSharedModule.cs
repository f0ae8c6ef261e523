/*
 * An ABP module with no setup, for other modules to depend on.
 */
using Volo.Abp.Modularity;

namespace Jalrinix.HertzbeatSdk;

public class HertzbeatSdkDomainSharedModule : AbpModule
{
}
