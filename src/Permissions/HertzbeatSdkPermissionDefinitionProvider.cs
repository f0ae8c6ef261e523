/*
 * Registers a single permission group named by HertzbeatSdkPermissions.GroupName, with a display
 * name localized from HertzbeatSdkResource. No individual permissions are added to the group.
 */
using Jalrinix.HertzbeatSdk.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace Jalrinix.HertzbeatSdk.Permissions;

public class HertzbeatSdkPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        context.AddGroup(HertzbeatSdkPermissions.GroupName, L("Permission:HertzbeatSdk"));
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<HertzbeatSdkResource>(name);
    }
}
