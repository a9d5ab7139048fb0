/*
 * Request type for listing budget trees; it declares no fields of its own.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

[Serializable, Description("获取预算清单列表请求类"), DisplayName("获取预算清单列表请求类")]
public class ListBudgetTreesRequest : IRequest,IEntity
{
}
