/*
 * Request body that identifies one budget version record by its Id.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

[Serializable, Description("带材料预算版本管理主键请求类"),
    DisplayName("带材料预算版本管理主键请求类")]
public class KeyBudgetVersionRequest : IBaseId,IEntity, IRequest
{
    /// <summary>
    /// The display name is empty, so Required fills {0} with that name.
    /// </summary>
    [Display(Name = ""), DisplayName(""), Required(ErrorMessage = "{0}不能为空")]
    public virtual long Id { get; set; }
}
