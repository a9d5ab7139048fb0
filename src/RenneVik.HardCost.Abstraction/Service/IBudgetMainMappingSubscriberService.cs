using System.ComponentModel;
using DotNetCore.CAP;
using Furion.DependencyInjection;
using RenneVik.HardCost.Request;
using RenneVik.Request;

namespace RenneVik.HardCost.Service;

/// <summary>
/// BudgetMainMapping订阅服务接口
/// </summary>
[Description("BudgetMainMapping订阅服务接口")]
public interface IBudgetMainMappingSubscriberService : ICapSubscribe, ISingleton, IPrivateDependency
{
    /// <summary>
    /// 设置BudgetMainMapping
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>结果</returns>
    Task SetAsync(SetBudgetMainMappingRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步BudgetMainMapping
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>结果</returns>
    Task SyncAsync(SyncRequest<SetBudgetMainMappingRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除BudgetMainMapping
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>结果</returns>
    Task DeleteAsync(KeyBudgetMainMappingRequest request, CancellationToken cancellationToken = default);
}
