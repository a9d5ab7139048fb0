/*
 * Row model for exporting budget nodes to a spreadsheet: ExcelColumn indexes 0 to 9 fix the column
 * order, while Id, ParentId, Name, Type, Sort and IsComplete carry ExcelIgnore and stay out of the
 * sheet. The hidden fields still feed computed columns: Name is split across two columns according
 * to Type, and IsComplete is turned into a text status.
 */
namespace RenneVik.HardCost.Response;

/// <summary>
/// NodeName and MaterialName read Name through Type: a node with Type Material and Name "C30" gives
/// MaterialName "C30" and an empty NodeName, while any other type puts Name under NodeName and
/// leaves MaterialName empty, so each row fills exactly one of the two columns.
/// </summary>
public class BudgetNodeExcelResponse : IResponse, IEntity
{
    /// <summary>
    /// CompleteState turns IsComplete into text, "已完成" when true and "-" when false; it is
    /// get-only, so setting IsComplete is the only way to change it. Type, Category, Quantity, Unit
    /// and Remark are not virtual, unlike the other members.
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    [ExcelIgnore]
    public virtual long Id { get; set; }

    /// <summary>
    /// 编码
    /// </summary>
    [Display(Name = "编码")]
    [DisplayName("编码")]
    [ExcelColumn(Name = "编码", Index = 0)]
    public virtual string SerialNumber { get; set; }

    /// <summary>
    /// 父级ID
    /// </summary>
    [Display(Name = "父级ID")]
    [DisplayName("父级ID")]
    [ExcelIgnore]
    public virtual long ParentId { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    [Display(Name = "名称")]
    [DisplayName("名称")]
    [ExcelIgnore]
    public virtual string Name { get; set; }

    /// <summary>
    /// 类型
    /// </summary>
    [Display(Name = "类型")]
    [DisplayName("类型")]
    [ExcelIgnore]
    public BudgetTreeType Type { get; set; }

    /// <summary>
    /// 分部分项名称
    /// </summary>
    [Display(Name = "分部分项名称")]
    [DisplayName("分部分项名称")]
    [ExcelColumn(Name = "分部分项名称", Index = 1)]
    public string NodeName => Type == BudgetTreeType.Material
        ? string.Empty
        : Name;

    /// <summary>
    /// 物资名称
    /// </summary>
    [Display(Name = "物资名称")]
    [DisplayName("物资名称")]
    [ExcelColumn(Name = "物资名称", Index = 2)]
    public string MaterialName => Type != BudgetTreeType.Material
        ? string.Empty
        : Name;

    /// <summary>
    /// 类别
    /// </summary>
    [Display(Name = "类别")]
    [DisplayName("类别")]
    [ExcelColumn(Name = "类别", Index = 3)]
    public string Category { get; set; }

    /// <summary>
    /// 工程数量/预算量
    /// </summary>
    [Display(Name = "工程数量/预算量")]
    [DisplayName("工程数量/预算量")]
    [ExcelColumn(Name = "工程数量/预算量", Index = 4)]
    public decimal Quantity { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    [Display(Name = "单位")]
    [DisplayName("单位")]
    [ExcelColumn(Name = "单位", Index = 5)]
    public string Unit { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    [Display(Name = "排序")]
    [DisplayName("排序")]
    [ExcelIgnore]
    public virtual int Sort { get; set; }

    /// <summary>
    /// 完成工程量
    /// </summary>
    [Display(Name = "完成工程量")]
    [DisplayName("完成工程量")]
    [ExcelColumn(Name = "完成工程量", Index = 6)]
    public virtual decimal CompleteQuantity { get; set; }

    /// <summary>
    /// 材料消耗量
    /// </summary>
    [Display(Name = "材料消耗量")]
    [DisplayName("材料消耗量")]
    [ExcelColumn(Name = "材料消耗量", Index = 7)]
    public virtual decimal TotalConsumeQuantity { get; set; }

    /// <summary>
    /// 是否完成
    /// </summary>
    [Display(Name = "是否完成")]
    [DisplayName("是否完成")]
    [ExcelIgnore]
    public virtual bool IsComplete { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [Display(Name = "备注")]
    [DisplayName("备注")]
    [ExcelColumn(Name = "备注", Index = 8)]
    public string Remark { get; set; }

    /// <summary>
    /// 完成状态
    /// </summary>
    [Display(Name = "完成状态")]
    [DisplayName("完成状态")]
    [ExcelColumn(Name = "完成状态", Index = 9)]
    public virtual string CompleteState => IsComplete ? "已完成" : "-";
}
