/*
 * Request body that identifies one budget tree node by Id.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// The Required message fills {0} with the member's display name, 预算清单 Id.
/// </summary>
[Serializable, Description("带预算清单主键请求类"), DisplayName("带预算清单主键请求类")]
public class KeyBudgetTreesRequest : IBaseId,IEntity, IRequest
{
    /// <summary>
    /// 预算清单 Id
    /// </summary>
    [Display(Name = "预算清单 Id"), DisplayName("预算清单 Id"), Required(ErrorMessage = "{0}不能为空")]
    public virtual long Id { get; set; }
}
