/*
 * Stores rebar lofting records and fills them with single length, weight per meter and unit from
 * the material module. SetRebarDetailAsync derives total length, theoretical roots and tonnage
 * from the request and the material, then saves them through the private DetailRequest. Reads
 * filter by mapping and material id via Filter and are enriched in WithMaterialsAsync.
 * GetItemsAsync answers batch lookups by exact (mapping id, material id) pairs for the budget
 * reports.
 */
using RenneVik.Material;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 钢筋放样图记录服务
/// </summary>
[ApiDescriptionSettings(Constant.GroupName, Module = Constant.Module)]
public class RebarLaroutRecordService(HardCostDbContext db, ICurrentUser currentUser, IMaterialClient materialClient)
    : CrudService<RebarLaroutRecord>(db, currentUser), IRebarLaroutRecordService
{
    /// <summary>
    /// 设置钢筋详细放样记录：设计总长 = 放样长度 × 设计数量；理论根数 = 设计总长 ÷ 物资单根长度，向上取整（单根长度为 0 时为 0）；
    /// 放样吨数 = 设计总长（m）× 物资每米重量（kg/m）÷ 1000，四舍五入保留 3 位小数
    /// </summary>
    public async Task<bool> SetRebarDetailAsync(BaseSetRebarLaroutRecordRequest request, CancellationToken cancellationToken = default)
    {
        // When the material module returns nothing for the id, a default MaterialResponse is used
        // instead.
        var material = (await materialClient.GetMaterialsAsync([request.MaterialId], cancellationToken)).FirstOrDefault() ?? new MaterialResponse();
        var detail = request.Adapt<DetailRequest>();
        detail.TotalSize = request.Size * request.DesignQuantity;
        detail.TheoreticaRoots = material.SingleLength == 0 ? 0 : (int)Math.Ceiling(detail.TotalSize / material.SingleLength);
        // For example, Size 6 and DesignQuantity 20 give a TotalSize of 120. A SingleLength of 9
        // gives 120 / 9 = 13.33, rounded up to 14 roots. A RiceWeight of 0.888 gives 120 × 0.888 /
        // 1000 = 0.10656, rounded to 0.107.
        detail.Tonnage = Math.Round(detail.TotalSize * material.RiceWeight / 1000, 3, MidpointRounding.AwayFromZero);
        // DetailRequest is saved instead of the request, so the three computed fields are written
        // along with the request's fields.
        return await SaveAsync(detail, cancellationToken) != null;
    }

    /// <inheritdoc />
    [ApiDescriptionSettings(Name = "SetRebarTonnage")]
    public async Task<bool> SetRebarDetailAsync(TonnageRequest request, CancellationToken cancellationToken = default) =>
        await SaveAsync(request, cancellationToken) != null;

    /// <inheritdoc />
    public async Task<XlsxFileResult> ExportRebarAsync(ListRebarLaroutRecordRequest request, CancellationToken cancellationToken)
    {
        var rows = (await ListAsync<RebarLaroutRecordExportResponse>(Filter(request.BMMId, request.MaterialId), cancellationToken)).ToList();
        for (var i = 0; i < rows.Count; i++)
        {
            // Row numbers start at 1 and follow the list order.
            rows[i].RowNumber = i + 1;
        }

        // Writes the rows into a workbook file with this file name.
        return await XlsxFileResult.CreateAsync(rows, "钢筋放样清单.xlsx", cancellationToken);
    }

    /// <inheritdoc />
    [ApiDescriptionSettings(Name = "DeleteById")]
    public new Task<bool> DeleteAsync(long id, CancellationToken cancellationToken = default) =>
        base.DeleteAsync(id, cancellationToken);

    /// <inheritdoc />
    public async Task<IEnumerable<BaseRebarLaroutRecordItemResponse>> GetItemsAsync(IEnumerable<ValueText<long, long>> request, CancellationToken cancellationToken = default)
    {
        // The set holds the exact (BMMId, MaterialId) pairs. Duplicate pairs in the request count
        // once.
        var pairs = request.Select(p => (p.Value, p.Text)).ToHashSet();
        var bmmIds = pairs.Select(p => p.Value).Distinct().ToList();
        var materialIds = pairs.Select(p => p.Text).Distinct().ToList();
        // The database filter on the two id lists can also return mixed combinations, which are
        // removed in memory against the exact pairs. Results are ordered by Id.
        var rows = await Rows.Where(e => bmmIds.Contains(e.BMMId) && materialIds.Contains(e.MaterialId)).OrderBy(e => e.Id).ToListAsync(cancellationToken);
        return await WithMaterialsAsync(rows.Where(e => pairs.Contains((e.BMMId, e.MaterialId))).Adapt<List<BaseRebarLaroutRecordItemResponse>>(), cancellationToken);
    }

    /// <inheritdoc />
    public async Task<bool> SetApplyQuantityAsync(IEnumerable<KeyValuePair<long, int>> request, CancellationToken cancellationToken = default)
    {
        // Duplicate record ids in the request make ToDictionary throw.
        var quantities = request.ToDictionary();
        // Ids with no matching row are ignored, and matching rows get ApplyQuantity replaced, not
        // added to.
        var rows = await Rows.Where(e => quantities.Keys.Contains(e.Id)).ToListAsync(cancellationToken);
        rows.ForEach(e => e.ApplyQuantity = quantities[e.Id]);
        await Db.SaveChangesAsync(cancellationToken);
        return true;
    }

    /// <inheritdoc />
    public async Task<IPagedList<RebarLaroutRecordItemResponse>> PageAsync(PageRebarLaroutRecordRequest request, CancellationToken cancellationToken = default)
    {
        var page = await PageAsync<RebarLaroutRecordItemResponse>(request, Filter(request.BMMId, request.MaterialId), cancellationToken);
        // The list holds the same record objects as the page, so the page items are enriched in
        // place.
        await WithMaterialsAsync(page.Items.ToList(), cancellationToken);
        return page;
    }

    /// <inheritdoc />
    public async Task<IEnumerable<RebarLaroutRecordItemResponse>> GetListAsync(ListRebarLaroutRecordRequest request, CancellationToken cancellationToken = default) =>
        await WithMaterialsAsync((await ListAsync<RebarLaroutRecordItemResponse>(Filter(request.BMMId, request.MaterialId), cancellationToken)).ToList(), cancellationToken);

    /// <inheritdoc />
    public Task<RebarLaroutRecordResponse> GetAsync(KeyRebarLaroutRecordRequest request, CancellationToken cancellationToken = default) =>
        GetAsync<RebarLaroutRecordResponse>(request.Id, cancellationToken);

    /// <inheritdoc />
    public async Task<bool> SetAsync(SetRebarLaroutRecordRequest request, CancellationToken cancellationToken = default) =>
        await SaveAsync(request, cancellationToken) != null;

    /// <inheritdoc />
    public Task<bool> SyncAsync(SyncRequest<SetRebarLaroutRecordRequest> request, CancellationToken cancellationToken = default) =>
        SyncAsync(request, SetAsync, cancellationToken);

    /// <inheritdoc />
    public Task<bool> DeleteAsync(KeyRebarLaroutRecordRequest request, CancellationToken cancellationToken = default) =>
        base.DeleteAsync(request.Id, cancellationToken);

    /// <summary>
    /// 当前项目的记录，按映射表ID与物资ID筛选（为 0 时不限）
    /// </summary>
    private IQueryable<RebarLaroutRecord> Filter(long bmmId, long materialId) =>
        ProjectRows.Where(e => (bmmId == 0 || e.BMMId == bmmId) && (materialId == 0 || e.MaterialId == materialId));

    /// <summary>
    /// 记录填上物资模块的单根长度、每米重量与单位
    /// </summary>
    private async Task<List<T>> WithMaterialsAsync<T>(List<T> items, CancellationToken cancellationToken) where T : BaseRebarLaroutRecordItemResponse
    {
        // Makes a single material lookup for the distinct material ids.
        var materials = (await materialClient.GetMaterialsAsync(items.Select(i => i.MaterialId).Distinct().ToList(), cancellationToken)).ToDictionary(m => m.Id);
        // Records whose material is not returned keep their existing length, weight and unit.
        foreach (var item in items.Where(i => materials.ContainsKey(i.MaterialId)))
        {
            var material = materials[item.MaterialId];
            (item.SingleLength, item.RiceWeight, item.Unit) = (material.SingleLength, material.RiceWeight, material.UnitName);
        }

        return items;
    }

    /// <summary>
    /// 详细放样记录连同算得的设计总长、理论根数与放样吨数（只写这些字段，不动企业与项目）
    /// </summary>
    private sealed class DetailRequest : BaseSetRebarLaroutRecordRequest
    {
        /// <summary>
        /// 设计总长
        /// </summary>
        public decimal TotalSize { get; set; }

        /// <summary>
        /// 理论根数
        /// </summary>
        public int TheoreticaRoots { get; set; }

        /// <summary>
        /// 放样吨数
        /// </summary>
        public decimal Tonnage { get; set; }
    }
}
