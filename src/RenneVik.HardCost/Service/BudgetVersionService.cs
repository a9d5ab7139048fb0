/*
 * Manages a project's budget versions. Each version is either temporary or released, and the tree
 * service treats the released version with the highest id as current. A temporary version is
 * created empty or copied, tree included, from another version; it is then released, or deleted
 * together with its nodes. Listing and paging add each version's source number and theme, and
 * whether a temporary version may be started from it.
 */
namespace RenneVik.HardCost.Service;

/// <summary>
/// 材料预算版本管理服务
/// </summary>
[ApiDescriptionSettings(Constant.GroupName, Module = Constant.Module)]
public class BudgetVersionService(HardCostDbContext db, ICurrentUser currentUser, IServiceProvider services) : CrudService<BudgetVersion>(db, currentUser), IBudgetVersionService
{
    /// <inheritdoc />
    public async Task<bool> DeleteTempVersionAsync(long id, CancellationToken cancellationToken = default)
    {
        // A released or unknown id returns false and deletes nothing.
        if (!await Rows.AnyAsync(v => v.Id == id && v.IsTemp, cancellationToken))
        {
            return false;
        }

        // The nodes are removed first, so no node is left pointing at a deleted version.
        await Db.BudgetTrees.Where(t => t.BVId == id).ExecuteDeleteAsync(cancellationToken);
        return await DeleteAsync(id, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<bool> ReleaseAsync(BaseBudgetVersionRequest request, CancellationToken cancellationToken = default)
    {
        // Only a temporary version can be released. With version 3 released and version 5
        // temporary, releasing 5 makes 5 current, while 3 stays released.
        var version = await Rows.FirstOrDefaultAsync(v => v.Id == request.Id && v.IsTemp, cancellationToken);
        if (version == null)
        {
            return false;
        }

        (version.IsTemp, version.Theme, version.Version) = (false, request.Theme, request.Version);
        await Db.SaveChangesAsync(cancellationToken);
        return true;
    }

    /// <inheritdoc />
    public async Task<long> CreateNewBudgetVersionAsync(long id, CancellationToken cancellationToken = default)
    {
        // FirstAsync throws for an unknown id. The copy keeps the source's enterprise, project,
        // theme and number, records the source in SVId, and starts as temporary.
        var source = await Rows.FirstAsync(v => v.Id == id, cancellationToken);
        var version = Db.BudgetVersion.Add(new BudgetVersion
        {
            OwnerId = source.OwnerId,
            ProjectId = source.ProjectId,
            SVId = id,
            Theme = source.Theme,
            Version = source.Version,
            IsTemp = true,
        }).Entity;
        // The version is saved before the tree is copied, so its new id exists for the copied
        // nodes.
        await Db.SaveChangesAsync(cancellationToken);
        await services.GetRequiredService<IBudgetTreesService>().CreateNewTreeAsync(id, version.Id, cancellationToken);
        return version.Id;
    }

    /// <inheritdoc />
    public async Task<(long bvId, bool isChanged)> BudgetVersionAsync(BaseAppendBudgetTreesRequest request, CancellationToken cancellationToken = default)
    {
        // Id 0 adds a new temporary version; on save, the context fills its project and enterprise
        // from the current user.
        var version = request.Id == 0
            ? Db.BudgetVersion.Add(new BudgetVersion { IsTemp = true }).Entity
            : await Rows.FirstAsync(v => v.Id == request.Id, cancellationToken);
        // isChanged is true for a new version, or when the theme or number differs from the stored
        // one.
        var isChanged = request.Id == 0 || version.Theme != request.Theme || version.Version != request.Version;
        (version.Theme, version.Version) = (request.Theme, request.Version);
        await Db.SaveChangesAsync(cancellationToken);
        return (version.Id, isChanged);
    }

    /// <inheritdoc />
    public async Task<IPagedList<BudgetVersionItemResponse>> PageAsync(PageBudgetVersionRequest request, CancellationToken cancellationToken = default)
    {
        var page = await PageAsync<BudgetVersionItemResponse>(request, ProjectRows, cancellationToken);
        await FillSourceAsync(page.Items, cancellationToken);
        return page;
    }

    /// <inheritdoc />
    public async Task<IEnumerable<BudgetVersionItemResponse>> GetListAsync(ListBudgetVersionRequest request, CancellationToken cancellationToken = default)
    {
        var items = await ListAsync<BudgetVersionItemResponse>(ProjectRows, cancellationToken);
        await FillSourceAsync(items, cancellationToken);
        return items;
    }

    /// <inheritdoc />
    public Task<BudgetVersionResponse> GetAsync(KeyBudgetVersionRequest request, CancellationToken cancellationToken = default) =>
        GetAsync<BudgetVersionResponse>(request.Id, cancellationToken);

    /// <inheritdoc />
    public async Task<bool> SetAsync(SetBudgetVersionRequest request, CancellationToken cancellationToken = default) =>
        await SaveAsync(request, cancellationToken) != null;

    /// <inheritdoc />
    public Task<bool> SyncAsync(SyncRequest<SetBudgetVersionRequest> request, CancellationToken cancellationToken = default) =>
        SyncAsync(request, SetAsync, cancellationToken);

    /// <inheritdoc />
    public Task<bool> DeleteAsync(KeyBudgetVersionRequest request, CancellationToken cancellationToken = default) =>
        DeleteAsync(request.Id, cancellationToken);

    /// <summary>
    /// 填写来源版本的版本号与主题，及能否由其创建临时版本（已发布且所在项目没有待发布的临时版本）
    /// </summary>
    private async Task FillSourceAsync(IEnumerable<BudgetVersionItemResponse> items, CancellationToken cancellationToken)
    {
        var sourceIds = items.Select(i => i.SVId).ToList();
        var projectIds = items.Select(i => i.ProjectId).ToList();
        // The sources, and the projects that have temporary versions, are loaded in two queries
        // for the whole batch.
        var sources = await Rows.Where(v => sourceIds.Contains(v.Id)).ToDictionaryAsync(v => v.Id, cancellationToken);
        var pending = await Rows.Where(v => v.IsTemp && projectIds.Contains(v.ProjectId)).Select(v => v.ProjectId).Distinct().ToListAsync(cancellationToken);
        foreach (var item in items)
        {
            // An item whose source is not found keeps its source fields as they were mapped.
            if (sources.TryGetValue(item.SVId, out var source))
            {
                (item.SourceVersion, item.SourceTheme) = (source.Version!, source.Theme!);
            }

            // A temporary version can be started only from a released version in a project with no
            // temporary one. While project 7 has a pending temporary version, none of its versions
            // is offered.
            item.IsCreateTemp = !item.IsTemp && !pending.Contains(item.ProjectId);
        }
    }
}
