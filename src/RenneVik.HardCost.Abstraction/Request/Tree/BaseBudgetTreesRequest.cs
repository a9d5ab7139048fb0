/*
 * Shared field set for a budget tree node: its Id, its version (BVId), its mapping row (BMMId),
 * its parent links, name, numeric Type, category ids, category, major, level, quantity, unit,
 * ObjectId, ObjectCode, material big type, sort order, remark and a deletable flag. Every property
 * is virtual, so derived requests such as SetBudgetTreesRequest can override one, for example
 * BMMId or Sort, and give it its own attributes. The JsonIgnore attribute used unqualified here
 * resolves to Newtonsoft's JsonIgnoreAttribute through the using alias, not to the
 * System.Text.Json one.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;
using RenneVik.Enums;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// Id is ignored by both Newtonsoft.Json and System.Text.Json, so it never appears in serialized
/// output, and when a request is read from JSON it stays 0 unless code sets it. BVId is ignored
/// only by System.Text.Json, so Newtonsoft.Json still reads and writes it. Type is a plain int that
/// holds the codes 0 to 6 listed in its comment. ObjectId is the only validated member: Range(1,
/// double.MaxValue) rejects 0 or any negative value with the message 值必须大于0, so an ObjectId of 0
/// fails while 1 passes. CategoryIds has no initializer and may be null.
/// </summary>
[Serializable, Description("设置预算清单请求基类"), DisplayName("设置预算清单请求基类")]
public class BaseBudgetTreesRequest : IName, IEntity, IRequest, IBaseId
{
    /// <summary>
    /// 预算清单 Id
    /// </summary>
    [Display(Name = "预算清单 Id"), DisplayName("预算清单 Id")]
    [JsonIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    public virtual long Id { get; set; }

    /// <summary>
    /// 所属版本ID
    /// </summary>
    [Display(Name = "所属版本ID"), DisplayName("所属版本ID")]
    [System.Text.Json.Serialization.JsonIgnore]
    public virtual long BVId { get; set; }

    /// <summary>
    /// 映射表ID
    /// </summary>
    [Display(Name = "映射表ID"), DisplayName("映射表ID")]
    public virtual long BMMId { get; set; }

    /// <summary>
    /// 父级ID
    /// </summary>
    [Display(Name = "父级ID"), DisplayName("父级ID")]
    public virtual long ParentId { get; set; }

    /// <summary>
    /// 父级映射表ID
    /// </summary>
    [Display(Name = "父级映射表ID"), DisplayName("父级映射表ID")]
    public virtual long ParentBMMId { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    [Display(Name = "名称"), DisplayName("名称")]
    public virtual string Name { get; set; }

    /// <summary>
    /// 类型（0：项目；1：作业大区；2：分部分项；3：楼栋；4：楼层；5：自定义类；6：物资类）
    /// </summary>
    [Display(Name = "类型"), DisplayName("类型（0：项目；1：作业大区；2：分部分项；3：楼栋；4：楼层；5：自定义类；6：物资类）")]
    public virtual int Type { get; set; }

    /// <summary>
    /// 物料三级分类id
    /// </summary>
    [Display(Name = "物料三级分类id"), DisplayName("物料三级分类id")]
    public virtual IEnumerable<long> CategoryIds { get; set; }

    /// <summary>
    /// 类别
    /// </summary>
    [Display(Name = "类别"), DisplayName("类别")]
    public virtual string Category { get; set; }

    /// <summary>
    /// 专业
    /// </summary>
    [Display(Name = "专业"), DisplayName("专业")]
    public virtual string Major { get; set; }

    /// <summary>
    /// 层级
    /// </summary>
    [Display(Name = "层级"), DisplayName("层级")]
    public virtual int Level { get; set; }

    /// <summary>
    /// 工程量
    /// </summary>
    [Display(Name = "工程量"), DisplayName("工程量")]
    public virtual decimal Quantity { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    [Display(Name = "单位"), DisplayName("单位")]
    public virtual string Unit { get; set; }

    /// <summary>
    /// 对象ID
    /// </summary>
    [Display(Name = "对象ID"), DisplayName("对象ID")]
    [Range(1, double.MaxValue, ErrorMessage = "值必须大于0")]
    public virtual long ObjectId { get; set; }

    /// <summary>
    /// 对象编码
    /// </summary>
    [Display(Name = "对象编码"), DisplayName("对象编码")]
    public virtual string ObjectCode { get; set; }

    /// <summary>
    /// 物料大分类
    /// </summary>
    [Display(Name = "物料大分类"), DisplayName("物料大分类")]
    public virtual MaterialBigType MaterialBigType { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    [Display(Name = "排序"), DisplayName("排序")]
    public virtual int Sort { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [Display(Name = "备注"), DisplayName("备注")]
    public virtual string Remark { get; set; }

    /// <summary>
    /// 是否能删除
    /// </summary>
    [Display(Name = "是否能删除"), DisplayName("是否能删除")]
    public virtual bool IsCanDeleted { get; set; }
}
