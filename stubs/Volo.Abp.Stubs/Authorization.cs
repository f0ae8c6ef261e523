// Stand-in for ABP's Volo.Abp.Authorization and Volo.Abp.Localization packages, which no registry
// serves here: permission groups as a definition provider adds them, and a localizable name.
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    /// <summary>
    /// A named group of permissions.
    /// </summary>
    public class PermissionGroupDefinition
    {
        public string Name { get; }

        public LocalizableString? DisplayName { get; }

        public PermissionGroupDefinition(string name, LocalizableString? displayName)
        {
            Name = name;
            DisplayName = displayName;
        }
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString? displayName = null);
    }

    /// <summary>
    /// Collects the groups that the providers add; a name can be added once.
    /// </summary>
    public class PermissionDefinitionContext : IPermissionDefinitionContext
    {
        public Dictionary<string, PermissionGroupDefinition> Groups { get; } = new();

        public PermissionGroupDefinition AddGroup(string name, LocalizableString? displayName = null)
        {
            var group = new PermissionGroupDefinition(name, displayName);
            Groups.Add(name, group);
            return group;
        }
    }

    /// <summary>
    /// Base of the classes that define permissions; registered by ABP's conventions.
    /// </summary>
    public abstract class PermissionDefinitionProvider : ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }
}

namespace Volo.Abp.Localization
{
    /// <summary>
    /// A string named in a localization resource.
    /// </summary>
    public class LocalizableString
    {
        public Type ResourceType { get; }

        public string Name { get; }

        public LocalizableString(Type resourceType, string name)
        {
            ResourceType = resourceType;
            Name = name;
        }

        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString(typeof(TResource), name);
        }
    }
}
