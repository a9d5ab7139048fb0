using Furion.DependencyInjection;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 自定义清单服务接口
/// </summary>
[Description("自定义清单服务接口")]
public interface ICustomManifestService : IService, ITransient
{
    #region CRUD

    /// <summary>
    /// 获取自定义清单分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取自定义清单分页列表")]
    Task<IPagedList<CustomManifestItemResponse>> PageAsync(PageCustomManifestRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取自定义清单列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取自定义清单列表")]
    Task<IEnumerable<CustomManifestItemResponse>> GetListAsync(ListCustomManifestRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条自定义清单对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条自定义清单对象实例")]
    Task<CustomManifestResponse> GetAsync(KeyCustomManifestRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置自定义清单
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置自定义清单")]
    Task<long> SetAsync(SetCustomManifestRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步自定义清单
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("同步自定义清单")]
    Task<bool> SyncAsync(SyncRequest<SetCustomManifestRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除自定义清单
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除自定义清单")]
    Task<bool> DeleteAsync(KeyCustomManifestRequest request, CancellationToken cancellationToken = default);
    #endregion
}
