namespace RenneVik.HardCost.Entity;

/// <summary>
/// 物资出库月度明细
/// </summary>
public class MonthStatOfMaterials : AuditEntity, IProjectEntity
{
    /// <summary>
    /// 项目ID
    /// </summary>
    public long ProjectId { get; set; }

    /// <summary>
    /// BudgetMainMapping表ID
    /// </summary>
    public long BMMId { get; set; }

    /// <summary>
    /// 物资ID
    /// </summary>
    public long MaterialId { get; set; }

    /// <summary>
    /// 物资编码
    /// </summary>
    public string? MaterialCode { get; set; }

    /// <summary>
    /// 物资名称
    /// </summary>
    public string? MaterialName { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    public string? Unit { get; set; }

    /// <summary>
    /// 出库量
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    /// 统计年月
    /// </summary>
    public DateTime StatDate { get; set; }

    /// <summary>
    /// 年份
    /// </summary>
    public int Year { get; set; }
}
