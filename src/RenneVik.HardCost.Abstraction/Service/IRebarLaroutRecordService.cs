using Furion.DependencyInjection;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 钢筋放样图记录服务接口
/// </summary>
[Description("钢筋放样图记录服务接口")]
public interface IRebarLaroutRecordService : IService, ITransient
{
    /// <summary>
    /// 设置钢筋详细放样记录
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置钢筋详细放样记录")]
    Task<bool> SetRebarDetailAsync(BaseSetRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置钢筋粗略放样记录
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置钢筋粗略放样记录")]
    Task<bool> SetRebarDetailAsync(TonnageRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 导出钢筋放样清单
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("导出钢筋放样清单")]
    Task<XlsxFileResult> ExportRebarAsync(ListRebarLaroutRecordRequest request, CancellationToken cancellationToken);

    #region CRUD

    /// <summary>
    /// 删除钢筋放样图记录
    /// </summary>
    /// <param name="id"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除钢筋放样图记录")]
    Task<bool> DeleteAsync(long id, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取指定部位下关联物资的放样记录
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取指定部位下关联物资的放样记录")]
    Task<IEnumerable<BaseRebarLaroutRecordItemResponse>> GetItemsAsync(IEnumerable<ValueText<long, long>> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 回写钢筋放样申请数量
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("回写钢筋放样申请数量")]
    Task<bool> SetApplyQuantityAsync(IEnumerable<KeyValuePair<long, int>> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取钢筋放样图记录分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取钢筋放样图记录分页列表")]
    Task<IPagedList<RebarLaroutRecordItemResponse>> PageAsync(PageRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取钢筋放样图记录列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取钢筋放样图记录列表")]
    Task<IEnumerable<RebarLaroutRecordItemResponse>> GetListAsync(ListRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条钢筋放样图记录对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条钢筋放样图记录对象实例")]
    Task<RebarLaroutRecordResponse> GetAsync(KeyRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置钢筋放样图记录
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置钢筋放样图记录")]
    Task<bool> SetAsync(SetRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步钢筋放样图记录
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("同步钢筋放样图记录")]
    Task<bool> SyncAsync(SyncRequest<SetRebarLaroutRecordRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除钢筋放样图记录
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除钢筋放样图记录")]
    Task<bool> DeleteAsync(KeyRebarLaroutRecordRequest request, CancellationToken cancellationToken = default);
    #endregion
}
