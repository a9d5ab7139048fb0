using System.ComponentModel;
using RenneVik.Client;
using RenneVik.HardCost.Request;
using RenneVik.HardCost.Response;
using RenneVik.Request;

namespace RenneVik.HardCost.Client;

/// <summary>
/// 材料预算版本管理访问客户端类
/// </summary>
[Description("材料预算版本管理访问客户端类")]
public interface IBudgetVersionClient : ISetClient<SetBudgetVersionRequest>
{
    /// <summary>
    /// 获取材料预算版本管理分页列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>材料预算版本管理结果集</returns>
    [DisplayName("获取材料预算版本管理分页列表")]
    Task<IPagedList<BudgetVersionItemResponse>> PageAsync(PageBudgetVersionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取材料预算版本管理列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>材料预算版本管理结果集</returns>
    [DisplayName("获取材料预算版本管理列表")]
    Task<IEnumerable<BudgetVersionItemResponse>> GetListAsync(ListBudgetVersionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条材料预算版本管理对象实例
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>材料预算版本管理结果集</returns>
    [DisplayName("获取单条材料预算版本管理对象实例")]
    Task<BudgetVersionResponse> GetAsync(KeyBudgetVersionRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步材料预算版本管理
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>结果</returns>
    Task<bool> SyncAsync(SyncRequest<SetBudgetVersionRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除材料预算版本管理
    /// </summary>
    [DisplayName("删除材料预算版本管理")]
    Task<bool> DeleteAsync(KeyBudgetVersionRequest request, CancellationToken cancellationToken = default);
}
