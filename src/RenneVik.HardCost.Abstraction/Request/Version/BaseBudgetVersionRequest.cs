using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// 物资预算版本管理基类
/// </summary>
public class BaseBudgetVersionRequest : IBaseId,IEntity, IRequest
{
    /// <summary>
    /// 版本ID
    /// </summary>
    [Display(Name = "版本ID"), DisplayName("版本ID")]
    [Required]
    public virtual long Id { get; set; }

    /// <summary>
    /// 主题
    /// </summary>
    [Display(Name = "主题"), DisplayName("主题")]
    public virtual string Theme { get; set; }

    /// <summary>
    /// 版本号
    /// </summary>
    [Display(Name = "版本号"), DisplayName("版本号"), Required(ErrorMessage = "{0}不能为空")]
    public virtual string Version { get; set; }
}
