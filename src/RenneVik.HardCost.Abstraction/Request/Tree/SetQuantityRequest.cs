/*
 * Request that sets the quantity and unit of one budget tree node, given by Id.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// Unlike Quantity and Unit, Id is not virtual, and none of the fields is validated.
/// </summary>
[Serializable, Description("设置工程量/材料预算量"), DisplayName("设置工程量/材料预算量")]
public class SetQuantityRequest : IRequest, IEntity
{
    /// <summary>
    /// 结构树ID
    /// </summary>
    [Display(Name = "结构树ID"), DisplayName("结构树ID")]
    public long Id { get; set; }

    /// <summary>
    /// 工程量
    /// </summary>
    [Display(Name = "工程量"), DisplayName("工程量")]
    public virtual decimal Quantity { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    [Display(Name = "单位"), DisplayName("单位")]
    public virtual string Unit { get; set; }
}
