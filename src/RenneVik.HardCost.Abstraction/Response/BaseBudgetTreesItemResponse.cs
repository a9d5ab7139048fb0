/*
 * Flat base for budget list items, carrying name, quantity, unit, object ID and code, and the
 * material class; BudgetTreesItemResponse extends it with version, parent, type and audit fields.
 */
namespace RenneVik.HardCost.Response;

/// <summary>
/// 预算清单列表元素响应基类
/// </summary>
[Description("预算清单列表元素响应基类")]
[DisplayName("预算清单列表元素响应基类")]
[Serializable]
public class BaseBudgetTreesItemResponse : IResponse, IEntity
{
    /// <summary>
    /// Every property here is virtual, so derived items may override them; Name is initialised with
    /// default!, which leaves it null until assigned, the ! only silencing the nullable warning.
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual  long Id  { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    [Display(Name = "名称")]
    [DisplayName("名称")]
    public virtual  string Name  { get; set; } = default!;
    /// <summary>
    /// 工程量
    /// </summary>
    [Display(Name = "工程量")]
    [DisplayName("工程量")]
    public virtual  decimal Quantity  { get; set; }
    /// <summary>
    /// 单位
    /// </summary>
    [Display(Name = "单位")]
    [DisplayName("单位")]
    public virtual  string Unit  { get; set; }
    /// <summary>
    /// 对象ID
    /// </summary>
    [Display(Name = "对象ID")]
    [DisplayName("对象ID")]
    public virtual  long ObjectId  { get; set; }
    /// <summary>
    /// 对象编码
    /// </summary>
    [Display(Name = "对象编码")]
    [DisplayName("对象编码")]
    public virtual  string ObjectCode  { get; set; }
    /// <summary>
    /// 物料大分类
    /// </summary>
    [Display(Name = "物料大分类")]
    [DisplayName("物料大分类")]
    public virtual  MaterialBigType MaterialBigType  { get; set; }
}
