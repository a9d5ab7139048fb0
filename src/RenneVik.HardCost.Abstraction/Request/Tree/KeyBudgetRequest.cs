/*
 * Request that identifies one budget tree node by Id, with an IsRebar flag and an IsApplyTask
 * flag.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;
using RenneVik.HardCost.Response;
using RenneVik.Response;

namespace RenneVik.HardCost.Request;

/// <summary>
/// IsApplyTask is initialised to true, so a caller that omits it gets true, while an omitted
/// IsRebar is false.
/// </summary>
public class KeyBudgetRequest : IRequest, IEntity
{ 
    /// <summary>
    /// 结构树Id
    /// </summary>
    [Display(Name = "分部分项ID"), DisplayName("分部分项ID")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 是否钢筋
    /// </summary>
    [Display(Name = "是否钢筋"), DisplayName("是否钢筋")]
    public virtual bool IsRebar { get; set; }
    
    /// <summary>
    /// 是否是物资领用
    /// </summary>
    [Display(Name = "是否物资领用"), DisplayName("是否物资领用")]
    public virtual bool IsApplyTask { get; set; } = true;
}
