namespace RenneVik.HardCost.Entity;

/// <summary>
/// 材料预算版本管理
/// </summary>
public class BudgetVersion : AuditEntity, IProjectEntity, IOwnerEntity
{
    /// <summary>
    /// 企业ID
    /// </summary>
    public long OwnerId { get; set; }

    /// <summary>
    /// 项目ID
    /// </summary>
    public long ProjectId { get; set; }

    /// <summary>
    /// 版本来源
    /// </summary>
    public long SVId { get; set; }

    /// <summary>
    /// 主题
    /// </summary>
    public string? Theme { get; set; }

    /// <summary>
    /// 版本号
    /// </summary>
    public string? Version { get; set; }

    /// <summary>
    /// 是否暂存
    /// </summary>
    public bool IsTemp { get; set; }
}
