using Furion.DependencyInjection;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 自定义清单订阅服务接口
/// </summary>
[Description("自定义清单订阅服务接口")]
public interface ICustomManifestSubscriberService : ICapSubscribe, ISingleton
{
    /// <inheritdoc cref="ICustomManifestService.SetAsync(SetCustomManifestRequest, CancellationToken)"/>
    Task SetAsync(SetCustomManifestRequest request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="ICustomManifestService.SyncAsync(SyncRequest{SetCustomManifestRequest}, CancellationToken)"/>
    Task SyncAsync(SyncRequest<SetCustomManifestRequest> request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="ICustomManifestService.DeleteAsync(KeyCustomManifestRequest, CancellationToken)"/>
    Task DeleteAsync(KeyCustomManifestRequest request, CancellationToken cancellationToken = default);
}
