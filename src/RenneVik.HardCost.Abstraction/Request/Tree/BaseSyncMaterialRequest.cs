using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// 同步物资基类
/// </summary>
public class BaseSyncMaterialRequest : IRequest,IEntity
{
    /// <summary>
    /// 项目ID
    /// </summary>
    [Display(Name = "项目ID"), DisplayName("项目ID"), Required]
    [Range(1, long.MaxValue, ErrorMessage = "数量必须大于0")]
    public virtual long ProjectId { get; set; }

    /// <summary>
    /// 映射表ID
    /// </summary>
    [Display(Name = "映射表ID"), DisplayName("映射表ID"), Required]
    [Range(1, long.MaxValue, ErrorMessage = "数量必须大于0")]
    public virtual long BMMId { get; set; }

    /// <summary>
    /// 物资ID
    /// </summary>
    [Display(Name = "物资ID"), DisplayName("物资ID"), Required]
    [Range(1, long.MaxValue, ErrorMessage = "数量必须大于0")]
    public virtual long MaterialId { get; set; }
}
