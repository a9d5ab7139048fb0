/*
 * Request type for listing budget version records; it declares no fields of its own.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

[Serializable, Description("获取材料预算版本管理列表请求类"),
    DisplayName("获取材料预算版本管理列表请求类")]
public class ListBudgetVersionRequest : IRequest,IEntity
{
}
