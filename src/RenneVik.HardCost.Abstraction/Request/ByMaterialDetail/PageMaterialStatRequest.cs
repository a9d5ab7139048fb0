/*
 * Paged request for material statistics that adds one start date to the paging fields inherited
 * from PageRequest.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;
using RenneVik.Request;

namespace RenneVik.HardCost.Request;

/// <summary>
/// StartDate is a non-nullable DateTime, so it stays DateTime.MinValue when not set.
/// </summary>
[Serializable, Description("获取物资统计分页列表请求类"),
    DisplayName("获取物资统计分页列表请求类")]
public class PageMaterialStatRequest : PageRequest
{
    /// <summary>
    /// 开始日期
    /// </summary>
    [Display(Name = "开始日期"), DisplayName("开始日期")]
    public DateTime StartDate { get; set; }
}
