using Microsoft.AspNetCore.Mvc;

namespace RenneVik.HardCost.Service;

public partial class BudgetTreesService
{
    /// <inheritdoc />
    public Task<IPagedList<MaterialStatReportResponse>> GetPageStatListAsync(PageMaterialStatRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<RebarLaroutRecordStatResponse>> GetRebarLaroutRecordStatAsync(CancellationToken cancellationToken) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<ValueText<decimal, decimal>> GetMaterialQuantityAsync(QuantityParamRequest request, CancellationToken cancellationToken) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<RebarsResponse>> GetRebarsLoftingStatAsync(long parentId, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<ConcretesItemClientResponse>> GetBudgetConcreteItems(IEnumerable<BudgetMaterialRatioRequeust> request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<CostMaterialItemResponse>> GetMaterialItemsAsync(KeyBudgetRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IPagedList<MaterialItemResponse>> GetOutMaterialItemsAsync(PageKeyBudgetRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

}
