/*
 * Query for budget tree nodes that belong to one version (BVId) under one parent node, with a list
 * of node types to leave out.
 */
using RenneVik.Enums;
using RenneVik.HardCost.Entity;
using RenneVik.HardCost.Response;
using RenneVik.Response;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.HardCost.Request;

/// <summary>
/// IgnoreType holds BudgetTreeType values. Its display name lists the same 0 to 6 codes that
/// BaseBudgetTreesRequest.Type uses, and it may be null when not set.
/// </summary>
[Serializable, Description("预算结构请求实体"), DisplayName("预算结构请求实体")]
public class BudgetTreeParamRequest : IRequest, IEntity
{
    /// <summary>
    /// 所属版本ID
    /// </summary>
    [Display(Name = "所属版本ID"), DisplayName("所属版本ID")]
    public virtual long BVId { get; set; }

    /// <summary>
    /// 父级ID
    /// </summary>
    [Display(Name = "父级ID"), DisplayName("父级ID")]
    public virtual long ParentId { get; set; }

    /// <summary>
    /// 忽略类型
    /// </summary>
    [Display(Name = "忽略类型"), DisplayName("类型（0：项目；1：作业大区；2：分部分项；3：楼栋；4：楼层；5：自定义类；6：物资类）")]
    public virtual List<BudgetTreeType> IgnoreType { get; set; }
}
