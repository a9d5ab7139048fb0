using Furion.DependencyInjection;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 物资出库月度明细服务接口
/// </summary>
[Description("物资出库月度明细服务接口")]
public interface IMonthStatOfMaterialsService : IService, ITransient
{
    /// <summary>
    /// 获取指定部位下关联物资的统计数
    /// </summary>
    /// <param name="bmmId"></param>
    /// <param name="materialId"></param>
    /// <returns></returns>
    [DisplayName("获取指定部位下关联物资的统计数")]
    Task<decimal> GetSumQuantityAsync(long bmmId, long materialId);

    /// <summary>
    /// 获取指定部位下关联物资的统计数
    /// </summary>
    /// <param name="projectId"></param>
    /// <param name="bmmId"></param>
    /// <param name="materialId"></param>
    /// <returns></returns>
    [DisplayName("获取指定部位下关联物资的统计数")]
    Task<decimal> GetSumQuantityAsync(long projectId, long bmmId, long materialId);

    /// <summary>
    /// 获取指定部位下关联物资的统计数
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取指定部位下关联物资的统计数")]
    Task<IEnumerable<ValueText<long, decimal>>> GetSumQuantityAsync(IEnumerable<ValueText<long, long>> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 每日汇总物资统计数
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("每日汇总物资统计数")]
    Task<bool> SetMaterialsDayStatAsync(IEnumerable<MaterialsDayStatRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 统计指定物料信息
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("统计指定物料信息")]
    Task<bool> WriteMaterialStatAsync(SyncMaterialRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Sends the over-quantity warning for the material named in the request; the subscriber
    /// interface labels the same operation "发送物资超量消息".
    /// IMonthStatOfMaterialsSubscriberService.SendExcessWarningAsync takes its documentation from
    /// this member through an inheritdoc cref, so renaming it or changing its parameter list also
    /// changes what that subscriber member resolves to. It takes the base request type, while
    /// WriteMaterialStatAsync takes SyncMaterialRequest.
    /// </summary>
    Task<bool> SendExcessWarningAsync(BaseSyncMaterialRequest request, CancellationToken cancellationToken = default);

    #region CRUD

    /// <summary>
    /// 获取物资出库月度明细分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取物资出库月度明细分页列表")]
    Task<IPagedList<MonthStatOfMaterialsItemResponse>> PageAsync(PageMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取物资出库月度明细列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取物资出库月度明细列表")]
    Task<IEnumerable<MonthStatOfMaterialsItemResponse>> GetListAsync(ListMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条物资出库月度明细对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条物资出库月度明细对象实例")]
    Task<MonthStatOfMaterialsResponse> GetAsync(KeyMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置物资出库月度明细
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置物资出库月度明细")]
    Task<bool> SetAsync(SetMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步物资出库月度明细
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("同步物资出库月度明细")]
    Task<bool> SyncAsync(SyncRequest<SetMonthStatOfMaterialsRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除物资出库月度明细
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除物资出库月度明细")]
    Task<bool> DeleteAsync(KeyMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);
    #endregion
}
