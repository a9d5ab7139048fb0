using Furion.DependencyInjection;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 材料预算版本管理服务接口
/// </summary>
[Description("材料预算版本管理服务接口")]
public interface IBudgetVersionService : IService, ITransient
{
    /// <summary>
    /// 删除临时版本信息
    /// </summary>
    /// <param name="id"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除临时版本信息")]
    Task<bool> DeleteTempVersionAsync(long id, CancellationToken cancellationToken = default);

    /// <summary>
    /// 预算版本发布
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("预算版本发布")]
    Task<bool> ReleaseAsync(BaseBudgetVersionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 根据指定版本生成新的版本信息
    /// </summary>
    /// <param name="id"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("根据指定版本生成新的版本信息")]
    Task<long> CreateNewBudgetVersionAsync(long id, CancellationToken cancellationToken = default);

    /// <summary>
    /// 处理版本信息
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("处理版本信息")]
    Task<(long bvId, bool isChanged)> BudgetVersionAsync(BaseAppendBudgetTreesRequest request, CancellationToken cancellationToken = default);

    #region CRUD

    /// <summary>
    /// 获取材料预算版本管理分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取材料预算版本管理分页列表")]
    Task<IPagedList<BudgetVersionItemResponse>> PageAsync(PageBudgetVersionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取材料预算版本管理列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取材料预算版本管理列表")]
    Task<IEnumerable<BudgetVersionItemResponse>> GetListAsync(ListBudgetVersionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条材料预算版本管理对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条材料预算版本管理对象实例")]
    Task<BudgetVersionResponse> GetAsync(KeyBudgetVersionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置材料预算版本管理
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置材料预算版本管理")]
    Task<bool> SetAsync(SetBudgetVersionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步材料预算版本管理
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("同步材料预算版本管理")]
    Task<bool> SyncAsync(SyncRequest<SetBudgetVersionRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除材料预算版本管理
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除材料预算版本管理")]
    Task<bool> DeleteAsync(KeyBudgetVersionRequest request, CancellationToken cancellationToken = default);
    #endregion
}
