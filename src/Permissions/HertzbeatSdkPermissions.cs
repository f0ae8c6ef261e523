/*
 * Holds permission name constants. GetAll uses reflection to collect every public constant,
 * including those in nested classes.
 */
using Volo.Abp.Reflection;

namespace Jalrinix.HertzbeatSdk.Permissions;

public class HertzbeatSdkPermissions
{
    public const string GroupName = "HertzbeatSdk";

    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(HertzbeatSdkPermissions));
    }
}
