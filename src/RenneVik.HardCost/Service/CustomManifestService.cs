namespace RenneVik.HardCost.Service;

/// <summary>
/// 自定义清单服务
/// </summary>
[ApiDescriptionSettings(Constant.GroupName, Module = Constant.Module)]
public class CustomManifestService(HardCostDbContext db, ICurrentUser currentUser) : CrudService<CustomManifest>(db, currentUser), ICustomManifestService
{
    /// <inheritdoc />
    public Task<IPagedList<CustomManifestItemResponse>> PageAsync(PageCustomManifestRequest request, CancellationToken cancellationToken = default) =>
        PageAsync<CustomManifestItemResponse>(request, ProjectRows, cancellationToken);

    /// <inheritdoc />
    public Task<IEnumerable<CustomManifestItemResponse>> GetListAsync(ListCustomManifestRequest request, CancellationToken cancellationToken = default) =>
        ListAsync<CustomManifestItemResponse>(ProjectRows, cancellationToken);

    /// <inheritdoc />
    public Task<CustomManifestResponse> GetAsync(KeyCustomManifestRequest request, CancellationToken cancellationToken = default) =>
        GetAsync<CustomManifestResponse>(request.Id, cancellationToken);

    /// <inheritdoc />
    public async Task<long> SetAsync(SetCustomManifestRequest request, CancellationToken cancellationToken = default) =>
        (await SaveAsync(request, cancellationToken))?.Id ?? 0;

    /// <inheritdoc />
    public Task<bool> SyncAsync(SyncRequest<SetCustomManifestRequest> request, CancellationToken cancellationToken = default) =>
        SyncAsync(request, async (item, token) => await SetAsync(item, token) != 0, cancellationToken);

    /// <inheritdoc />
    public Task<bool> DeleteAsync(KeyCustomManifestRequest request, CancellationToken cancellationToken = default) =>
        DeleteAsync(request.Id, cancellationToken);
}
