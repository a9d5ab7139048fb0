using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.HardCost.Request;

/// <summary>
/// 设置物资出库月度明细请求类
/// </summary>
[Serializable]
[Description("设置物资出库月度明细请求类")]
[DisplayName("设置物资出库月度明细请求类")]
public class SetMonthStatOfMaterialsRequest:IBaseId,IEntity,IRequest
{
    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id{ get;set; }

    /// <summary>
    /// 项目ID
    /// </summary>
    [Display(Name = "项目ID")]
    [DisplayName("项目ID")]
    public virtual long ProjectId{ get;set; }

    /// <summary>
    /// BudgetMainMapping表ID
    /// </summary>
    [Display(Name = "BudgetMainMapping表ID")]
    [DisplayName("BudgetMainMapping表ID")]
    public virtual long BMMId{ get;set; }

    /// <summary>
    /// 物资ID
    /// </summary>
    [Display(Name = "物资ID")]
    [DisplayName("物资ID")]
    public virtual long MaterialId{ get;set; }

    /// <summary>
    /// 物资编码
    /// </summary>
    [Display(Name = "物资编码")]
    [DisplayName("物资编码")]
    public virtual string MaterialCode{ get;set; } = null!;

    /// <summary>
    /// 物资名称
    /// </summary>
    [Display(Name = "物资名称")]
    [DisplayName("物资名称")]
    public virtual string MaterialName{ get;set; } = null!;

    /// <summary>
    /// 单位
    /// </summary>
    [Display(Name = "单位")]
    [DisplayName("单位")]
    public virtual string Unit{ get;set; } = null!;

    /// <summary>
    /// 出库量
    /// </summary>
    [Display(Name = "出库量")]
    [DisplayName("出库量")]
    public virtual decimal Quantity{ get;set; }

    /// <summary>
    /// 统计年月
    /// </summary>
    [Display(Name = "统计年月")]
    [DisplayName("统计年月")]
    public virtual DateTime StatDate{ get;set; }

    /// <summary>
    /// 年份
    /// </summary>
    [Display(Name = "年份")]
    [DisplayName("年份")]
    public virtual int Year{ get;set; }
}
