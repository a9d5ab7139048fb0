/*
 * Handles the CRUD side of budget-tree nodes: copying a version's tree into another version, and
 * paging, listing, getting, setting and deleting nodes. Nodes carry no project id, so project
 * scoping goes through their version. Request fields reach an entity through Map, which also
 * stores the category ids as JSON text.
 */
using Newtonsoft.Json;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 预算清单服务
/// </summary>
[ApiDescriptionSettings(Constant.GroupName, Module = Constant.Module)]
public partial class BudgetTreesService(HardCostDbContext db, ICurrentUser currentUser, IServiceProvider services) : CrudService<BudgetTrees>(db, currentUser), IBudgetTreesService
{
    /// <inheritdoc />
    public async Task<bool> CreateNewTreeAsync(long bvId, long newBvId, CancellationToken cancellationToken = default)
    {
        var nodes = await Rows.AsNoTracking().Where(t => t.BVId == bvId).ToListAsync(cancellationToken);
        // Copies are keyed by the old node id and get Id 0, so they insert as new rows. BMMId is
        // copied unchanged, so a node keeps its mapping across versions. ParentId still holds old
        // ids until the remap below.
        var copies = nodes.ToDictionary(n => n.Id, n =>
        {
            var copy = n.Adapt<BudgetTrees>();
            (copy.Id, copy.BVId) = (0, newBvId);
            return copy;
        });
        Db.BudgetTrees.AddRange(copies.Values);
        await Db.SaveChangesAsync(cancellationToken);
        // After the first save gives the copies their new ids, each ParentId is moved from the old
        // id to the new id of that parent's copy. If old root 10 and child 11 are copied as 50 and
        // 51, the child's ParentId becomes 50. A parent from outside the version makes the lookup
        // throw.
        foreach (var copy in copies.Values.Where(c => c.ParentId != 0))
        {
            copy.ParentId = copies[copy.ParentId].Id;
        }

        await Db.SaveChangesAsync(cancellationToken);
        return true;
    }

    /// <inheritdoc />
    public Task<IPagedList<BudgetTreesItemResponse>> PageAsync(PageBudgetTreesRequest request, CancellationToken cancellationToken = default) =>
        PageAsync<BudgetTreesItemResponse>(request, ProjectRows, cancellationToken);

    /// <inheritdoc />
    public Task<IEnumerable<BudgetTreesItemResponse>> GetListAsync(ListBudgetTreesRequest request, CancellationToken cancellationToken = default) =>
        ListAsync<BudgetTreesItemResponse>(ProjectRows, cancellationToken);

    /// <inheritdoc />
    public Task<BudgetTreesResponse> GetAsync(KeyBudgetTreesRequest request, CancellationToken cancellationToken = default) =>
        GetAsync<BudgetTreesResponse>(request.Id, cancellationToken);

    /// <inheritdoc />
    public async Task<bool> SetAsync(SetBudgetTreesRequest request, CancellationToken cancellationToken = default) =>
        await SaveAsync(request, cancellationToken) != null;

    /// <inheritdoc />
    public Task<bool> SyncAsync(SyncRequest<SetBudgetTreesRequest> request, CancellationToken cancellationToken = default) =>
        SyncAsync(request, SetAsync, cancellationToken);

    /// <summary>
    /// 删除预算清单节点及其下各层节点
    /// </summary>
    public Task<bool> DeleteAsync(KeyBudgetTreesRequest request, CancellationToken cancellationToken = default) =>
        DeleteWithDescendantsAsync(new List<long> { request.Id }, cancellationToken);

    /// <summary>
    /// 当前项目的节点（节点属于其版本的项目）
    /// </summary>
    protected override IQueryable<BudgetTrees> ProjectRows => Rows.Where(t => Db.BudgetVersion.Any(v => v.Id == t.BVId && v.ProjectId == CurrentUser.ProjectId));

    /// <summary>
    /// 节点请求写入实体，物料三级分类id以 JSON 保存在 CategoryId
    /// </summary>
    protected override void Map(IBaseId request, BudgetTrees entity)
    {
        base.Map(request, entity);
        // Because of this cast, Map accepts only budget-tree requests; any other request type
        // throws.
        var categoryIds = ((BaseBudgetTreesRequest)request).CategoryIds;
        // A null list stays null; otherwise the whole list is stored as its JSON text.
        entity.CategoryId = categoryIds == null ? null : JsonConvert.SerializeObject(categoryIds);
    }
}
