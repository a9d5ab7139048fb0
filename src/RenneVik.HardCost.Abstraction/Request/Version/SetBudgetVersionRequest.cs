/*
 * Request for setting a budget version.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// It inherits Id, Theme and Version from BaseBudgetVersionRequest, where Version is Required, so a
/// null or empty Version fails. It adds the owner and project ids, SVId and an IsTemp flag, none of
/// which is validated.
/// </summary>
[Serializable, Description("设置材料预算版本管理请求类"),
    DisplayName("设置材料预算版本管理请求类")]
public class SetBudgetVersionRequest : BaseBudgetVersionRequest
{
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
    /// 版本来源
    /// </summary>
    [Display(Name = "版本来源"), DisplayName("版本来源")]
    public virtual long SVId { get; set; }

    /// <summary>
    /// 是否暂存
    /// </summary>
    [Display(Name = "是否暂存"), DisplayName("是否暂存")]
    public virtual bool IsTemp { get; set; }
}
