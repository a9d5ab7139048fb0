/*
 * Request that syncs one material's outbound figures into a budget mapping.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Enums;
using RenneVik.HardCost.Entity;
using RenneVik.HardCost.Response;

namespace RenneVik.HardCost.Request;

/// <summary>
/// ProjectId, BMMId and MaterialId come from BaseSyncMaterialRequest, where each carries Required
/// and Range(1, long.MaxValue), so a value of 0 in any of them fails validation. This class adds
/// category ids, the material big type, code, name, unit, outbound quantity and statistics date.
/// Its fields match MaterialsDayStatRequest apart from CategoryId and MaterialBigType. No attribute
/// validates the added fields.
/// </summary>
public class SyncMaterialRequest : BaseSyncMaterialRequest
{
    /// <summary>
    /// 物料三级分类id
    /// </summary>
    [Display(Name = "物料三级分类id"), DisplayName("物料三级分类id")]
    public virtual List<long> CategoryId { get; set; }

    /// <summary>
    /// 物料大分类
    /// </summary>
    [Display(Name = "物料大分类"), DisplayName("物料大分类")]
    public virtual MaterialBigType MaterialBigType { get; set; }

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
