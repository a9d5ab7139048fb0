using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Request;

namespace RenneVik.HardCost.Request;

/// <summary>
/// 带钢筋放样图记录请求类基类
/// </summary>
public class BaseRebarLaroutRecordRequest : IBaseId, IEntity, IRequest
{
    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 映射表ID
    /// </summary>
    [Display(Name = "映射表ID")]
    [DisplayName("映射表ID")]
    public virtual long BMMId { get; set; }

    /// <summary>
    /// 物资ID
    /// </summary>
    [Display(Name = "物资ID")]
    [DisplayName("物资ID")]
    public virtual long MaterialId { get; set; }

    /// <summary>
    /// 规格
    /// </summary>
    [Display(Name = "规格")]
    [DisplayName("规格")]
    [Required]
    public virtual string Specifications { get; set; } = null!;

    /// <summary>
    /// 放样根数
    /// </summary>
    [Display(Name = "放样根数")]
    [DisplayName("放样根数")]
    public virtual int RootNumber { get; set; }
}

/// <summary>
/// 设置钢筋放样图记录请求类基类
/// </summary>
public class BaseSetRebarLaroutRecordRequest : BaseRebarLaroutRecordRequest
{
    /// <summary>
    /// 放样图
    /// </summary>
    [Display(Name = "放样图")]
    [DisplayName("放样图")]
    [Required]
    public virtual string Picture { get; set; } = null!;

    /// <summary>
    /// 放样长度
    /// </summary>
    [Display(Name = "放样长度")]
    [DisplayName("放样长度")]
    public virtual decimal Size { get; set; }

    /// <summary>
    /// 设计数量
    /// </summary>
    [Display(Name = "设计数量")]
    [DisplayName("设计数量")]
    public virtual int DesignQuantity { get; set; }
}

/// <summary>
/// 带钢筋放样图记录主键请求类
/// </summary>
[Serializable]
[Description("带钢筋放样图记录主键请求类")]
[DisplayName("带钢筋放样图记录主键请求类")]
public class KeyRebarLaroutRecordRequest : IBaseId, IEntity, IRequest
{
    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    [Required(ErrorMessage = "{0}不能为空")]
    public virtual long Id { get; set; }
}

/// <summary>
/// 获取钢筋放样图记录列表请求类
/// </summary>
[Serializable]
[Description("获取钢筋放样图记录列表请求类")]
[DisplayName("获取钢筋放样图记录列表请求类")]
public class ListRebarLaroutRecordRequest : IRequest, IEntity
{
    /// <summary>
    /// 映射表ID
    /// </summary>
    [Display(Name = "映射表ID")]
    [DisplayName("映射表ID")]
    public virtual long BMMId { get; set; }
    /// <summary>
    /// 物资ID
    /// </summary>
    [Display(Name = "物资ID")]
    [DisplayName("物资ID")]
    public virtual long MaterialId { get; set; }
}

/// <summary>
/// 获取钢筋放样图记录分页列表请求类
/// </summary>
[Serializable]
[Description("获取钢筋放样图记录分页列表请求类")]
[DisplayName("获取钢筋放样图记录分页列表请求类")]
public class PageRebarLaroutRecordRequest : PageRequest
{
    /// <summary>
    /// 映射表ID
    /// </summary>
    [Display(Name = "映射表ID")]
    [DisplayName("映射表ID")]
    public virtual long BMMId { get; set; }
    /// <summary>
    /// 物资ID
    /// </summary>
    [Display(Name = "物资ID")]
    [DisplayName("物资ID")]
    public virtual long MaterialId { get; set; }
}

/// <summary>
/// 设置钢筋放样图记录请求类
/// </summary>
[Serializable]
[Description("设置钢筋放样图记录请求类")]
[DisplayName("设置钢筋放样图记录请求类")]
public class SetRebarLaroutRecordRequest : BaseSetRebarLaroutRecordRequest
{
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
    /// 设计总长
    /// </summary>
    [Display(Name = "设计总长")]
    [DisplayName("设计总长")]
    public virtual decimal TotalSize { get; set; }

    /// <summary>
    /// 理论根数
    /// </summary>
    [Display(Name = "理论根数")]
    [DisplayName("理论根数")]
    public virtual int TheoreticaRoots { get; set; }

    /// <summary>
    /// 放样吨数
    /// </summary>
    [Display(Name = "放样吨数")]
    [DisplayName("放样吨数")]
    public virtual decimal Tonnage { get; set; }
}

/// <summary>
/// 钢筋吨数请求类
/// </summary>
public class TonnageRequest : BaseRebarLaroutRecordRequest
{
    /// <summary>
    /// 放样吨数
    /// </summary>
    [Display(Name = "放样吨数")]
    [DisplayName("放样吨数")]
    public virtual decimal Tonnage { get; set; }
}
