/*
 * Builds budget reports from the material nodes of budget trees. It combines the tree rows with
 * master data from IMaterialClient, outbound quantities from IMonthStatOfMaterialsService and
 * rebar lofting records from IRebarLaroutRecordService, each resolved from services when needed.
 * Most methods gather the material nodes under a node with MaterialsBelowAsync, then call
 * UseQuantitiesAsync and RebarRecordsAsync. Both return lists in node order, so results are joined
 * to nodes by index. The project-wide reports first get the released version of the current user's
 * project.
 */
using RenneVik.Material;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 预算清单服务：物料、混凝土、钢筋查询与材料报表（物资主数据取自物资模块）
/// </summary>
public partial class BudgetTreesService
{
    /// <summary>
    /// Resolved from the service provider on each access rather than injected.
    /// </summary>
    private IMaterialClient Materials => services.GetRequiredService<IMaterialClient>();

    /// <inheritdoc />
    public async Task<IEnumerable<CostMaterialItemResponse>> GetMaterialItemsAsync(KeyBudgetRequest request, CancellationToken cancellationToken = default)
    {
        // With IsRebar set, only rebar nodes are kept. Quantities and records are computed from
        // this filtered list, so index i still refers to the same node.
        var nodes = (await MaterialsBelowAsync(request.Id, cancellationToken)).Where(n => !request.IsRebar || n.MaterialBigType == MaterialBigType.Rebar).ToList();
        var used = await UseQuantitiesAsync(nodes, cancellationToken);
        var materials = (await Materials.GetMaterialsAsync(nodes.Select(n => n.ObjectId), cancellationToken)).ToDictionary(m => m.Id);
        var records = await RebarRecordsAsync(nodes, cancellationToken);
        return nodes.Select((n, i) =>
        {
            // When the material module has no entry for the id, the item is built from the node's
            // own code, name and unit. Quantity comes from the node, and UseQuantity from the
            // monthly sums.
            var item = materials.GetValueOrDefault(n.ObjectId)?.Adapt<CostMaterialItemResponse>() ?? new CostMaterialItemResponse { Id = n.ObjectId, Code = n.ObjectCode!, Name = n.Name!, UnitName = n.Unit! };
            (item.Quantity, item.UseQuantity, item.Type, item.RebarLoftingItems) = (n.Quantity, used[i], (int)n.MaterialBigType, records[i]!);
            return item;
        }).ToList();
    }

    /// <inheritdoc />
    public async Task<IPagedList<MaterialItemResponse>> GetOutMaterialItemsAsync(PageKeyBudgetRequest request, CancellationToken cancellationToken = default)
    {
        // Collects the material ids already budgeted under the node.
        var budgeted = (await MaterialsBelowAsync(request.Id, cancellationToken)).Select(n => n.ObjectId).ToHashSet();
        // Loads the full material list and excludes budgeted ids, then pages in memory. For
        // example, PageIndex 2 with PageSize 10 returns items 11 to 20, and TotalCount is the
        // count before paging.
        var others = (await Materials.GetMaterialsAsync(cancellationToken))
            .Where(m => !budgeted.Contains(m.Id) && (!request.IsRebar || m.MaterialBigType == MaterialBigType.Rebar)).ToList();
        return new PagedList<MaterialItemResponse>
        {
            PageIndex = request.PageIndex,
            PageSize = request.PageSize,
            TotalCount = others.Count,
            Items = others.Skip((request.PageIndex - 1) * request.PageSize).Take(request.PageSize).Select(m =>
            {
                var item = m.Adapt<MaterialItemResponse>();
                item.Type = (int)m.MaterialBigType;
                return item;
            }).ToList(),
        };
    }

    /// <inheritdoc />
    public async Task<IEnumerable<ConcretesItemClientResponse>> GetBudgetConcreteItems(IEnumerable<BudgetMaterialRatioRequeust> request, CancellationToken cancellationToken = default)
    {
        var ratios = request.ToList();
        var bvId = await ReleasedVersionIdAsync(CurrentUser.ProjectId, cancellationToken);
        // The budget per material id is summed over every material node of the released version,
        // wherever it sits in the tree.
        var budget = await Rows.Where(t => t.BVId == bvId && t.Type == (int)BudgetTreeType.Material)
            .GroupBy(t => t.ObjectId).ToDictionaryAsync(g => g.Key, g => g.Sum(t => t.Quantity), cancellationToken);
        var concretes = (await Materials.GetMaterialsAsync(ratios.Select(r => r.ConcreteLabelId), cancellationToken)).ToDictionary(m => m.Id);
        return ratios.Select(ratio =>
        {
            // An unknown label id still yields an item. Id is the ratio id, and ObjId and
            // MaterialId are both the concrete label id.
            var item = concretes.GetValueOrDefault(ratio.ConcreteLabelId)?.Adapt<ConcretesItemClientResponse>() ?? new ConcretesItemClientResponse();
            (item.Id, item.ObjId, item.MaterialId) = (ratio.Id, ratio.ConcreteLabelId, ratio.ConcreteLabelId);
            // Each ratio detail gets the budget total for its material, or 0 when that material is
            // not budgeted.
            item.BudgetMaterials = ratio.MaterialRatioDetails.Select(d => new ValueText<long, decimal>(d.MaterialId, budget.GetValueOrDefault(d.MaterialId))).ToList();
            return item;
        }).ToList();
    }

