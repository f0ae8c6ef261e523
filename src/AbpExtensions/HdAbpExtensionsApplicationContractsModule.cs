/*
 * An ABP module with no setup, for other modules to depend on.
 */
using Volo.Abp.Modularity;

namespace Jalrinix.AbpExtensions.Application;

public class HdAbpExtensionsApplicationContractsModule : AbpModule
{
}
