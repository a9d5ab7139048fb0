namespace RenneVik.HardCost.Entity;

/// <summary>
/// 预算结构关联：分部分项或自定义分类在各版本间不变的ID
/// </summary>
public class BudgetMainMapping : AuditEntity, IProjectEntity
{
    /// <summary>
    /// 项目ID
    /// </summary>
    public long ProjectId { get; set; }

    /// <summary>
    /// 自定义ID
    /// </summary>
    public long CMId { get; set; }

    /// <summary>
    /// 分部分项ID
    /// </summary>
    public long DepartmentId { get; set; }
}
