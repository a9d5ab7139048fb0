/*
 * Keeps monthly outbound material quantities per project, mapping id, material id and month, and
 * answers sum queries over them. Daily figures are folded into the row for their month.
 * WriteMaterialStatAsync first adds the material to the budget tree and then records the day.
 * SendExcessWarningAsync compares the used total with the budget node's quantity and publishes a
 * CAP message when the budget is exceeded.
 */
namespace RenneVik.HardCost.Service;

/// <summary>
/// 物资出库月度明细服务
/// </summary>
[ApiDescriptionSettings(Constant.GroupName, Module = Constant.Module)]
public class MonthStatOfMaterialsService(HardCostDbContext db, ICurrentUser currentUser, IServiceProvider services, ICapPublisher publisher)
    : CrudService<MonthStatOfMaterials>(db, currentUser), IMonthStatOfMaterialsService
{
    /// <summary>
    /// 物资超量预警消息的主题（由消息中心订阅）
    /// </summary>
    public const string ExcessWarningTopic = "hardcost.monthstatofmaterials.excesswarning";

    /// <inheritdoc />
    public Task<decimal> GetSumQuantityAsync(long bmmId, long materialId) =>
        Rows.Where(s => s.BMMId == bmmId && s.MaterialId == materialId).SumAsync(s => s.Quantity);

    /// <inheritdoc />
    [ApiDescriptionSettings(Name = "GetProjectSumQuantity")]
    public Task<decimal> GetSumQuantityAsync(long projectId, long bmmId, long materialId) =>
        Rows.Where(s => s.ProjectId == projectId && s.BMMId == bmmId && s.MaterialId == materialId).SumAsync(s => s.Quantity);

    /// <inheritdoc />
    [ApiDescriptionSettings(Name = "GetSumQuantities")]
    public async Task<IEnumerable<ValueText<long, decimal>>> GetSumQuantityAsync(IEnumerable<ValueText<long, long>> request, CancellationToken cancellationToken = default)
    {
        // In each input pair, Value is the mapping id and Text is the material id.
        var pairs = request.ToList();
        var bmmIds = pairs.Select(p => p.Value).ToList();
        var materialIds = pairs.Select(p => p.Text).ToList();
        // Filtering on the two id lists separately can also match mixed combinations, but the
        // dictionary is keyed by the exact pair. Only requested pairs are read back from it. This
        // lookup does not filter by project.
        var sums = await Rows.Where(s => bmmIds.Contains(s.BMMId) && materialIds.Contains(s.MaterialId))
            .GroupBy(s => new { s.BMMId, s.MaterialId })
            .ToDictionaryAsync(g => (g.Key.BMMId, g.Key.MaterialId), g => g.Sum(s => s.Quantity), cancellationToken);
        // Returns one result per input pair, in input order: Value is the material id and Text is
        // the sum, or 0 when there are no rows.
        return pairs.Select(p => new ValueText<long, decimal>(p.Text, sums.GetValueOrDefault((p.Value, p.Text)))).ToList();
    }

    /// <inheritdoc />
    public async Task<bool> SetMaterialsDayStatAsync(IEnumerable<MaterialsDayStatRequest> request, CancellationToken cancellationToken = default)
    {
        foreach (var day in request)
        {
            // A day is reduced to day 1 of its month, so all days of a month share one row.
            var month = new DateTime(day.StatDate.Year, day.StatDate.Month, 1);
            // A ProjectId of 0 stands for the current user's project.
            var row = await Rows.FirstOrDefaultAsync(s => s.ProjectId == (day.ProjectId == 0 ? CurrentUser.ProjectId : day.ProjectId) && s.BMMId == day.BMMId && s.MaterialId == day.MaterialId && s.StatDate == month, cancellationToken);
            if (row == null)
            {
                // A new row takes the request fields, then the month, its year and a zero quantity
                // before the day's amount is added.
                row = Db.MonthStatOfMaterials.Add(day.Adapt<MonthStatOfMaterials>()).Entity;
                (row.StatDate, row.Year, row.Quantity) = (month, month.Year, 0);
            }

            // Quantities accumulate, so sending the same day twice counts it twice.
            row.Quantity += day.Quantity;
            // Saving inside the loop lets a later day of the same month in this request find the
            // row just added.
            await Db.SaveChangesAsync(cancellationToken);
        }

        return true;
    }

    /// <inheritdoc />
    public async Task<bool> WriteMaterialStatAsync(SyncMaterialRequest request, CancellationToken cancellationToken = default)
    {
        // The result of SyncMaterialAsync is ignored. Even when no node is added, the day is still
        // recorded.
        await services.GetRequiredService<IBudgetTreesService>().SyncMaterialAsync(request, cancellationToken);
        return await SetMaterialsDayStatAsync(new[] { request.Adapt<MaterialsDayStatRequest>() }, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<bool> SendExcessWarningAsync(BaseSyncMaterialRequest request, CancellationToken cancellationToken = default)
    {
        var structure = await services.GetRequiredService<IBudgetTreesService>().GetCostStructureAsync(request, cancellationToken);
        // When the material is not in the released tree, the budget is taken as 0, so any positive
        // used total raises a warning.
        var budgetQuantity = structure?.Value.Quantity ?? 0;
        // The used total covers all months for this project, mapping id and material.
        var usedQuantity = await GetSumQuantityAsync(request.ProjectId, request.BMMId, request.MaterialId);
        // A used total equal to the budget is not an excess.
        if (usedQuantity <= budgetQuantity)
        {
            return false;
        }

        // Publishes an anonymous payload through CAP, which Program configures with PostgreSQL
        // storage and the in-process transport. Structure is the node path text from
        // GetCostStructureAsync.
        await publisher.PublishAsync(ExcessWarningTopic, new
        {
            request.ProjectId,
            request.BMMId,
            request.MaterialId,
            MaterialName = structure?.Value.Name,
            BudgetQuantity = budgetQuantity,
            UsedQuantity = usedQuantity,
            Structure = structure?.Text,
        }, cancellationToken: cancellationToken);
        return true;
    }

    /// <inheritdoc />
    public Task<IPagedList<MonthStatOfMaterialsItemResponse>> PageAsync(PageMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default) =>
        PageAsync<MonthStatOfMaterialsItemResponse>(request, ProjectRows, cancellationToken);

    /// <inheritdoc />
    public Task<IEnumerable<MonthStatOfMaterialsItemResponse>> GetListAsync(ListMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default) =>
        ListAsync<MonthStatOfMaterialsItemResponse>(ProjectRows, cancellationToken);

    /// <inheritdoc />
    public Task<MonthStatOfMaterialsResponse> GetAsync(KeyMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default) =>
        GetAsync<MonthStatOfMaterialsResponse>(request.Id, cancellationToken);

    /// <inheritdoc />
    public async Task<bool> SetAsync(SetMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default) =>
        await SaveAsync(request, cancellationToken) != null;

    /// <inheritdoc />
    public Task<bool> SyncAsync(SyncRequest<SetMonthStatOfMaterialsRequest> request, CancellationToken cancellationToken = default) =>
        SyncAsync(request, SetAsync, cancellationToken);

    /// <inheritdoc />
    public Task<bool> DeleteAsync(KeyMonthStatOfMaterialsRequest request, CancellationToken cancellationToken = default) =>
        DeleteAsync(request.Id, cancellationToken);
}
