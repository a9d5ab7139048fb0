/*
 * Paged version of KeyBudgetRequest: the same Id, IsRebar and IsApplyTask fields on top of the
 * paging fields inherited from PageRequest.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using RenneVik.HardCost.Entity;
using RenneVik.HardCost.Response;
using RenneVik.Request;

namespace RenneVik.HardCost.Request;

/// <summary>
/// Id and IsRebar carry Required, while IsApplyTask is not required and starts as true, so an
/// omitted value means true.
/// </summary>
public class PageKeyBudgetRequest: PageRequest
{
    /// <summary>
    /// 结构树Id
    /// </summary>
    [Display(Name = "分部分项ID"), DisplayName("分部分项ID"), Required(ErrorMessage = "{0}不能为空")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 是否钢筋
    /// </summary>
    [Display(Name = "是否钢筋"), DisplayName("是否钢筋"), Required(ErrorMessage = "{0}不能为空")]
    public virtual bool IsRebar { get; set; }
    
    /// <summary>
    /// 是否是物资领用
    /// </summary>
    [Display(Name = "是否物资领用"), DisplayName("是否物资领用")]
    public virtual bool IsApplyTask { get; set; } = true;
}
