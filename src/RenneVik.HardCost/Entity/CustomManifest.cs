namespace RenneVik.HardCost.Entity;

/// <summary>
/// 自定义清单
/// </summary>
public class CustomManifest : AuditEntity, IProjectEntity, IOwnerEntity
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
    /// 名称
    /// </summary>
    public string? Name { get; set; }
}
