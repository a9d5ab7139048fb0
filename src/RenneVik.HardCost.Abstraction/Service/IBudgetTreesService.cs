using Furion.DependencyInjection;

namespace RenneVik.HardCost.Service;

/// <summary>
/// 预算清单服务接口
/// </summary>
[Description("预算清单服务接口")]
public interface IBudgetTreesService : IService, ITransient
{
    /// <summary>
    /// 根据指定版本创建新版本预算结构树
    /// </summary>
    /// <param name="bvId"></param>
    /// <param name="newBvId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("根据指定版本创建新版本预算结构树")]
    Task<bool> CreateNewTreeAsync(long bvId, long newBvId, CancellationToken cancellationToken = default);

    /// <summary>
    /// 新增预算结构树
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("新增预算结构树")]
    Task<bool> CreateAsync(IEnumerable<AppendBudgetTreesRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 新增预算结构树
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("新增预算结构树")]
    Task<bool> CreateAsync(BaseAppendBudgetTreesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取工程预算清单列表
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取工程预算清单列表")]
    Task<IEnumerable<BudgetNodeTreeResponse>> GetEngineerTreeAsync(CancellationToken cancellationToken);

    /// <summary>
    /// 修改指定分部分项的完成工程量/完成状态
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("修改指定分部分项的完成工程量/完成状态")]
    Task<bool> SetDepartmentAsync(SetBaseDepartmentRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 导出分部分项清单
    /// </summary>
    /// <param name="bvId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("导出分部分项清单")]
    Task<FileResult> ExportBudgetNodeAsync(long bvId, CancellationToken cancellationToken);

    /// <summary>
    /// 反向追加物料信息
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("反向追加物料信息")]
    Task<bool> SyncMaterialAsync(SyncMaterialRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取指定物料的预算量和结构目录
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取指定物料的预算量和结构目录")]
    Task<ValueText<BudgetTreesResponse, string>> GetCostStructureAsync(BaseSyncMaterialRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 追加预算结构树
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("追加预算结构树")]
    Task<bool> AppendAsync(IEnumerable<AppendBudgetTreesRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 更新工程量信息
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("更新工程量信息")]
    Task<bool> UpdateQuantityAsync(IEnumerable<SetQuantityRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取结构树列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取结构树列表")]
    Task<IEnumerable<BudgetNodeTreeResponse>> GetBudgetTreeAsync(BudgetTreeParamRequest request, CancellationToken cancellationToken);

    /// <summary>
    /// 材料报表统计数据
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("材料报表统计数据")]
    Task<IPagedList<MaterialStatReportResponse>> GetPageStatListAsync(PageMaterialStatRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// APP端获取结构树信息
    /// </summary>
    /// <param name="isAll"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("APP端获取结构树信息")]
    Task<IEnumerable<AppBudgetNodeTreeResponse>> GetAppBudgetNodeTreeAsync(bool isAll = false, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取结构树的钢筋放样统计
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取结构树的钢筋放样统计")]
    Task<IEnumerable<RebarLaroutRecordStatResponse>> GetRebarLaroutRecordStatAsync(CancellationToken cancellationToken);

    /// <summary>
    /// APP端获取指定部分、指定物料的工程量和已使用量
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("APP端获取指定部分、指定物料的工程量和已使用量")]
    Task<ValueText<decimal, decimal>> GetMaterialQuantityAsync(QuantityParamRequest request, CancellationToken cancellationToken);

    /// <summary>
    /// 分部分项统计报表
    /// </summary>
    /// <param name="bvId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("分部分项统计报表")]
    Task<IEnumerable<BudgetQuantityStatTreeResponse>> GetBudgetQuantityStatTreeAsync(long bvId, CancellationToken cancellationToken);

    /// <summary>
    /// 删除指定的成本预算节点
    /// </summary>
    /// <param name="ids"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除指定的成本预算节点")]
    Task<bool> DelBudgetTreeNodeAsync(List<long> ids, CancellationToken cancellationToken = default);

    /// <summary>
    /// 根据指定节点获取对应类型的物料信息
    /// </summary>
    /// <param name="parentId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("根据指定节点获取对应类型的物料信息")]
    Task<IEnumerable<RebarsResponse>> GetRebarsLoftingStatAsync(long parentId, CancellationToken cancellationToken = default);

    /// <summary>
    /// 更新指定物资的分类信息
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("更新指定物资的分类信息")]
    Task<bool> SetMaterialBigTypeAsync(ValueText<List<long>, MaterialBigType> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 根据混凝土配比获取预算信息
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("根据混凝土配比获取预算信息")]
    Task<IEnumerable<ConcretesItemClientResponse>> GetBudgetConcreteItems(IEnumerable<BudgetMaterialRatioRequeust> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取指定分部分项下的物料列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取指定分部分项下的物料列表")]
    Task<IEnumerable<CostMaterialItemResponse>> GetMaterialItemsAsync(KeyBudgetRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取指定分部分项下的其它物料列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取指定分部分项下的其它物料列表")]
    Task<IPagedList<MaterialItemResponse>> GetOutMaterialItemsAsync(PageKeyBudgetRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 更新指定分部分项的信息
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("更新指定分部分项的信息")]
    Task<bool> SetDeparmentAsync(SetDepartmentInfoRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 验证是否存在暂存数据
    /// </summary>
    /// <param name="bvId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("验证是否存在暂存数据")]
    Task<int> ExistsTempDataAsync(long bvId, CancellationToken cancellationToken = default);

    /// <summary>
    /// 验证是否存在暂存数据
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("验证是否存在暂存数据")]
    Task<bool> SetCopyDataAsync([FromBody] KeyValuePair<long, bool> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取预算清单分页列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取预算清单分页列表")]
    Task<IPagedList<BudgetTreesItemResponse>> PageAsync(PageBudgetTreesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取预算清单列表
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取预算清单列表")]
    Task<IEnumerable<BudgetTreesItemResponse>> GetListAsync(ListBudgetTreesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条预算清单对象实例
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("获取单条预算清单对象实例")]
    Task<BudgetTreesResponse> GetAsync(KeyBudgetTreesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置预算清单
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("设置预算清单")]
    Task<bool> SetAsync(SetBudgetTreesRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步预算清单
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("同步预算清单")]
    Task<bool> SyncAsync(SyncRequest<SetBudgetTreesRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除预算清单
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [DisplayName("删除预算清单")]
    Task<bool> DeleteAsync(KeyBudgetTreesRequest request, CancellationToken cancellationToken = default);
}
