/*
 * Request body that carries just the Id of one monthly material outbound detail record.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

[Serializable, Description("带物资出库月度明细主键请求类"),
    DisplayName("带物资出库月度明细主键请求类")]
public class KeyMonthStatOfMaterialsRequest : IBaseId,IEntity, IRequest
{
    /// <summary>
    /// The Required message fills {0} with this member's display name.
    /// </summary>
    [Display(Name = ""), DisplayName(""), Required(ErrorMessage = "{0}不能为空")]
    public virtual long Id { get; set; }
}
