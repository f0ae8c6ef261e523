namespace Jalrinix.AbpExtensions.Application;

/// <summary>
/// Marks a service that is called on the remote server.
/// </summary>
public interface IJalrizoRemoteService
{
}
