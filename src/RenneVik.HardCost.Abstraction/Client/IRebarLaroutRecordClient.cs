using System.ComponentModel;
using RenneVik.Client;
using RenneVik.HardCost.Request;
using RenneVik.HardCost.Response;
using RenneVik.Request;

namespace RenneVik.HardCost.Client;

/// <summary>
/// 钢筋放样图记录访问客户端类
/// </summary>
[Description("钢筋放样图记录访问客户端类")]
public interface IRebarLaroutRecordClient : ISetClient<SetRebarLaroutRecordRequest>
{
    /// <summary>
    /// 获取钢筋放样图记录分页列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>钢筋放样图记录结果集</returns>
    [DisplayName("获取钢筋放样图记录分页列表")]
    Task<IPagedList<RebarLaroutRecordItemResponse>> PageAsync(PageRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取钢筋放样图记录列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>钢筋放样图记录结果集</returns>
    [DisplayName("获取钢筋放样图记录列表")]
    Task<IEnumerable<RebarLaroutRecordItemResponse>> GetListAsync(ListRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条钢筋放样图记录对象实例
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>钢筋放样图记录结果集</returns>
    [DisplayName("获取单条钢筋放样图记录对象实例")]
    Task<RebarLaroutRecordResponse> GetAsync(KeyRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步钢筋放样图记录
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>结果</returns>
    Task<bool> SyncAsync(SyncRequest<SetRebarLaroutRecordRequest> request, CancellationToken cancellationToken = default);
    /// <summary>
    /// 删除钢筋放样图记录
    /// </summary>
    [DisplayName("删除钢筋放样图记录")]
    Task<bool> DeleteAsync(KeyRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);
}
