using Microsoft.AspNetCore.Mvc;

namespace RenneVik.HardCost.Service;

public partial class BudgetTreesService
{
    /// <inheritdoc />
    public Task<bool> CreateAsync(IEnumerable<AppendBudgetTreesRequest> request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<bool> CreateAsync(BaseAppendBudgetTreesRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<BudgetNodeTreeResponse>> GetEngineerTreeAsync(CancellationToken cancellationToken) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<bool> SetDepartmentAsync(SetBaseDepartmentRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<FileResult> ExportBudgetNodeAsync(long bvId, CancellationToken cancellationToken) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<bool> SyncMaterialAsync(SyncMaterialRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<ValueText<BudgetTreesResponse, string>> GetCostStructureAsync(BaseSyncMaterialRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<bool> AppendAsync(IEnumerable<AppendBudgetTreesRequest> request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<bool> UpdateQuantityAsync(IEnumerable<SetQuantityRequest> request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<BudgetNodeTreeResponse>> GetBudgetTreeAsync(BudgetTreeParamRequest request, CancellationToken cancellationToken) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IPagedList<MaterialStatReportResponse>> GetPageStatListAsync(PageMaterialStatRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<AppBudgetNodeTreeResponse>> GetAppBudgetNodeTreeAsync(bool isAll = false, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<RebarLaroutRecordStatResponse>> GetRebarLaroutRecordStatAsync(CancellationToken cancellationToken) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<ValueText<decimal, decimal>> GetMaterialQuantityAsync(QuantityParamRequest request, CancellationToken cancellationToken) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<BudgetQuantityStatTreeResponse>> GetBudgetQuantityStatTreeAsync(long bvId, CancellationToken cancellationToken) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<bool> DelBudgetTreeNodeAsync(List<long> ids, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<RebarsResponse>> GetRebarsLoftingStatAsync(long parentId, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<bool> SetMaterialBigTypeAsync(ValueText<List<long>, MaterialBigType> request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<ConcretesItemClientResponse>> GetBudgetConcreteItems(IEnumerable<BudgetMaterialRatioRequeust> request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IEnumerable<CostMaterialItemResponse>> GetMaterialItemsAsync(KeyBudgetRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<IPagedList<MaterialItemResponse>> GetOutMaterialItemsAsync(PageKeyBudgetRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<bool> SetDeparmentAsync(SetDepartmentInfoRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<int> ExistsTempDataAsync(long bvId, CancellationToken cancellationToken = default) => throw new NotImplementedException();

    /// <inheritdoc />
    public Task<bool> SetCopyDataAsync([FromBody] KeyValuePair<long, bool> request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

}
