using Furion.DependencyInjection;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 预算清单订阅服务接口
/// </summary>
[Description("预算清单订阅服务接口")]
public interface IBudgetTreesSubscriberService : ICapSubscribe, ISingleton
{
    /// <inheritdoc cref="IBudgetTreesService.SetAsync(SetBudgetTreesRequest, CancellationToken)"/>
    Task SetAsync(SetBudgetTreesRequest request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="IBudgetTreesService.SyncAsync(SyncRequest{SetBudgetTreesRequest}, CancellationToken)"/>
    Task SyncAsync(SyncRequest<SetBudgetTreesRequest> request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="IBudgetTreesService.DeleteAsync(KeyBudgetTreesRequest, CancellationToken)"/>
    Task DeleteAsync(KeyBudgetTreesRequest request, CancellationToken cancellationToken = default);
}
