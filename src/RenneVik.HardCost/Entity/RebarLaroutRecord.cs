namespace RenneVik.HardCost.Entity;

/// <summary>
/// 钢筋放样图记录
/// </summary>
public class RebarLaroutRecord : AuditEntity, IProjectEntity, IOwnerEntity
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
    /// 映射表ID
    /// </summary>
    public long BMMId { get; set; }

    /// <summary>
    /// 物资ID
    /// </summary>
    public long MaterialId { get; set; }

    /// <summary>
    /// 规格
    /// </summary>
    public string? Specifications { get; set; }

    /// <summary>
    /// 放样图
    /// </summary>
    public string? Picture { get; set; }

    /// <summary>
    /// 放样长度
    /// </summary>
    public decimal Size { get; set; }

    /// <summary>
    /// 设计数量
    /// </summary>
    public int DesignQuantity { get; set; }

    /// <summary>
    /// 设计总长
    /// </summary>
    public decimal TotalSize { get; set; }

    /// <summary>
    /// 理论根数
    /// </summary>
    public int TheoreticaRoots { get; set; }

    /// <summary>
    /// 放样根数
    /// </summary>
    public int RootNumber { get; set; }

    /// <summary>
    /// 放样吨数
    /// </summary>
    public decimal Tonnage { get; set; }

    /// <summary>
    /// 申请数量
    /// </summary>
    public int ApplyQuantity { get; set; }

    /// <summary>
    /// 是否删除
    /// </summary>
    public bool IsDeleted { get; set; }
}
