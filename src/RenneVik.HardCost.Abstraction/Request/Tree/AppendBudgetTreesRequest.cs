/*
 * Recursive budget tree node used for appends. It carries every BaseBudgetTreesRequest field plus
 * child nodes of its own type.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Enums;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// Children has no initializer, so a leaf node may hold null rather than an empty list.
/// </summary>
public class AppendBudgetTreesRequest : BaseBudgetTreesRequest
{
    /// <summary>
    /// 关联子级
    /// </summary>
    [Display(Name = "关联子级"), DisplayName("关联子级")]
    public IEnumerable<AppendBudgetTreesRequest> Children { get; set; }
}
