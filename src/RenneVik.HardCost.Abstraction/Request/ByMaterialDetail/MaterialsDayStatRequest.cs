using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// 物资日统计表
/// </summary>
public class MaterialsDayStatRequest : IRequest,IEntity
{
    /// <summary>
    /// 项目ID
    /// </summary>
    [Display(Name = "项目ID"), DisplayName("项目ID")]
    public virtual long ProjectId { get; set; }

    /// <summary>
    /// 映射表ID
    /// </summary>
    [Display(Name = "映射表ID"), DisplayName("映射表ID")]
    public virtual long BMMId { get; set; }

    /// <summary>
    /// 物资ID
    /// </summary>
    [Display(Name = "物资ID"), DisplayName("物资ID")]
    public virtual long MaterialId { get; set; }

    /// <summary>
    /// 物资编码
    /// </summary>
    [Display(Name = "物资编码"), DisplayName("物资编码")]
    public virtual string MaterialCode { get; set; }

    /// <summary>
    /// 物资名称
    /// </summary>
    [Display(Name = "物资名称"), DisplayName("物资名称")]
    public virtual string MaterialName { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    [Display(Name = "单位"), DisplayName("单位")]
    public virtual string Unit { get; set; }

    /// <summary>
    /// 出库量
    /// </summary>
    [Display(Name = "出库量"), DisplayName("出库量")]
    public virtual decimal Quantity { get; set; }

    /// <summary>
    /// 统计年月
    /// </summary>
    [Display(Name = "统计年月"), DisplayName("统计年月")]
    public virtual DateTime StatDate { get; set; }
}
