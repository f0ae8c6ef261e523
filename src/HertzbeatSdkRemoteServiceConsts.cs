/*
 * Constant names for this SDK's remote service, the Hertzbeat remote service and the module.
 */
namespace Jalrinix.HertzbeatSdk;

public class HertzbeatSdkRemoteServiceConsts
{
    public const string RemoteServiceName = "HertzbeatSdk";
    public const string HertzbeatRemoteServiceName = "Hertzbeat";
    public const string ModuleName = "hertzbeatSdk";
}
