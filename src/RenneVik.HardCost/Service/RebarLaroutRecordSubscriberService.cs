namespace RenneVik.HardCost.Service;

/// <summary>
/// 钢筋放样图记录订阅服务
/// </summary>
public class RebarLaroutRecordSubscriberService(IServiceScopeFactory scopeFactory) : SubscriberService<IRebarLaroutRecordService>(scopeFactory), IRebarLaroutRecordSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("hardcost.rebarlaroutrecord.set", Group = Constant.GroupName)]
    public Task SetAsync(SetRebarLaroutRecordRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.rebarlaroutrecord.sync", Group = Constant.GroupName)]
    public Task SyncAsync(SyncRequest<SetRebarLaroutRecordRequest> request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.rebarlaroutrecord.delete", Group = Constant.GroupName)]
    public Task DeleteAsync(KeyRebarLaroutRecordRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
