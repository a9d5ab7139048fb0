namespace RenneVik.HardCost.Entity;

/// <summary>
/// 带主键与审计字段的实体基类
/// </summary>
public abstract class AuditEntity : IBaseId
{
    /// <summary>
    /// 主键
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    public long CreateBy { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime CreateTime { get; set; }

    /// <summary>
    /// 修改人
    /// </summary>
    public long ModifyBy { get; set; }

    /// <summary>
    /// 修改时间
    /// </summary>
    public DateTime ModifyTime { get; set; }
}

/// <summary>
/// 属于项目的实体：新增时未给项目/企业则取当前用户的，更新时未给则保留原值
/// </summary>
public interface IProjectEntity
{
    /// <summary>
    /// 项目ID
    /// </summary>
    long ProjectId { get; set; }
}

/// <summary>
/// 属于企业的实体
/// </summary>
public interface IOwnerEntity
{
    /// <summary>
    /// 企业ID
    /// </summary>
    long OwnerId { get; set; }
}
