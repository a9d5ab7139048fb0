using System.ComponentModel;
using RenneVik.Client;
using RenneVik.HardCost.Request;
using RenneVik.HardCost.Response;
using RenneVik.Request;

namespace RenneVik.HardCost.Client;

/// <summary>
/// 物资出库月度明细访问客户端类
/// </summary>
[Description("物资出库月度明细访问客户端类")]
public interface IMonthStatOfMaterialsClient : ISetClient<SetMonthStatOfMaterialsRequest>
{
    /// <summary>
    /// 设置指定物资指定时间的月度统计数据
    /// </summary>
    /// <param name="request">请求列表</param>
    /// <param name="cancellationToken">取消标记</param>
    /// <returns>操作结果</returns>
    Task<bool> SetMaterialsDayStatAsync(IEnumerable<MaterialsDayStatRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取物资出库月度明细分页列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>物资出库月度明细结果集</returns>
    [DisplayName("获取物资出库月度明细分页列表")]
    Task<IPagedList<MonthStatOfMaterialsItemResponse>> PageAsync(PageMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取物资出库月度明细列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>物资出库月度明细结果集</returns>
    [DisplayName("获取物资出库月度明细列表")]
    Task<IEnumerable<MonthStatOfMaterialsItemResponse>> GetListAsync(ListMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条物资出库月度明细对象实例
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>物资出库月度明细结果集</returns>
    [DisplayName("获取单条物资出库月度明细对象实例")]
    Task<MonthStatOfMaterialsResponse> GetAsync(KeyMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步物资出库月度明细
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>结果</returns>
    Task<bool> SyncAsync(SyncRequest<SetMonthStatOfMaterialsRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除物资出库月度明细
    /// </summary>
    [DisplayName("删除物资出库月度明细")]
    Task<bool> DeleteAsync(KeyMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default);
}
