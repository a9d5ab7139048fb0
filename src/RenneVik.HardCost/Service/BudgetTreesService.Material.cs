/*
 * Adds material leaves to, and reads material paths from, the budget tree of a project's released
 * version. Both methods first get the version id from ReleasedVersionIdAsync and only touch rows
 * of that version.
 */
using Newtonsoft.Json;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 预算清单服务：物料
/// </summary>
public partial class BudgetTreesService
{
    /// <inheritdoc />
    public async Task<bool> SyncMaterialAsync(SyncMaterialRequest request, CancellationToken cancellationToken = default)
    {
        var bvId = await ReleasedVersionIdAsync(request.ProjectId, cancellationToken);
        // The parent is the first non-material node of the version that carries the requested
        // mapping id.
        var parent = await Rows.FirstOrDefaultAsync(t => t.BVId == bvId && t.BMMId == request.BMMId && t.Type != (int)BudgetTreeType.Material, cancellationToken);
        // Returns false when there is no such parent or when the same material already sits under
        // it. Repeated calls therefore add the material only once.
        if (parent == null || await Rows.AnyAsync(t => t.ParentId == parent.Id && t.Type == (int)BudgetTreeType.Material && t.ObjectId == request.MaterialId, cancellationToken))
        {
            return false;
        }

        Db.BudgetTrees.Add(new BudgetTrees
        {
            BVId = parent.BVId,
            BMMId = parent.BMMId,
            ParentId = parent.Id,
            Level = parent.Level + 1,
            Type = (int)BudgetTreeType.Material,
            ObjectId = request.MaterialId,
            ObjectCode = request.MaterialCode,
            Name = request.MaterialName,
            Unit = request.Unit,
            CategoryId = request.CategoryId == null ? null : JsonConvert.SerializeObject(request.CategoryId),
            MaterialBigType = request.MaterialBigType,
        });
        await Db.SaveChangesAsync(cancellationToken);
        return true;
    }

    /// <inheritdoc />
    public async Task<ValueText<BudgetTreesResponse, string>> GetCostStructureAsync(BaseSyncMaterialRequest request, CancellationToken cancellationToken = default)
    {
        var bvId = await ReleasedVersionIdAsync(request.ProjectId, cancellationToken);
        // The whole version is loaded into a dictionary keyed by Id, so the parent chain can be
        // walked in memory without one query per level.
        var nodes = await Rows.Where(t => t.BVId == bvId).ToDictionaryAsync(t => t.Id, cancellationToken);
        var node = nodes.Values.FirstOrDefault(t => t.BMMId == request.BMMId && t.Type == (int)BudgetTreeType.Material && t.ObjectId == request.MaterialId);
        if (node == null)
        {
            // Returns null even though the return type is non-nullable, so callers must check for
            // null.
            return null!;
        }

        var path = new List<string?>();
        // The walk stops when a ParentId has no node in the dictionary. Inserting at index 0 puts
        // the root first, so root A, child B and leaf C join as "A/B/C".
        for (var n = node; n != null; n = nodes.GetValueOrDefault(n.ParentId))
        {
            path.Insert(0, n.Name);
        }

        return new ValueText<BudgetTreesResponse, string>(node.Adapt<BudgetTreesResponse>(), string.Join("/", path));
    }
}
