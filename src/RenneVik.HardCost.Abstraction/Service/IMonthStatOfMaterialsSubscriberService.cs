using Furion.DependencyInjection;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 物资出库月度明细订阅服务接口
/// </summary>
[Description("物资出库月度明细订阅服务接口")]
public interface IMonthStatOfMaterialsSubscriberService : ICapSubscribe, ISingleton
{
    /// <inheritdoc cref="IMonthStatOfMaterialsService.WriteMaterialStatAsync(SyncMaterialRequest, CancellationToken)"/>
    [DisplayName("统计指定物料信息")]
    Task WriteMaterialStatAsync(SyncMaterialRequest request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="IMonthStatOfMaterialsService.SendExcessWarningAsync(BaseSyncMaterialRequest, CancellationToken)"/>
    [DisplayName("发送物资超量消息")]
    Task SendExcessWarningAsync(BaseSyncMaterialRequest request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="IMonthStatOfMaterialsService.SetAsync(SetMonthStatOfMaterialsRequest, CancellationToken)"/>
    Task SetAsync(SetMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="IMonthStatOfMaterialsService.SyncAsync(SyncRequest{SetMonthStatOfMaterialsRequest}, CancellationToken)"/>
    Task SyncAsync(SyncRequest<SetMonthStatOfMaterialsRequest> request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="IMonthStatOfMaterialsService.DeleteAsync(KeyMonthStatOfMaterialsRequest, CancellationToken)"/>
    Task DeleteAsync(KeyMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);
}
