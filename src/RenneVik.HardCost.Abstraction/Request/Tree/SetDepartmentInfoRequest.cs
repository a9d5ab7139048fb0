/*
 * Request carrying a sub-divisional work item's tree id, its name and its major, used for setting
 * that item's information on the cost tree.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

/// <summary>
/// None of the three fields is validated, so DepartmentId may be 0 and either string may be null.
/// </summary>
[Serializable, Description("设置成本树-分部分项节点信息"), DisplayName("设置成本树-分部分项节点信息")]
public class SetDepartmentInfoRequest : IRequest, IEntity
{
    /// <summary>
    /// 分部分项结构树ID
    /// </summary>
    [Display(Name = "分部分项结构树ID"), DisplayName("分部分项结构树ID")]
    public long DepartmentId { get; set; }

    /// <summary>
    /// 分部分项结构树名称
    /// </summary>
    [Display(Name = "分部分项结构树名称"), DisplayName("分部分项结构树名称")]
    public string DepartmentName { get; set; }

    /// <summary>
    /// 专业名称
    /// </summary>
    [Display(Name = "专业名称"), DisplayName("专业名称")]
    public string Major { get; set; }
}
