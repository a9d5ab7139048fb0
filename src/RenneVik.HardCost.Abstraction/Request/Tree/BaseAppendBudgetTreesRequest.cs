/*
 * Top-level payload for appending budget trees. It holds a version's Id, version number and theme,
 * and the root AppendBudgetTreesRequest nodes, each of which can nest further children.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Enums;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// This class does not derive from BaseBudgetTreesRequest; it only wraps a collection of nodes that
/// do.
/// </summary>
public class BaseAppendBudgetTreesRequest : IRequest, IEntity
{
    /// <summary>
    /// 版本ID
    /// </summary>
    [Display(Name = "版本ID"), DisplayName("版本ID")]
    public long Id { get; set; }

    /// <summary>
    /// 版本号
    /// </summary>
    [Display(Name = "版本号"), DisplayName("版本号")]
    public virtual string Version { get; set; }

    /// <summary>
    /// 主题
    /// </summary>
    [Display(Name = "主题"), DisplayName("主题")]
    public virtual string Theme { get; set; }

    /// <summary>
    /// 结构树
    /// </summary>
    [Display(Name = "结构树"), DisplayName("结构树")]
    public IEnumerable<AppendBudgetTreesRequest> Trees { get; set; }
}