    /// <inheritdoc />
    public async Task<IEnumerable<RebarsResponse>> GetRebarsLoftingStatAsync(long parentId, CancellationToken cancellationToken = default)
    {
        var nodes = (await MaterialsBelowAsync(parentId, cancellationToken)).Where(n => n.MaterialBigType == MaterialBigType.Rebar).ToList();
        var used = await UseQuantitiesAsync(nodes, cancellationToken);
        var materials = (await Materials.GetMaterialsAsync(nodes.Select(n => n.ObjectId), cancellationToken)).ToDictionary(m => m.Id);
        var records = await RebarRecordsAsync(nodes, cancellationToken);
        // Specifications may be null, and SingleLength and RiceWeight become 0 when the material
        // is missing. Every node here is rebar, so records[i] is a list, and IsExistsPicture is
        // true when any record has a picture value.
        return nodes.Select((n, i) => new RebarsResponse
        {
            MaterialId = n.ObjectId,
            MaterialCode = n.ObjectCode!,
            MaterialName = n.Name!,
            Unit = n.Unit!,
            Quantity = n.Quantity,
            UseQuantity = used[i],
            Specifications = materials.GetValueOrDefault(n.ObjectId)?.Specifications!,
            SingleLength = materials.GetValueOrDefault(n.ObjectId)?.SingleLength ?? 0,
            RiceWeight = materials.GetValueOrDefault(n.ObjectId)?.RiceWeight ?? 0,
            IsExistsPicture = records[i]!.Any(r => r.Picture.HasVal()),
        }).ToList();
    }

    /// <inheritdoc />
    public async Task<IEnumerable<RebarLaroutRecordStatResponse>> GetRebarLaroutRecordStatAsync(CancellationToken cancellationToken)
    {
        var bvId = await ReleasedVersionIdAsync(CurrentUser.ProjectId, cancellationToken);
        var result = new List<RebarLaroutRecordStatResponse>();
        // Produces one entry per department node of the released version, ordered by Id, and
        // reports the department's BMMId as Id.
        foreach (var department in await Rows.Where(t => t.BVId == bvId && t.Type == (int)BudgetTreeType.Department).OrderBy(t => t.Id).ToListAsync(cancellationToken))
        {
            var rebars = (await MaterialsBelowAsync(department.Id, cancellationToken)).Where(n => n.MaterialBigType == MaterialBigType.Rebar).ToList();
            // Here UseQuantity is the sum of lofting record tonnage, not the monthly outbound
            // quantity.
            var records = await services.GetRequiredService<IRebarLaroutRecordService>().GetItemsAsync(Pairs(rebars), cancellationToken);
            result.Add(new RebarLaroutRecordStatResponse { Id = department.BMMId, Quantity = rebars.Sum(n => n.Quantity), UseQuantity = records.Sum(r => r.Tonnage) });
        }

        return result;
    }

    /// <inheritdoc />
    public async Task<ValueText<decimal, decimal>> GetMaterialQuantityAsync(QuantityParamRequest request, CancellationToken cancellationToken)
    {
        var bvId = await ReleasedVersionIdAsync(CurrentUser.ProjectId, cancellationToken);
        // ObjectId matches a node's BMMId when that is positive, and otherwise the node's own Id.
        // Only the first matching non-material node is used.
        var node = await Rows.FirstOrDefaultAsync(t => t.BVId == bvId && t.Type != (int)BudgetTreeType.Material && (t.BMMId > 0 ? t.BMMId : t.Id) == request.ObjectId, cancellationToken);
        // When no node matches, the result is (0, 0). Otherwise it is the budget and used totals
        // of that material under the node.
        var nodes = node == null ? new List<BudgetTrees>() : (await MaterialsBelowAsync(node.Id, cancellationToken)).Where(n => n.ObjectId == request.MaterialId).ToList();
        return new ValueText<decimal, decimal>(nodes.Sum(n => n.Quantity), (await UseQuantitiesAsync(nodes, cancellationToken)).Sum());
    }

