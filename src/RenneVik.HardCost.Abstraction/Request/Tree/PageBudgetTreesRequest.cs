/*
 * Paged request for budget trees that adds nothing to the paging fields inherited from
 * PageRequest.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;
using RenneVik.Request;

namespace RenneVik.HardCost.Request;

[Serializable, Description("获取预算清单分页列表请求类"), DisplayName("获取预算清单分页列表请求类")]
public class PageBudgetTreesRequest : PageRequest
{
}
