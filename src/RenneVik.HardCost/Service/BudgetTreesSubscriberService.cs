namespace RenneVik.HardCost.Service;

/// <summary>
/// 预算清单订阅服务
/// </summary>
public class BudgetTreesSubscriberService(IServiceScopeFactory scopeFactory) : SubscriberService<IBudgetTreesService>(scopeFactory), IBudgetTreesSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("hardcost.budgettrees.set", Group = Constant.GroupName)]
    public Task SetAsync(SetBudgetTreesRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.budgettrees.sync", Group = Constant.GroupName)]
    public Task SyncAsync(SyncRequest<SetBudgetTreesRequest> request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.budgettrees.delete", Group = Constant.GroupName)]
    public Task DeleteAsync(KeyBudgetTreesRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
