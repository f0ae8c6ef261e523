namespace Jalrinix.AbpExtensions.Application.Attributes;

/// <summary>
/// Says how a method of a <see cref="JalrizoServiceAttribute"/> interface is called: its route, its
/// HTTP verb, and whether it sends the bearer token.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class JalrizoServiceMethodAttribute : Attribute
{
    /// <summary>
    /// Relative to the base URL; each {x} is filled from the parameter x or the argument's property X.
    /// </summary>
    public string Route { get; }

    /// <summary>
    /// Get, Post, Put or Delete.
    /// </summary>
    public string Method { get; }

    public bool Authorize { get; }

    public JalrizoServiceMethodAttribute(string route, string method, bool authorize)
    {
        Route = route;
        Method = method;
        Authorize = authorize;
    }
}
