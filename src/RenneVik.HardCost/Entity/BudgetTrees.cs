namespace RenneVik.HardCost.Entity;

/// <summary>
/// 预算清单节点
/// </summary>
public class BudgetTrees : AuditEntity
{
    /// <summary>
    /// 所属版本ID
    /// </summary>
    public long BVId { get; set; }

    /// <summary>
    /// BudgetMainMapping表ID
    /// </summary>
    public long BMMId { get; set; }

    /// <summary>
    /// 父级ID
    /// </summary>
    public long ParentId { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// 类型（BudgetTreeType）
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// 物料三级分类id（JSON 数组）
    /// </summary>
    public string? CategoryId { get; set; }

    /// <summary>
    /// 类别
    /// </summary>
    public string? Category { get; set; }

    /// <summary>
    /// 专业
    /// </summary>
    public string? Major { get; set; }

    /// <summary>
    /// 工程量
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    public string? Unit { get; set; }

    /// <summary>
    /// 层级
    /// </summary>
    public int Level { get; set; }

    /// <summary>
    /// 对象ID
    /// </summary>
    public long ObjectId { get; set; }

    /// <summary>
    /// 对象编码
    /// </summary>
    public string? ObjectCode { get; set; }

    /// <summary>
    /// 物料大分类
    /// </summary>
    public MaterialBigType MaterialBigType { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public int Sort { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    public string? Remark { get; set; }

    /// <summary>
    /// 是否可删
    /// </summary>
    public bool IsCanDeleted { get; set; }

    /// <summary>
    /// 完成工程量
    /// </summary>
    public decimal CompleteQuantity { get; set; }

    /// <summary>
    /// 是否完成
    /// </summary>
    public bool IsComplete { get; set; }

    /// <summary>
    /// 暂存的完成工程量
    /// </summary>
    public decimal TempCompleteQuantity { get; set; }

    /// <summary>
    /// 暂存的是否完成
    /// </summary>
    public bool IsTempComplete { get; set; }
}
