/*
 * Describes one material row in list responses: catalogue data (code, name, unit, photo), stock
 * and usage figures, a warning level, issuing rules and rebar-specific data. Rebar entries can
 * carry their lofting records through RebarLoftingItems, which is typed as
 * BaseRebarLaroutRecordItemResponse, so the lighter base shape is used rather than the full record
 * item. CostMaterialItemResponse extends this class, and every property here is virtual, so a
 * subclass may override any of them.
 */
using RenneVik.Attributes;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.HardCost.Response;

/// <summary>
/// Every string except Specifications starts out null, so consumers should expect null for Code,
/// Name, UnitName and PhotoUrl when they are not assigned, while Specifications starts as an empty
/// string. RebarLoftingItems is also null until set, not an empty sequence. WarnLevel is a plain
/// int whose documented values are 0, 1 and 2, and nothing here rejects other numbers.
/// </summary>
public class MaterialItemResponse : IResponse
{
    /// <summary>
    /// 物料主键
    /// </summary>
    [Display(Name = "物料主键")]
    [DisplayName("物料主键")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 收藏ID
    /// </summary>
    [Display(Name = "收藏ID")]
    [DisplayName("收藏ID")]
    public virtual long CollectionId { get; set; }

    /// <summary>
    /// 物料编码
    /// </summary>
    [Display(Name = "物料编码")]
    [DisplayName("物料编码")]
    public virtual string Code { get; set; }

    /// <summary>
    /// 物料名称
    /// </summary>
    [Display(Name = "物料名称")]
    [DisplayName("物料名称")]
    public virtual string Name { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    [Display(Name = "单位")]
    [DisplayName("单位")]
    public virtual string UnitName { get; set; }

    /// <summary>
    /// 图片url
    /// </summary>
    [Display(Name = "图片url")]
    [DisplayName("图片url")]
    [ImageAbsoluteUrl(true)]
    public virtual string PhotoUrl { get; set; }

    /// <summary>
    /// 库存数量
    /// </summary>
    [Display(Name = "库存数量")]
    [DisplayName("库存数量")]
    public virtual decimal StockNum { get; set; }

    /// <summary>
    /// 使用量
    /// </summary>
    [Display(Name = "使用量")]
    [DisplayName("使用量")]
    public virtual decimal UseQuantity { get; set; }

    /// <summary>
    /// 警告等级（0：无等级；1：黄色警告；2：红色警告）
    /// </summary>
    [Display(Name = "警告等级（0：无等级；1：黄色警告；2：红色警告）")]
    [DisplayName("警告等级（0：无等级；1：黄色警告；2：红色警告）")]
    public virtual int WarnLevel { get; set; }

    /// <summary>
    /// 物料类型
    /// </summary>
    [DisplayName("物料类型")]
    public virtual int Type { get; set; }

    /// <summary>
    /// 是否申请过
    /// </summary>
    [DisplayName("是否申请过")]
    public virtual bool IsApply { get; set; }

    /// <summary>
    /// 是否以旧换新
    /// </summary>
    [DisplayName("是否以旧换新")]
    public virtual bool IsTakeBackOld { get; set; }

    /// <summary>
    /// 领用周期，N个月
    /// </summary>
    [DisplayName("领用周期，N个月")]
    public virtual int TakeCycle { get; set; }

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
    /// 钢筋放样
    /// </summary>
    [DisplayName("钢筋放样")]
    public virtual IEnumerable<BaseRebarLaroutRecordItemResponse> RebarLoftingItems { get; set; }

    /// <summary>
    /// 规格型号
    /// </summary>
    [Display(Name = "钢筋规格")]
    [DisplayName("钢筋规格")]
    public virtual string Specifications { get; set; } = string.Empty;
}
