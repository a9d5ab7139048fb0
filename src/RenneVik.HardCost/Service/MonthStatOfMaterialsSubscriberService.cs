namespace RenneVik.HardCost.Service;

/// <summary>
/// 物资出库月度明细订阅服务：库存模块以这些消息报告物资出库
/// </summary>
public class MonthStatOfMaterialsSubscriberService(IServiceScopeFactory scopeFactory) : SubscriberService<IMonthStatOfMaterialsService>(scopeFactory), IMonthStatOfMaterialsSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("hardcost.monthstatofmaterials.writematerialstat", Group = Constant.GroupName)]
    public Task WriteMaterialStatAsync(SyncMaterialRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.WriteMaterialStatAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.monthstatofmaterials.sendexcesswarning", Group = Constant.GroupName)]
    public Task SendExcessWarningAsync(BaseSyncMaterialRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SendExcessWarningAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.monthstatofmaterials.set", Group = Constant.GroupName)]
    public Task SetAsync(SetMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.monthstatofmaterials.sync", Group = Constant.GroupName)]
    public Task SyncAsync(SyncRequest<SetMonthStatOfMaterialsRequest> request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.monthstatofmaterials.delete", Group = Constant.GroupName)]
    public Task DeleteAsync(KeyMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
