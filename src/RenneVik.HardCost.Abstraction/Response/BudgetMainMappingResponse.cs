/*
 * Single-object form of a BudgetMainMapping row; it holds the same four properties as
 * BudgetMainMappingItemResponse, so a change to one should be mirrored in the other.
 */
namespace RenneVik.HardCost.Response;

/// <summary>
/// BudgetMainMapping响应类
/// </summary>
[Description("BudgetMainMapping对象响应类")]
[DisplayName("BudgetMainMapping对象响应类")]
[Serializable]
public class BudgetMainMappingResponse : IResponse, IEntity
{

    /// <summary>
    /// Id is the row key; ProjectId, CMId and DepartmentId below are plain values that nothing here
    /// checks.
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual  long Id  { get; set; }
    /// <summary>
    /// 项目ID
    /// </summary>
    [Display(Name = "项目ID")]
    [DisplayName("项目ID")]
    public virtual  long ProjectId  { get; set; }
    /// <summary>
    /// 自定义ID
    /// </summary>
    [Display(Name = "自定义ID")]
    [DisplayName("自定义ID")]
    public virtual  long CMId  { get; set; }
    /// <summary>
    /// 分部分项ID
    /// </summary>
    [Display(Name = "分部分项ID")]
    [DisplayName("分部分项ID")]
    public virtual  long DepartmentId  { get; set; }
}
