/*
 * Tree node for quantity statistics that sets each node's budget Quantity beside its
 * ActualQuantity; unlike AppBudgetNodeTreeResponse, BMMId and ObjectId are both plain settable
 * values with no fallback between them.
 */
namespace RenneVik.HardCost.Response;

/// <summary>
/// Type is overridden only to restate its display attributes; Children, from the base, holds nodes
/// of this same type.
/// </summary>
public class BudgetQuantityStatTreeResponse : BaseBudgetNodeTreeResponse<BudgetQuantityStatTreeResponse>
{
    /// <summary>
    /// 预算工程量
    /// </summary>
    [Display(Name = "预算工程量")]
    [DisplayName("预算工程量")]
    public decimal Quantity { get; set; }

    /// <summary>
    /// 实际工程量
    /// </summary>
    [Display(Name = "实际工程量")]
    [DisplayName("实际工程量")]
    public decimal ActualQuantity { get; set; }

    /// <summary>
    /// 映射ID
    /// </summary>
    [Display(Name = "映射ID")]
    [DisplayName("映射ID")]
    public long BMMId { get; set; }

    /// <summary>
    /// 对象ID
    /// </summary>
    [Display(Name = "对象ID")]
    [DisplayName("对象ID")]
    public long ObjectId { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    [Display(Name = "单位")]
    [DisplayName("单位")]
    public virtual string Unit { get; set; }

    /// <summary>
    /// 类型
    /// </summary>
    [Display(Name = "类型")]
    [DisplayName("类型")]
    public override BudgetTreeType Type { get; set; }
}
