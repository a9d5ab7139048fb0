/*
 * Editable budget tree node that extends the shared node with version, mapping, category,
 * quantity, ordering and completion data; Newtonsoft.Json is imported to parse the category ID
 * list. The category IDs are stored as one JSON text in CategoryId, which Newtonsoft.Json skips,
 * and CategoryIds parses that text on each read, so Newtonsoft output carries the parsed list
 * rather than the raw string. Type and IsComplete override the base only to restate their display
 * attributes.
 */
using Newtonsoft.Json;

namespace RenneVik.HardCost.Response;

/// <summary>
/// CategoryIds is null when CategoryId.HasVal() is false; otherwise a text such as "[101,102]"
/// yields 101 and 102, and because nothing is cached, each read parses again and returns a new
/// sequence. Text that is not a JSON array of integers makes the getter throw. TempCompleteQuantity
/// and IsTempComplete are kept apart from CompleteQuantity and IsComplete, and nothing here copies
/// one pair into the other; Level, Sort and ObjectId are plain values not checked against Children.
/// </summary>
public class BudgetNodeTreeResponse : BaseBudgetNodeTreeResponse<BudgetNodeTreeResponse>
{
    /// <summary>
    /// 所属版本ID
    /// </summary>
    [Display(Name = "所属版本ID")]
    [DisplayName("所属版本ID")]
    public virtual long BVId { get; set; }

    /// <summary>
    /// 类型
    /// </summary>
    [Display(Name = "类型")]
    [DisplayName("类型")]
    public override BudgetTreeType Type { get; set; }

    /// <summary>
    /// 映射表ID
    /// </summary>
    [Display(Name = "映射表ID")]
    [DisplayName("映射表ID")]
    public virtual long BMMId { get; set; }

    /// <summary>
    /// 物料三级分类id
    /// </summary>
    [Display(Name = "物料三级分类id")]
    [DisplayName("物料三级分类id")]
    [Newtonsoft.Json.JsonIgnore]
    public virtual string? CategoryId { get; set; }

    /// <summary>
    /// 物料三级分类id
    /// </summary>
    [Display(Name = "物料三级分类id")]
    [DisplayName("物料三级分类id")]
    public virtual IEnumerable<long>? CategoryIds =>
        !CategoryId.HasVal() ? null :JsonConvert.DeserializeObject<IEnumerable<long>>(CategoryId);

    /// <summary>
    /// 类别
    /// </summary>
    [Display(Name = "类别")]
    [DisplayName("类别")]
    public string Category { get; set; }

    /// <summary>
    /// 专业
    /// </summary>
    [Display(Name = "专业")]
    [DisplayName("专业")]
    public string Major { get; set; }

    /// <summary>
    /// 工程量
    /// </summary>
    [Display(Name = "工程量")]
    [DisplayName("工程量")]
    public decimal Quantity { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    [Display(Name = "单位")]
    [DisplayName("单位")]
    public string Unit { get; set; }

    /// <summary>
    /// 层级
    /// </summary>
    [Display(Name = "层级")]
    [DisplayName("层级")]
    public int Level { get; set; }

    /// <summary>
    /// 物料大分类
    /// </summary>
    [Display(Name = "物料大分类")]
    [DisplayName("物料大分类")]
    public virtual MaterialBigType MaterialBigType { get; set; }

    /// <summary>
    /// 对象编码
    /// </summary>
    [Display(Name = "对象编码")]
    [DisplayName("对象编码")]
    public virtual string ObjectCode { get; set; }

    /// <summary>
    /// 对象ID
    /// </summary>
    [Display(Name = "对象ID")]
    [DisplayName("对象ID")]
    public virtual long ObjectId { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    [Display(Name = "排序")]
    [DisplayName("排序")]
    public virtual int Sort { get; set; }

    /// <summary>
    /// 完成工程量
    /// </summary>
    [Display(Name = "完成工程量")]
    [DisplayName("完成工程量")]
    public virtual decimal CompleteQuantity { get; set; }

    /// <summary>
    /// 是否完成
    /// </summary>
    [Display(Name = "是否完成")]
    [DisplayName("是否完成")]
    public override bool IsComplete { get; set; }

    /// <summary>
    /// 是否可删
    /// </summary>
    [Display(Name = "是否可删")]
    [DisplayName("是否可删")]
    public virtual bool IsCanDeleted { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [Display(Name = "备注")]
    [DisplayName("备注")]
    public string Remark { get; set; }

    /// <summary>
    /// 完成工程量
    /// </summary>
    [Display(Name = "完成工程量")]
    [DisplayName("完成工程量")]
    public virtual decimal TempCompleteQuantity { get; set; }

    /// <summary>
    /// 是否完成
    /// </summary>
    [Display(Name = "是否完成")]
    [DisplayName("是否完成")]
    public virtual bool IsTempComplete { get; set; }

    /// <summary>
    /// 物料开累消耗量
    /// </summary>
    [Display(Name = "物料开累消耗量")]
    [DisplayName("物料开累消耗量")]
    public virtual decimal TotalConsumeQuantity { get; set; }
}
