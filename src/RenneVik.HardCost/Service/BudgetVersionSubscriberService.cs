namespace RenneVik.HardCost.Service;

/// <summary>
/// 材料预算版本管理订阅服务
/// </summary>
public class BudgetVersionSubscriberService(IServiceScopeFactory scopeFactory) : SubscriberService<IBudgetVersionService>(scopeFactory), IBudgetVersionSubscriberService
{
    /// <inheritdoc />
    [CapSubscribe("hardcost.budgetversion.set", Group = Constant.GroupName)]
    public Task SetAsync(SetBudgetVersionRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SetAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.budgetversion.sync", Group = Constant.GroupName)]
    public Task SyncAsync(SyncRequest<SetBudgetVersionRequest> request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.SyncAsync(request, cancellationToken));

    /// <inheritdoc />
    [CapSubscribe("hardcost.budgetversion.delete", Group = Constant.GroupName)]
    public Task DeleteAsync(KeyBudgetVersionRequest request, CancellationToken cancellationToken = default) =>
        CallAsync(s => s.DeleteAsync(request, cancellationToken));
}
