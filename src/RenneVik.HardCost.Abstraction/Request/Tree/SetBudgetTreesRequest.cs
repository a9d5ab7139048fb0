/*
 * Request for setting a budget tree node. It inherits every BaseBudgetTreesRequest field and adds
 * the IHierarchy marker.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;
using RenneVik.Enums;
using RenneVik.HardCost.Entity;
using System.Text.Json.Serialization;
using RenneVik.Response;

namespace RenneVik.HardCost.Request;

/// <summary>
/// Only BMMId and Sort are overridden, each with its own display attributes. Id is inherited, so it
/// is still ignored by both JSON serializers.
/// </summary>
[Serializable, Description("设置预算清单请求类"), DisplayName("设置预算清单请求类")]
public class SetBudgetTreesRequest : BaseBudgetTreesRequest, IHierarchy, IName, IEntity, IBaseId
{
    /// <summary>
    /// BudgetMainMapping表ID
    /// </summary>
    [Display(Name = "BudgetMainMapping表ID"), DisplayName("BudgetMainMapping表ID")]
    public override long BMMId { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    [Display(Name = "排序"), DisplayName("排序")]
    public override int Sort { get; set; }
}
