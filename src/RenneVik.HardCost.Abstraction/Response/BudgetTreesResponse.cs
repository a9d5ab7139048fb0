namespace RenneVik.HardCost.Response;

/// <summary>
/// 预算清单响应类
/// </summary>
[Description("预算清单对象响应类")]
[DisplayName("预算清单对象响应类")]
[Serializable]
public class BudgetTreesResponse : IResponse, IEntity
{

    /// <summary>
    /// Full budget tree row, including audit fields. Type is a plain int here rather than
    /// BudgetTreeType, so stored values pass through without enum conversion. Name is initialised
    /// with default! and is null until set. Id has an empty display name like the other responses.
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual  long Id  { get; set; }
    /// <summary>
    /// 所属版本ID
    /// </summary>
    [Display(Name = "所属版本ID")]
    [DisplayName("所属版本ID")]
    public virtual  long BVId  { get; set; }
    /// <summary>
    /// BudgetMainMapping表ID
    /// </summary>
    [Display(Name = "BudgetMainMapping表ID")]
    [DisplayName("BudgetMainMapping表ID")]
    public virtual  long BMMId  { get; set; }
    /// <summary>
    /// 父级ID
    /// </summary>
    [Display(Name = "父级ID")]
    [DisplayName("父级ID")]
    public virtual  long ParentId  { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    [Display(Name = "名称")]
    [DisplayName("名称")]
    public virtual  string Name  { get; set; } = default!;
    /// <summary>
    /// 类型
    /// </summary>
    [Display(Name = "类型")]
    [DisplayName("类型")]
    public virtual  int Type  { get; set; }
    /// <summary>
    /// 类别
    /// </summary>
    [Display(Name = "类别")]
    [DisplayName("类别")]
    public virtual  string Category  { get; set; }
    /// <summary>
    /// 专业
    /// </summary>
    [Display(Name = "专业")]
    [DisplayName("专业")]
    public virtual  string Major  { get; set; }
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
    /// 层级
    /// </summary>
    [Display(Name = "层级")]
    [DisplayName("层级")]
    public virtual  int Level  { get; set; }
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
    /// <summary>
    /// 排序
    /// </summary>
    [Display(Name = "排序")]
    [DisplayName("排序")]
    public virtual  int Sort  { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    [Display(Name = "备注")]
    [DisplayName("备注")]
    public virtual  string Remark  { get; set; }
    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual  long ModifyBy  { get; set; }
    /// <summary>
    /// 修改时间
    /// </summary>
    [Display(Name = "修改时间")]
    [DisplayName("修改时间")]
    public virtual  DateTime ModifyTime  { get; set; }
}
