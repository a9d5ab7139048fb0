using Furion.DependencyInjection;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 钢筋放样图记录订阅服务接口
/// </summary>
[Description("钢筋放样图记录订阅服务接口")]
public interface IRebarLaroutRecordSubscriberService : ICapSubscribe, ISingleton
{
    /// <inheritdoc cref="IRebarLaroutRecordService.SetAsync(SetRebarLaroutRecordRequest, CancellationToken)"/>
    Task SetAsync(SetRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="IRebarLaroutRecordService.SyncAsync(SyncRequest{SetRebarLaroutRecordRequest}, CancellationToken)"/>
    Task SyncAsync(SyncRequest<SetRebarLaroutRecordRequest> request, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="IRebarLaroutRecordService.DeleteAsync(KeyRebarLaroutRecordRequest, CancellationToken)"/>
    Task DeleteAsync(KeyRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);
}
