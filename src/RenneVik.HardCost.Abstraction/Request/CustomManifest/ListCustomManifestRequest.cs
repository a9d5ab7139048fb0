/*
 * Request type for listing custom manifests; it declares no fields, only the IRequest and IEntity
 * markers.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.HardCost.Entity;

namespace RenneVik.HardCost.Request;

[Serializable, Description("获取自定义清单列表请求类"), DisplayName("获取自定义清单列表请求类")]
public class ListCustomManifestRequest : IRequest,IEntity
{
}
