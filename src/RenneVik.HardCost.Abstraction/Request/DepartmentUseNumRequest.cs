/*
 * Request that sends, for one project, a set of usage counts typed as ValueText<long, int>, plus
 * an IsAdd flag.
 */
using System.ComponentModel;
using RenneVik.HardCost.Entity;
using RenneVik.Request;

namespace RenneVik.HardCost.Request;

/// <summary>
/// UseNum has no initializer, so it stays null when not set, and none of the fields is validated.
/// </summary>
public class DepartmentUseNumRequest : IRequest,IEntity
{
    /// <summary>
    /// 是否新增
    /// </summary>
    [DisplayName("是否新增")]
    public bool IsAdd { get; set; }    
    /// <summary>
    /// 项目ID
    /// </summary>
    [DisplayName("项目ID")]
    public long ProjectId { get; set; }
    /// <summary>
    /// 分部分项使用量
    /// </summary>
    [DisplayName("分部分项使用量")]
    public IEnumerable<ValueText<long, int>> UseNum { get; set; }
}
