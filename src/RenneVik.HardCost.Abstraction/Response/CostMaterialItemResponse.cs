/*
 * Material list element that adds a budgeted Quantity to every field inherited from
 * MaterialItemResponse.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.HardCost.Response;

public class CostMaterialItemResponse : MaterialItemResponse
{
    /// <summary>
    /// 预算量
    /// </summary>
    [Display(Name = "预算量")]
    [DisplayName("预算量")]
    public virtual decimal Quantity { get; set; }
}
