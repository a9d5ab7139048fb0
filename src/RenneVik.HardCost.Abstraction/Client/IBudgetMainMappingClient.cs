using System.ComponentModel;
using RenneVik.Client;
using RenneVik.HardCost.Request;
using RenneVik.HardCost.Response;
using RenneVik.Request;

namespace RenneVik.HardCost.Client;

/// <summary>
/// BudgetMainMapping访问客户端类
/// </summary>
[Description("BudgetMainMapping访问客户端类")]
public interface IBudgetMainMappingClient : ISetClient<SetBudgetMainMappingRequest>
{
    /// <summary>
    /// 获取BudgetMainMapping分页列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>BudgetMainMapping结果集</returns>
    [DisplayName("获取BudgetMainMapping分页列表")]
    Task<IPagedList<BudgetMainMappingItemResponse>> PageAsync(PageBudgetMainMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取BudgetMainMapping列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>BudgetMainMapping结果集</returns>
    [DisplayName("获取BudgetMainMapping列表")]
    Task<IEnumerable<BudgetMainMappingItemResponse>> GetListAsync(ListBudgetMainMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条BudgetMainMapping对象实例
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>BudgetMainMapping结果集</returns>
    [DisplayName("获取单条BudgetMainMapping对象实例")]
    Task<BudgetMainMappingResponse> GetAsync(KeyBudgetMainMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步BudgetMainMapping
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>结果</returns>
    Task<bool> SyncAsync(SyncRequest<SetBudgetMainMappingRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除BudgetMainMapping
    /// </summary>
    [DisplayName("删除BudgetMainMapping")]
    Task<bool> DeleteAsync(KeyBudgetMainMappingRequest request, CancellationToken cancellationToken = default);
}
