// Stand-in for the platform's shared RenneVik framework: the service base.
using Furion.DynamicApiController;

namespace RenneVik.Service;

/// <summary>
/// 服务接口基类：实现类即动态 API 控制器
/// </summary>
public interface IService : IDynamicApiController
{
}
