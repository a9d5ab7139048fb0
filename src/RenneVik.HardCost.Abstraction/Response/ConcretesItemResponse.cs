/*
 * Client-facing concrete material item combining the material's identity, code, name, unit and
 * grade label with its photo, stock count, warning level and related budget entries. Id and ObjId
 * are separate keys, and MaterialId points to the material itself.
 */
namespace RenneVik.HardCost.Response;

/// <summary>
/// WarnLevel is a plain int, so values outside 0 to 2 are not rejected here. BudgetMaterials is a
/// sequence of ValueText&lt;long, decimal&gt; entries and has no initializer, so it stays null
/// until assigned; PhotoUrl alone carries the ImageAbsoluteUrl(true) attribute.
/// </summary>
public class ConcretesItemClientResponse : IResponse, IEntity
{
    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "主键")]
    [DisplayName("主键")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 外部主键
    /// </summary>
    [Display(Name = "外部主键")]
    [DisplayName("外部主键")]
    public virtual long ObjId { get; set; }

    /// <summary>
    /// 物料主键
    /// </summary>
    [Display(Name = "物料主键")]
    [DisplayName("物料主键")]
    public virtual long MaterialId { get; set; }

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
    /// 标号
    /// </summary>
    [Display(Name = "标号")]
    [DisplayName("标号")]
    public virtual string Label { get; set; }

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
    /// 警告等级（0：无等级；1：黄色警告；2：红色警告）
    /// </summary>
    [Display(Name = "警告等级（0：无等级；1：黄色警告；2：红色警告）")]
    [DisplayName("警告等级（0：无等级；1：黄色警告；2：红色警告）")]
    public virtual int WarnLevel { get; set; }

    /// <summary>
    /// 预算物资结构
    /// </summary>
    [DisplayName("预算物资结构")]
    [Display(Name = "预算物资结构")]
    public virtual IEnumerable<ValueText<long, decimal>> BudgetMaterials { get; set; }
}
