/*
 * Generic base for budget tree nodes: each subclass passes itself as T, so Children holds nodes of
 * that same subclass and a tree nests to any depth with one type.
 */
namespace RenneVik.HardCost.Response;

/// <summary>
/// Type and IsComplete are virtual so subclasses can redeclare them; Children starts as an empty
/// list rather than null.
/// </summary>
public class BaseBudgetNodeTreeResponse<T> : IResponse, IEntity
{
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 父级ID
    /// </summary>
    [Display(Name = "父级ID")]
    [DisplayName("父级ID")]
    public virtual long ParentId { get; set; }

    /// <summary>
    /// 类型
    /// </summary>
    [Display(Name = "类型")]
    [DisplayName("类型")]
    public virtual BudgetTreeType Type { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    [Display(Name = "名称")]
    [DisplayName("名称")]
    public virtual string Name { get; set; }

    /// <summary>
    /// 是否完成
    /// </summary>
    [Display(Name = "是否完成")]
    [DisplayName("是否完成")]
    public virtual bool IsComplete { get; set; }

    /// <summary>
    /// 子结构
    /// </summary>
    [DisplayName("子结构")]
    public List<T> Children { get; set; } = new List<T>();
}
