/*
 * Serves budget main mapping rows through the shared CrudService helpers and turns budget tree
 * nodes into mapping ids. Page, list, get, set, sync and delete each delegate to a base helper,
 * either over ProjectRows or by id. CreateOrGetAsync looks up an existing mapping for each
 * department or custom node and adds one when none exists.
 */
namespace RenneVik.HardCost.Service;

/// <summary>
/// BudgetMainMapping服务
/// </summary>
[ApiDescriptionSettings(Constant.GroupName, Module = Constant.Module)]
public class BudgetMainMappingService(HardCostDbContext db, ICurrentUser currentUser) : CrudService<BudgetMainMapping>(db, currentUser), IBudgetMainMappingService, ITransient
{
    /// <inheritdoc />
    public async Task<IEnumerable<ValueText<long, long>>> CreateOrGetAsync(IEnumerable<BaseBudgetTreesRequest> request, CancellationToken cancellationToken = default)
    {
        var result = new List<ValueText<long, long>>();
        // Only department and custom nodes are mapped. Other node types produce no entry, so the
        // result can be shorter than the input.
        foreach (var node in request.Where(n => n.Type is (int)BudgetTreeType.Department or (int)BudgetTreeType.Custom))
        {
            var isDepartment = node.Type == (int)BudgetTreeType.Department;
            // A department node is matched on DepartmentId and a custom node on CMId, within
            // ProjectRows. The unused id column of a new row is set to 0.
            var mapping = await ProjectRows.FirstOrDefaultAsync(m => isDepartment ? m.DepartmentId == node.ObjectId : m.CMId == node.ObjectId, cancellationToken);
            if (mapping == null)
            {
                mapping = Db.BudgetMainMapping.Add(new BudgetMainMapping
                {
                    ProjectId = CurrentUser.ProjectId,
                    DepartmentId = isDepartment ? node.ObjectId : 0,
                    CMId = isDepartment ? 0 : node.ObjectId,
                }).Entity;
                // Saving here, once per node, assigns the new Id used in the result. It also lets
                // a later node with the same ObjectId and type in the same request find this row
                // instead of adding a second one.
                await Db.SaveChangesAsync(cancellationToken);
            }

            // Each pair is (ObjectId, mapping Id). For example, department node 12 mapped to row 5
            // yields (12, 5).
            result.Add(new ValueText<long, long>(node.ObjectId, mapping.Id));
        }

        return result;
    }

    /// <inheritdoc />
    public Task<IPagedList<BudgetMainMappingItemResponse>> PageAsync(PageBudgetMainMappingRequest request, CancellationToken cancellationToken = default) =>
        PageAsync<BudgetMainMappingItemResponse>(request, ProjectRows, cancellationToken);

    /// <inheritdoc />
    public Task<IEnumerable<BudgetMainMappingItemResponse>> GetListAsync(ListBudgetMainMappingRequest request, CancellationToken cancellationToken = default) =>
        ListAsync<BudgetMainMappingItemResponse>(ProjectRows, cancellationToken);

    /// <inheritdoc />
    public Task<BudgetMainMappingResponse> GetAsync(KeyBudgetMainMappingRequest request, CancellationToken cancellationToken = default) =>
        GetAsync<BudgetMainMappingResponse>(request.Id, cancellationToken);

    /// <inheritdoc />
    public async Task<bool> SetAsync(SetBudgetMainMappingRequest request, CancellationToken cancellationToken = default) =>
        await SaveAsync(request, cancellationToken) != null;

    /// <inheritdoc />
    public Task<bool> SyncAsync(SyncRequest<SetBudgetMainMappingRequest> request, CancellationToken cancellationToken = default) =>
        SyncAsync(request, SetAsync, cancellationToken);

    /// <inheritdoc />
    public Task<bool> DeleteAsync(KeyBudgetMainMappingRequest request, CancellationToken cancellationToken = default) =>
        DeleteAsync(request.Id, cancellationToken);
}