    /// <inheritdoc />
    public async Task<IPagedList<MaterialStatReportResponse>> GetPageStatListAsync(PageMaterialStatRequest request, CancellationToken cancellationToken = default)
    {
        var bvId = await ReleasedVersionIdAsync(CurrentUser.ProjectId, cancellationToken);
        // This stays a query. It runs twice, once for the page and once for the count.
        var budgeted = Rows.Where(t => t.BVId == bvId && t.Type == (int)BudgetTreeType.Material).GroupBy(t => t.ObjectId);
        // Groups are paged by material id inside the database. Text columns take Max over the
        // group because several nodes of one material may be combined.
        var page = await budgeted.OrderBy(g => g.Key).Skip((request.PageIndex - 1) * request.PageSize).Take(request.PageSize)
            .Select(g => new MaterialStatReportResponse { Id = g.Key, MaterialCode = g.Max(t => t.ObjectCode)!, MaterialName = g.Max(t => t.Name)!, Unit = g.Max(t => t.Unit)!, BudgetQuantity = g.Sum(t => t.Quantity) })
            .ToListAsync(cancellationToken);
        var ids = page.Select(m => m.Id).ToList();
        // Monthly rows are read only for the materials on this page, for the current project and
        // across all mapping ids.
        var stats = await Db.MonthStatOfMaterials.Where(s => s.ProjectId == CurrentUser.ProjectId && ids.Contains(s.MaterialId)).ToListAsync(cancellationToken);
        // The start date is moved to day 1 of its month, so day 17 of a month becomes day 1 of
        // that month.
        var start = new DateTime(request.StartDate.Year, request.StartDate.Month, 1);
        foreach (var item in page)
        {
            var rows = stats.Where(s => s.MaterialId == item.Id).ToList();
            item.TotalQuantity = rows.Sum(s => s.Quantity);
            // The year figure uses today's year, not the requested start date.
            item.ThisYearQuantity = rows.Where(s => s.Year == DateTime.Today.Year).Sum(s => s.Quantity);
            // Produces one series point per stat month from the start month onward, in ascending
            // order.
            item.MonthQuantity = rows.Where(s => s.StatDate >= start).GroupBy(s => s.StatDate).OrderBy(g => g.Key)
                .Select(g => new ValueText<DateTime, decimal>(g.Key, g.Sum(s => s.Quantity))).ToList();
        }

        // TotalCount is the number of distinct budgeted materials in the version, not the page
        // size.
        return new PagedList<MaterialStatReportResponse> { PageIndex = request.PageIndex, PageSize = request.PageSize, TotalCount = await budgeted.CountAsync(cancellationToken), Items = page };
    }

    /// <summary>
    /// 节点之下（各层）的物料节点
    /// </summary>
    private async Task<List<BudgetTrees>> MaterialsBelowAsync(long nodeId, CancellationToken cancellationToken)
    {
        // Uses the version of the given node itself. An unknown node id yields version 0.
        var bvId = await Rows.Where(t => t.Id == nodeId).Select(t => t.BVId).FirstOrDefaultAsync(cancellationToken);
        var children = (await NodesAsync(bvId, null, cancellationToken)).ToLookup(t => t.ParentId);
        // The recursion is depth-first, and each child comes before its own descendants. The
        // starting node itself is not included.
        IEnumerable<BudgetTrees> Below(long id) => children[id].SelectMany(n => Below(n.Id).Prepend(n));
        return Below(nodeId).Where(n => n.Type == (int)BudgetTreeType.Material).ToList();
    }

    /// <summary>
    /// 物料节点的（映射表ID，物资ID）对
    /// </summary>
    private static List<ValueText<long, long>> Pairs(IEnumerable<BudgetTrees> nodes) =>
        nodes.Select(n => new ValueText<long, long>(n.BMMId, n.ObjectId)).ToList();

    /// <summary>
    /// 各物料节点的钢筋放样记录（映射表ID与物资ID都与节点相同的；非钢筋节点为 null），与节点同序；每个映射表ID取一次
    /// </summary>
    private async Task<List<List<BaseRebarLaroutRecordItemResponse>?>> RebarRecordsAsync(List<BudgetTrees> nodes, CancellationToken cancellationToken)
    {
        var recordService = services.GetRequiredService<IRebarLaroutRecordService>();
        var byBmmId = new Dictionary<long, List<BaseRebarLaroutRecordItemResponse>>();
        // Rebar nodes are grouped by BMMId, so the record service is called once per mapping id.
        foreach (var rebars in nodes.Where(n => n.MaterialBigType == MaterialBigType.Rebar).GroupBy(n => n.BMMId))
        {
            byBmmId[rebars.Key] = (await recordService.GetItemsAsync(Pairs(rebars), cancellationToken)).ToList();
        }

        // Each rebar node keeps only the records of its own material, and non-rebar nodes get
        // null. The result has one entry per node, in node order.
        return nodes.Select(n => n.MaterialBigType == MaterialBigType.Rebar ? byBmmId[n.BMMId].Where(r => r.MaterialId == n.ObjectId).ToList() : null).ToList();
    }

    /// <summary>
    /// 各物料节点的出库量（月度明细之和），与节点同序
    /// </summary>
    private async Task<List<decimal>> UseQuantitiesAsync(IEnumerable<BudgetTrees> nodes, CancellationToken cancellationToken) =>
        (await services.GetRequiredService<IMonthStatOfMaterialsService>().GetSumQuantityAsync(Pairs(nodes), cancellationToken)).Select(s => s.Text).ToList();
}
