/*
 * Requests for updating sub-divisional work items. SetDepartmentRequest gives one tree node's Id,
 * its completed quantity and a completion flag.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Request;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// Nothing validates CompleteQuantity or ties it to IsComplete, so the two values can be set
/// independently.
/// </summary>
[Serializable, Description("设置分部分项信息"), DisplayName("设置分部分项信息")]
public class SetDepartmentRequest : IRequest, IEntity
{
    /// <summary>
    /// 结构树ID
    /// </summary>
    [Display(Name = "结构树ID"), DisplayName("结构树ID")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 完成工程量
    /// </summary>
    [Display(Name = "完成工程量"), DisplayName("完成工程量")]
    public virtual decimal CompleteQuantity { get; set; }

    /// <summary>
    /// 是否完成
    /// </summary>
    [Display(Name = "是否完成"), DisplayName("是否完成")]
    public virtual bool IsComplete { get; set; }
}

/// <summary>
/// Batch wrapper around SetDepartmentRequest items that adds one IsRelease flag for the whole
/// batch. Departments stays null when not set.
/// </summary>
public class SetBaseDepartmentRequest : IRequest, IEntity
{
    /// <summary>
    /// 是否发布
    /// </summary>
    [Display(Name = "是否发布"), DisplayName("是否发布")]
    public virtual bool IsRelease { get; set; }

    /// <summary>
    /// 分部分项信息
    /// </summary>
    [Display(Name = "分部分项信息"), DisplayName("分部分项信息")]
    public virtual IEnumerable<SetDepartmentRequest> Departments { get; set; }
}
