/*
 * Handles the structure tree of the budget-list service: saving a whole tree into a version,
 * appending branches, updating quantities and completion, deleting subtrees, and reading a version
 * as nested trees or an Excel sheet. Writes go through SaveNodesAsync, which saves nodes one at a
 * time, parents before children, so each child can use its parent's new id. Reads load a version's
 * flat node list with NodesAsync and nest it by ParentId with BuildTree. Material nodes get their
 * consumed quantity from ConsumedAsync. Completion is kept twice per node, as released values and
 * temporary ones.
 */
using Microsoft.AspNetCore.Mvc;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 预算清单服务：结构树的保存、编辑、查看与导出
/// </summary>
public partial class BudgetTreesService
{
    /// <inheritdoc />
    public async Task<bool> CreateAsync(BaseAppendBudgetTreesRequest request, CancellationToken cancellationToken = default)
    {
        // BudgetVersionAsync adds a new temporary version when the request id is 0 and otherwise
        // updates the given one. Either way, the whole tree of the resulting version is then
        // replaced.
        var (bvId, _) = await services.GetRequiredService<IBudgetVersionService>().BudgetVersionAsync(request, cancellationToken);
        return await ReplaceTreeAsync(bvId, request.Trees, cancellationToken);
    }

    /// <inheritdoc />
    [ApiDescriptionSettings(Name = "CreateTemp")]
    public async Task<bool> CreateAsync(IEnumerable<AppendBudgetTreesRequest> request, CancellationToken cancellationToken = default)
    {
        // The temporary version with the highest id in the current project receives the tree. If
        // there is none, nothing is written and false is returned.
        var version = await Db.BudgetVersion.Where(v => v.ProjectId == CurrentUser.ProjectId && v.IsTemp).OrderByDescending(v => v.Id).FirstOrDefaultAsync(cancellationToken);
        return version != null && await ReplaceTreeAsync(version.Id, request, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<bool> AppendAsync(IEnumerable<AppendBudgetTreesRequest> request, CancellationToken cancellationToken = default)
    {
        foreach (var node in request)
        {
            // FirstAsync throws when the parent id matches no node. Nodes handled before the
            // failing one stay saved.
            var parent = await Rows.FirstAsync(t => t.Id == node.ParentId, cancellationToken);
            await SaveNodesAsync(parent.BVId, new[] { node }, parent, cancellationToken);
        }

        return true;
    }

    /// <inheritdoc />
    public async Task<bool> UpdateQuantityAsync(IEnumerable<SetQuantityRequest> request, CancellationToken cancellationToken = default)
    {
        foreach (var item in request)
        {
            // Each item is one UPDATE. An id that matches no node changes nothing, and the method
            // still returns true.
            await Rows.Where(t => t.Id == item.Id).ExecuteUpdateAsync(s => s.SetProperty(t => t.Quantity, item.Quantity).SetProperty(t => t.Unit, item.Unit), cancellationToken);
        }

        return true;
    }

    /// <inheritdoc />
    public async Task<bool> SetDepartmentAsync(SetBaseDepartmentRequest request, CancellationToken cancellationToken = default)
    {
        foreach (var item in request.Departments)
        {
            var nodes = Rows.Where(t => t.Id == item.Id);
            // A release writes the values to both the released and the temporary completion
            // fields, so they agree. Otherwise only the temporary ones change, leaving a
            // difference that ExistsTempDataAsync counts.
            await (request.IsRelease
                ? nodes.ExecuteUpdateAsync(s => s.SetProperty(t => t.CompleteQuantity, item.CompleteQuantity).SetProperty(t => t.IsComplete, item.IsComplete)
                    .SetProperty(t => t.TempCompleteQuantity, item.CompleteQuantity).SetProperty(t => t.IsTempComplete, item.IsComplete), cancellationToken)
                : nodes.ExecuteUpdateAsync(s => s.SetProperty(t => t.TempCompleteQuantity, item.CompleteQuantity).SetProperty(t => t.IsTempComplete, item.IsComplete), cancellationToken));
        }

        return true;
    }

    /// <inheritdoc />
    public async Task<bool> SetDeparmentAsync(SetDepartmentInfoRequest request, CancellationToken cancellationToken = default) =>
        await Rows.Where(t => t.Type == (int)BudgetTreeType.Department && t.ObjectId == request.DepartmentId)
            .ExecuteUpdateAsync(s => s.SetProperty(t => t.Name, request.DepartmentName).SetProperty(t => t.Major, request.Major), cancellationToken) > 0;

    /// <inheritdoc />
    public async Task<bool> SetMaterialBigTypeAsync(ValueText<List<long>, MaterialBigType> request, CancellationToken cancellationToken = default) =>
        await Rows.Where(t => t.Type == (int)BudgetTreeType.Material && request.Value.Contains(t.ObjectId))
            .ExecuteUpdateAsync(s => s.SetProperty(t => t.MaterialBigType, request.Text), cancellationToken) > 0;

    /// <inheritdoc />
    public async Task<bool> DelBudgetTreeNodeAsync(List<long> ids, CancellationToken cancellationToken = default) =>
        await DeleteWithDescendantsAsync(await Rows.Where(t => ids.Contains(t.Id) && t.IsCanDeleted).Select(t => t.Id).ToListAsync(cancellationToken), cancellationToken);

    /// <inheritdoc />
    public Task<int> ExistsTempDataAsync(long bvId, CancellationToken cancellationToken = default) =>
        Rows.CountAsync(t => t.BVId == bvId && (t.TempCompleteQuantity != t.CompleteQuantity || t.IsTempComplete != t.IsComplete), cancellationToken);

    /// <inheritdoc />
    public async Task<bool> SetCopyDataAsync([FromBody] KeyValuePair<long, bool> request, CancellationToken cancellationToken = default)
    {
        var nodes = Rows.Where(t => t.BVId == request.Key);
        // True copies the temporary completion into the released fields; false copies the released
        // values back over the temporary ones, discarding pending edits. Either way,
        // ExistsTempDataAsync then counts 0 for the version.
        await (request.Value
            ? nodes.ExecuteUpdateAsync(s => s.SetProperty(t => t.CompleteQuantity, t => t.TempCompleteQuantity).SetProperty(t => t.IsComplete, t => t.IsTempComplete), cancellationToken)
            : nodes.ExecuteUpdateAsync(s => s.SetProperty(t => t.TempCompleteQuantity, t => t.CompleteQuantity).SetProperty(t => t.IsTempComplete, t => t.IsComplete), cancellationToken));
        return true;
    }

    /// <inheritdoc />
    public async Task<IEnumerable<BudgetNodeTreeResponse>> GetBudgetTreeAsync(BudgetTreeParamRequest request, CancellationToken cancellationToken) =>
        await NodeTreeAsync(request.BVId, request.IgnoreType, request.ParentId, cancellationToken);

    /// <inheritdoc />
    public async Task<IEnumerable<BudgetNodeTreeResponse>> GetEngineerTreeAsync(CancellationToken cancellationToken) =>
        await NodeTreeAsync(await ReleasedVersionIdAsync(CurrentUser.ProjectId, cancellationToken), null, 0, cancellationToken);

    /// <inheritdoc />
    public async Task<IEnumerable<AppBudgetNodeTreeResponse>> GetAppBudgetNodeTreeAsync(bool isAll = false, CancellationToken cancellationToken = default)
    {
        // By default material nodes are left out, and BuildTree also drops anything nested under
        // them. Setting isAll keeps every type.
        var ignore = isAll ? null : new List<BudgetTreeType> { BudgetTreeType.Material };
        return BuildTree(await NodesAsync(await ReleasedVersionIdAsync(CurrentUser.ProjectId, cancellationToken), ignore, cancellationToken), 0, n => n.Adapt<AppBudgetNodeTreeResponse>());
    }

    /// <inheritdoc />
    public async Task<IEnumerable<BudgetQuantityStatTreeResponse>> GetBudgetQuantityStatTreeAsync(long bvId, CancellationToken cancellationToken) =>
        BuildTree(await NodesAsync(bvId, null, cancellationToken), 0, n =>
        {
            var node = n.Adapt<BudgetQuantityStatTreeResponse>();
            node.ActualQuantity = n.CompleteQuantity;
            return node;
        });

    /// <inheritdoc />
    public async Task<FileResult> ExportBudgetNodeAsync(long bvId, CancellationToken cancellationToken)
    {
        var nodes = await NodesAsync(bvId, null, cancellationToken);
        // Consumed quantities are computed once for all material nodes and looked up by node id;
        // any other node gets 0.
        var (children, consumed) = (nodes.ToLookup(n => n.ParentId), await ConsumedAsync(nodes, cancellationToken));
        var rows = new List<BudgetNodeExcelResponse>();
        void AddRows(long parentId, string prefix)
        {
            // Numbering restarts under each parent and extends the parent's number, depth first.
            // The first root is 1, its children are 1.1 and 1.2, and the second root is 2, so
            // every row follows its parent in the sheet.
            var number = 0;
            foreach (var node in children[parentId])
            {
                var row = node.Adapt<BudgetNodeExcelResponse>();
                (row.SerialNumber, row.TotalConsumeQuantity) = ($"{prefix}{++number}", consumed.GetValueOrDefault(node.Id));
                rows.Add(row);
                AddRows(node.Id, row.SerialNumber + ".");
            }
        }

        AddRows(0, string.Empty);
        return await XlsxFileResult.CreateAsync(rows, "分部分项清单.xlsx", cancellationToken);
    }

    /// <summary>
    /// 删除节点及其下各层节点
    /// </summary>
    private async Task<bool> DeleteWithDescendantsAsync(List<long> deleted, CancellationToken cancellationToken)
    {
        // level starts as the given ids. Each pass replaces it with the direct children of the
        // previous level and appends them to deleted, stopping when a level has no children. For
        // example, [5] with children 7 and 8 and grandchild 9 ends as [5, 7, 8, 9], all removed by
        // one DELETE. An empty list deletes nothing and returns false.
        for (var level = deleted; level.Count > 0; deleted.AddRange(level))
        {
            level = await Rows.Where(t => level.Contains(t.ParentId)).Select(t => t.Id).ToListAsync(cancellationToken);
        }

        return await Rows.Where(t => deleted.Contains(t.Id)).ExecuteDeleteAsync(cancellationToken) > 0;
    }

    /// <summary>
    /// 项目最新发布版本（当前版本）的ID
    /// </summary>
    private Task<long?> ReleasedVersionIdAsync(long projectId, CancellationToken cancellationToken) =>
        Db.BudgetVersion.Where(v => v.ProjectId == projectId && !v.IsTemp).OrderByDescending(v => v.Id).Select(v => (long?)v.Id).FirstOrDefaultAsync(cancellationToken);

    /// <summary>
    /// 版本的节点，按排序，略去指定类型（无版本时为空）
    /// </summary>
    private Task<List<BudgetTrees>> NodesAsync(long? bvId, List<BudgetTreeType>? ignoreType, CancellationToken cancellationToken)
    {
        // A null ignore list becomes empty, so no type is excluded. With a null bvId the
        // comparison matches no row, and the list is empty.
        var ignore = ignoreType?.Select(t => (int)t).ToList() ?? new List<int>();
        // Sorting by Sort and then by Id fixes the sibling order that BuildTree and the export
        // keep.
        return Rows.Where(t => t.BVId == bvId && !ignore.Contains(t.Type)).OrderBy(t => t.Sort).ThenBy(t => t.Id).ToListAsync(cancellationToken);
    }

    /// <summary>
    /// 版本 parentId 之下的结构树，物料节点带开累消耗量
    /// </summary>
    private async Task<List<BudgetNodeTreeResponse>> NodeTreeAsync(long? bvId, List<BudgetTreeType>? ignoreType, long parentId, CancellationToken cancellationToken)
    {
        var nodes = await NodesAsync(bvId, ignoreType, cancellationToken);
        // Consumption is computed for every material node of the version, including those outside
        // the requested subtree.
        var consumed = await ConsumedAsync(nodes, cancellationToken);
        return BuildTree(nodes, parentId, n =>
        {
            var node = n.Adapt<BudgetNodeTreeResponse>();
            node.TotalConsumeQuantity = consumed.GetValueOrDefault(n.Id);
            return node;
        });
    }

    /// <summary>
    /// 物料节点ID到其开累消耗量（月度明细之和）
    /// </summary>
    private async Task<Dictionary<long, decimal>> ConsumedAsync(List<BudgetTrees> nodes, CancellationToken cancellationToken)
    {
        var materials = nodes.Where(n => n.Type == (int)BudgetTreeType.Material).ToList();
        var used = await UseQuantitiesAsync(materials, cancellationToken);
        // used[i] is taken as the figure for materials[i], so UseQuantitiesAsync must return its
        // results in the order of the list it is given.
        return materials.Select((n, i) => KeyValuePair.Create(n.Id, used[i])).ToDictionary();
    }

    /// <summary>
    /// 由节点列表组装 parentId 之下的嵌套树
    /// </summary>
    private static List<T> BuildTree<T>(List<BudgetTrees> nodes, long parentId, Func<BudgetTrees, T> map) where T : BaseBudgetNodeTreeResponse<T>
    {
        // A node whose parent is not in the list, such as a child of an ignored node, never
        // appears in the result. The recursion walks down from parentId and keeps each sibling
        // group in list order.
        var children = nodes.ToLookup(n => n.ParentId);
        List<T> Below(long id) => children[id].Select(n =>
        {
            var node = map(n);
            node.Children = Below(n.Id);
            return node;
        }).ToList();
        return Below(parentId);
    }

    /// <summary>
    /// 以新的节点替换版本的结构树
    /// </summary>
    private async Task<bool> ReplaceTreeAsync(long bvId, IEnumerable<AppendBudgetTreesRequest>? trees, CancellationToken cancellationToken)
    {
        // All nodes of the version are deleted before the new ones are written, so the new tree
        // replaces the old one rather than merging with it. A null tree leaves the version empty.
        await Rows.Where(t => t.BVId == bvId).ExecuteDeleteAsync(cancellationToken);
        await SaveNodesAsync(bvId, trees, null, cancellationToken);
        return true;
    }

    /// <summary>
    /// 保存嵌套节点：父级、层级由位置而来；分部分项与自定义分类取关联ID，物料沿用父级的
    /// </summary>
    private async Task SaveNodesAsync(long bvId, IEnumerable<AppendBudgetTreesRequest>? nodes, BudgetTrees? parent, CancellationToken cancellationToken)
    {
        foreach (var node in nodes ?? Enumerable.Empty<AppendBudgetTreesRequest>())
        {
            var entity = new BudgetTrees();
            Map(node, entity);
            (entity.Id, entity.BVId, entity.ParentId, entity.Level) = (0, bvId, parent?.Id ?? 0, (parent?.Level ?? 0) + 1);
            // A material node shares the mapping of the node above it, or 0 at the root. Any other
            // node gets the mapping id returned by CreateOrGetAsync, or 0 if that returns nothing.
            entity.BMMId = node.Type == (int)BudgetTreeType.Material
                ? parent?.BMMId ?? 0
                : (await services.GetRequiredService<IBudgetMainMappingService>().CreateOrGetAsync(new[] { node }, cancellationToken)).FirstOrDefault()?.Text ?? 0;
            Db.BudgetTrees.Add(entity);
            // Saving each node before its children gives it the id that the recursive call uses as
            // their ParentId.
            await Db.SaveChangesAsync(cancellationToken);
            await SaveNodesAsync(bvId, node.Children, entity, cancellationToken);
        }
    }
}
