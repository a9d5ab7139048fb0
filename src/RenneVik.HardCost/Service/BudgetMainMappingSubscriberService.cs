namespace RenneVik.HardCost.Service;

/// <summary>
/// BudgetMainMapping订阅服务
/// </summary>
public class BudgetMainMappingSubscriberService(IServiceScopeFactory scopeFactory) : SubscriberService<IBudgetMainMappingService>(scopeFactory), IBudgetMainMappingSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("hardcost.budgetmainmapping.set", Group = Constant.GroupName)]
    public Task SetAsync(SetBudgetMainMappingRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.budgetmainmapping.sync", Group = Constant.GroupName)]
    public Task SyncAsync(SyncRequest<SetBudgetMainMappingRequest> request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.budgetmainmapping.delete", Group = Constant.GroupName)]
    public Task DeleteAsync(KeyBudgetMainMappingRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
