namespace Jalrinix.AbpExtensions.Application.Attributes;

/// <summary>
/// Marks an interface whose calls go to the remote server; RegisterJalrizoService makes its client.
/// </summary>
[AttributeUsage(AttributeTargets.Interface)]
public class JalrizoServiceAttribute : Attribute
{
}
