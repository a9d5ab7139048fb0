/*
 * Request body for setting a custom manifest, carrying its Id, the owning enterprise id, the
 * project id and a name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// No member has a Required or Range attribute, so annotation validation accepts an Id or ProjectId
/// of 0 and a null Name.
/// </summary>
[Serializable, Description("设置自定义清单请求类"), DisplayName("设置自定义清单请求类")]
public class SetCustomManifestRequest : IName,IEntity, IBaseId, IRequest
{
    /// <summary>
    /// 自定义清单 Id
    /// </summary>
    [Display(Name = "自定义清单 Id"), DisplayName("自定义清单 Id")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 企业ID
    /// </summary>
    [Display(Name = "企业ID"), DisplayName("企业ID")]
    public virtual long OwnerId { get; set; }

    /// <summary>
    /// 项目ID
    /// </summary>
    [Display(Name = "项目ID"), DisplayName("项目ID")]
    public virtual long ProjectId { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    [Display(Name = "名称"), DisplayName("名称")]
    public virtual string Name { get; set; }
}
