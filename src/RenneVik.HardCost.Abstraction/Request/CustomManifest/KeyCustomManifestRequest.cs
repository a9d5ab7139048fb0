/*
 * Request body that identifies one custom manifest by its Id.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// The Required message fills {0} with this member's display name.
/// </summary>
[Serializable, Description("带自定义清单主键请求类"), DisplayName("带自定义清单主键请求类")]
public class KeyCustomManifestRequest : IBaseId,IEntity, IRequest
{
    /// <summary>
    /// 自定义清单 Id
    /// </summary>
    [Display(Name = "自定义清单 Id"), DisplayName("自定义清单 Id"), Required(ErrorMessage = "{0}不能为空")]
    public virtual long Id { get; set; }
}
