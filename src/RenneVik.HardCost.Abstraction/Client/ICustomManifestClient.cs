using System.ComponentModel;
using RenneVik.Client;
using RenneVik.HardCost.Request;
using RenneVik.HardCost.Response;
using RenneVik.Request;

namespace RenneVik.HardCost.Client;

/// <summary>
/// 自定义清单访问客户端类
/// </summary>
[Description("自定义清单访问客户端类")]
public interface ICustomManifestClient : ISetClient<SetCustomManifestRequest>
{
    /// <summary>
    /// 获取自定义清单分页列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>自定义清单结果集</returns>
    [DisplayName("获取自定义清单分页列表")]
    Task<IPagedList<CustomManifestItemResponse>> PageAsync(PageCustomManifestRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取自定义清单列表
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>自定义清单结果集</returns>
    [DisplayName("获取自定义清单列表")]
    Task<IEnumerable<CustomManifestItemResponse>> GetListAsync(ListCustomManifestRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条自定义清单对象实例
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>自定义清单结果集</returns>
    [DisplayName("获取单条自定义清单对象实例")]
    Task<CustomManifestResponse> GetAsync(KeyCustomManifestRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步自定义清单
    /// </summary>
    /// <param name="request">请求类</param>
    /// <param name="cancellationToken">取消任务Token</param>
    /// <returns>结果</returns>
    Task<bool> SyncAsync(SyncRequest<SetCustomManifestRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除自定义清单
    /// </summary>
    [DisplayName("删除自定义清单")]
    Task<bool> DeleteAsync(KeyCustomManifestRequest request, CancellationToken cancellationToken = default);
}
