/*
 * Request type for listing monthly material outbound details; it carries no fields, only the
 * IRequest and IEntity markers.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

[Serializable, Description("获取物资出库月度明细列表请求类"),
    DisplayName("获取物资出库月度明细列表请求类")]
public class ListMonthStatOfMaterialsRequest : IRequest,IEntity
{
}
