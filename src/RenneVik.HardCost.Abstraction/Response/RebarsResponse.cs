/*
 * Rebar material line that places the material's ID, code, name and specification next to its
 * single bar length, weight per metre, unit, the budgeted Quantity and the used UseQuantity, plus
 * a flag for whether a layout drawing exists.
 */
namespace RenneVik.HardCost.Response;

/// <summary>
/// All values are plain settable properties: nothing here derives UseQuantity from Quantity or
/// checks that lengths and weights are positive, and unlike the other responses this class declares
/// no Id property.
/// </summary>
public class RebarsResponse : IResponse, IEntity
{
    /// <summary>
    /// 物资ID
    /// </summary>
    [Display(Name = "物资ID")]
    [DisplayName("物资ID")]
    public virtual long MaterialId { get; set; }

    /// <summary>
    /// 物资编码
    /// </summary>
    [Display(Name = "物资编码")]
    [DisplayName("物资编码")]
    public virtual string MaterialCode { get; set; }

    /// <summary>
    /// 物资名称
    /// </summary>
    [Display(Name = "物资名称")]
    [DisplayName("物资名称")]
    public virtual string MaterialName { get; set; }

    /// <summary>
    /// 规格（mm）
    /// </summary>
    [Display(Name = "规格（mm）")]
    [DisplayName("规格（mm）")]
    public virtual string Specifications { get; set; }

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

    /// <summary>
    /// 工程量
    /// </summary>
    [Display(Name = "工程量")]
    [DisplayName("工程量")]
    public virtual decimal Quantity { get; set; }

    /// <summary>
    /// 使用量
    /// </summary>
    [Display(Name = "使用量")]
    [DisplayName("使用量")]
    public virtual decimal UseQuantity { get; set; }

    /// <summary>
    /// 是否存在放样图
    /// </summary>
    [Display(Name = "是否存在放样图")]
    [DisplayName("是否存在放样图")]
    public virtual bool IsExistsPicture { get; set; }
}
