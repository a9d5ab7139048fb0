namespace RenneVik.HardCost.Service;

/// <summary>
/// 自定义清单订阅服务
/// </summary>
public class CustomManifestSubscriberService(IServiceScopeFactory scopeFactory) : SubscriberService<ICustomManifestService>(scopeFactory), ICustomManifestSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("hardcost.custommanifest.set", Group = Constant.GroupName)]
    public Task SetAsync(SetCustomManifestRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.custommanifest.sync", Group = Constant.GroupName)]
    public Task SyncAsync(SyncRequest<SetCustomManifestRequest> request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.custommanifest.delete", Group = Constant.GroupName)]
    public Task DeleteAsync(KeyCustomManifestRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
