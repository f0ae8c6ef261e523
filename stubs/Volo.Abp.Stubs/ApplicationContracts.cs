// Stand-in for ABP's Volo.Abp.Ddd.Application.Contracts package, which no registry serves here:
// the application service marker, the entity DTO base and the module, as the SDK uses them.
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application.Services
{
    /// <summary>
    /// Marks an application service, which is a remote service.
    /// </summary>
    public interface IApplicationService : IRemoteService
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    /// <summary>
    /// A DTO of an entity with an <see cref="Id"/> of type <typeparamref name="TKey"/>.
    /// </summary>
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; } = default!;
    }
}

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}
