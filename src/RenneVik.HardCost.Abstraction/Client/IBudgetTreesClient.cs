using System.ComponentModel;
using RenneVik.Client;
using RenneVik.Enums;
using RenneVik.HardCost.Request;
using RenneVik.HardCost.Response;
using RenneVik.Request;

namespace RenneVik.HardCost.Client;

/// <summary>
/// 预算清单访问客户端类
/// </summary>
[Description("预算清单访问客户端类")]
public interface IBudgetTreesClient : ISetClient<SetBudgetTreesRequest>
{

    /// <summary>
    /// 更新指定物资的分类信息
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>bool</returns>
    [DisplayName("更新指定物资的分类信息")]
    Task<bool> SetMaterialBigTypeAsync(ValueText<List<long>, MaterialBigType> request, CancellationToken cancellationToken = default);


    /// <summary>
    /// 获取指定部分、指定物料的工程量和已使用量
    /// </summary>
    /// <param name="request">请求类类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>预算清单结果集</returns>
    [DisplayName("获取指定部分、指定物料的工程量和已使用量")]
    Task<ValueText<decimal, decimal>> GetMaterialQuantityAsync(QuantityParamRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// 根据混凝土配比获取预算信息
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>预算清单结果集</returns>
    [DisplayName("根据混凝土配比获取预算信息")]
    Task<IEnumerable<ConcretesItemClientResponse>> GetBudgetConcreteItems(IEnumerable<BudgetMaterialRatioRequeust> request, CancellationToken cancellationToken = default);
    /// <summary>
    /// 更新指定分部分项的信息
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>预算清单结果集</returns>
    [DisplayName("更新指定分部分项的信息")]
    Task<bool> SetDeparmentAsync(SetDepartmentInfoRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取预算清单分页列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>预算清单结果集</returns>
    [DisplayName("获取预算清单分页列表")]
    Task<IPagedList<BudgetTreesItemResponse>> PageAsync(PageBudgetTreesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取预算清单列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>预算清单结果集</returns>
    [DisplayName("获取预算清单列表")]
    Task<IEnumerable<BudgetTreesItemResponse>> GetListAsync(ListBudgetTreesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条预算清单对象实例
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>预算清单结果集</returns>
    [DisplayName("获取单条预算清单对象实例")]
    Task<BudgetTreesResponse> GetAsync(KeyBudgetTreesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步预算清单
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>结果</returns>
    Task<bool> SyncAsync(SyncRequest<SetBudgetTreesRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除预算清单
    /// </summary>
    [DisplayName("删除预算清单")]
    Task<bool> DeleteAsync(KeyBudgetTreesRequest request, CancellationToken cancellationToken = default);
}
