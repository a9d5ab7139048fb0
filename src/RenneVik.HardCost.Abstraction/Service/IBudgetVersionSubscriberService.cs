using Furion.DependencyInjection;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 材料预算版本管理订阅服务接口
/// </summary>
[Description("材料预算版本管理订阅服务接口")]
public interface IBudgetVersionSubscriberService : ICapSubscribe, ISingleton
{
    /// <inheritdoc cref="IBudgetVersionService.SetAsync(SetBudgetVersionRequest, CancellationToken)"/>
    Task SetAsync(SetBudgetVersionRequest request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="IBudgetVersionService.SyncAsync(SyncRequest{SetBudgetVersionRequest}, CancellationToken)"/>
    Task SyncAsync(SyncRequest<SetBudgetVersionRequest> request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="IBudgetVersionService.DeleteAsync(KeyBudgetVersionRequest, CancellationToken)"/>
    Task DeleteAsync(KeyBudgetVersionRequest request, CancellationToken cancellationToken = default);
}
