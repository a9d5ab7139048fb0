/*
 * Paged request for budget version records that adds nothing to the paging fields inherited from
 * PageRequest.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;
using RenneVik.Request;

namespace RenneVik.HardCost.Request;

[Serializable, Description("获取材料预算版本管理分页列表请求类"),
    DisplayName("获取材料预算版本管理分页列表请求类")]
public class PageBudgetVersionRequest : PageRequest
{
}
