using RenneVik.Attributes;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.HardCost.Response;

/// <summary>
/// 钢筋放样图记录列表元素响应基类
/// </summary>
[Serializable]
[Description("钢筋放样图记录列表元素响应基类")]
[DisplayName("钢筋放样图记录列表元素响应基类")]
public class BaseRebarLaroutRecordItemResponse : IResponse
{
    /// <inheritdoc />
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 物资ID
    /// </summary>
    [Display(Name = "物资ID")]
    [DisplayName("物资ID")]
    public virtual long MaterialId { get; set; }

    /// <summary>
    /// 钢筋规格
    /// </summary>
    [Display(Name = "钢筋规格")]
    [DisplayName("钢筋规格")]
    public virtual string Specifications { get; set; }

    /// <summary>
    /// 放样图
    /// </summary>
    [Display(Name = "放样图")]
    [DisplayName("放样图")]
    [ImageAbsoluteUrl(true)]
    public virtual string Picture { get; set; }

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
    /// 放样根数
    /// </summary>
    [Display(Name = "放样根数")]
    [DisplayName("放样根数")]
    public virtual int RootNumber { get; set; }

    /// <summary>
    /// 放样吨数
    /// </summary>
    [Display(Name = "放样吨数")]
    [DisplayName("放样吨数")]
    public virtual decimal Tonnage { get; set; }

    /// <summary>
    /// 申请数量
    /// </summary>
    [Display(Name = "申请数量")]
    [DisplayName("申请数量")]
    public virtual int ApplyQuantity { get; set; }

    /// <summary>
    /// 单根长度
    /// </summary>
    [Display(Name = "单根长度")]
    [DisplayName("单根长度")]
    public virtual decimal SingleLength { get; set; }

    /// <summary>
    /// 每米重量
    /// </summary>
    [Display(Name = "每米重量")]
    [DisplayName("每米重量")]
    public virtual decimal RiceWeight { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    [Display(Name = "单位")]
    [DisplayName("单位")]
    public virtual string Unit { get; set; }
}

/// <summary>
/// 钢筋放样图记录列表元素响应类
/// </summary>
[Serializable]
[Description("钢筋放样图记录列表元素响应类")]
[DisplayName("钢筋放样图记录列表元素响应类")]
public class RebarLaroutRecordItemResponse : BaseRebarLaroutRecordItemResponse
{
    /// <inheritdoc />
    [Display(Name = "")]
    [DisplayName("")]
    public override long Id { get; set; }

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
    /// 是否删除
    /// </summary>
    [Display(Name = "是否删除")]
    [DisplayName("是否删除")]
    public virtual bool IsDeleted { get; set; }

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
