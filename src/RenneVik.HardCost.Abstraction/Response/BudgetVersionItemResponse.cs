using RenneVik.Attributes;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.HardCost.Response;

/// <summary>
/// 材料预算版本管理列表元素响应类
/// </summary>
[Serializable]
[Description("材料预算版本管理列表元素响应类")]
[DisplayName("材料预算版本管理列表元素响应类")]
public class BudgetVersionItemResponse : IResponse
{
    /// <inheritdoc />
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 企业ID
    /// </summary>
    [Display(Name = "企业ID")]
    [DisplayName("企业ID")]
    public virtual long OwnerId { get; set; }

    /// <summary>
    /// 项目ID
    /// </summary>
    [Display(Name = "项目ID")]
    [DisplayName("项目ID")]
    public virtual long ProjectId { get; set; }

    /// <summary>
    /// 版本来源
    /// </summary>
    [Display(Name = "版本来源")]
    [DisplayName("版本来源")]
    public virtual long SVId { get; set; }

    /// <summary>
    /// 来源版本号
    /// </summary>
    [Display(Name = "来源版本号")]
    [DisplayName("来源版本号")]
    public virtual string SourceVersion { get; set; }

    /// <summary>
    /// 来源版本主题
    /// </summary>
    [Display(Name = "来源版本主题")]
    [DisplayName("来源版本主题")]
    public virtual string SourceTheme { get; set; }

    /// <summary>
    /// 主题
    /// </summary>
    [Display(Name = "主题")]
    [DisplayName("主题")]
    public virtual string Theme { get; set; }

    /// <summary>
    /// 版本号
    /// </summary>
    [Display(Name = "版本号")]
    [DisplayName("版本号")]
    public virtual string Version { get; set; }

    /// <summary>
    /// 是否暂存
    /// </summary>
    [Display(Name = "是否暂存")]
    [DisplayName("是否暂存")]
    public virtual bool IsTemp { get; set; }

    /// <summary>
    /// 是否可创建临时版本
    /// </summary>
    [Display(Name = "是否可创建临时版本")]
    [DisplayName("是否可创建临时版本")]
    public virtual bool IsCreateTemp { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    [Display(Name = "创建时间")]
    [DisplayName("创建时间")]
    public virtual DateTime CreateTime { get; set; }

    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual long ModifyBy { get; set; }

    /// <summary>
    /// 修改时间
    /// </summary>
    [Display(Name = "修改时间")]
    [DisplayName("修改时间")]
    public virtual DateTime ModifyTime { get; set; }
}
