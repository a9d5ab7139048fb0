/*
 * Request body that identifies one BudgetMainMapping row by its Id.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;
using RenneVik.Request;

namespace RenneVik.HardCost.Request;

/// <summary>
/// Id carries Required but no range, and its display name is empty.
/// </summary>
[Serializable, Description("带BudgetMainMapping主键请求类"),
    DisplayName("带BudgetMainMapping主键请求类")]
public class KeyBudgetMainMappingRequest : IBaseId,IEntity, IRequest
{
    /// <summary>
    /// Id
    /// </summary>
    [Display(Name = ""), DisplayName(""), Required(ErrorMessage = "{0}不能为空")]
    public virtual long Id { get; set; }
}
