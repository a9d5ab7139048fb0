/*
 * Paged request for monthly material outbound details that adds nothing to the fields inherited
 * from PageRequest.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;
using RenneVik.Request;

namespace RenneVik.HardCost.Request;

[Serializable, Description("获取物资出库月度明细分页列表请求类"),
    DisplayName("获取物资出库月度明细分页列表请求类")]
public class PageMonthStatOfMaterialsRequest : PageRequest
{
}
