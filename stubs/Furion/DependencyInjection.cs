// Stand-in for Furion's dependency markers and their registration scan (Furion is not served here).
// Written from how HardCost uses them: a class implementing a lifetime marker is registered
// under each interface of its that declares members (the markers themselves declare none).
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace Furion.DependencyInjection;

/// <summary>
/// 依赖注入标记
/// </summary>
public interface IPrivateDependency
{
}

/// <summary>
/// 瞬时服务标记
/// </summary>
public interface ITransient : IPrivateDependency
{
}

/// <summary>
/// 单例服务标记
/// </summary>
public interface ISingleton : IPrivateDependency
{
}

/// <summary>
/// 依赖注入扫描
/// </summary>
public static class DependencyInjectionServiceCollectionExtensions
{
    /// <summary>
    /// 将程序集中带生命周期标记的类注册到其接口下
    /// </summary>
    public static IServiceCollection AddDependencyInjection(this IServiceCollection services, params Assembly[] assemblies)
    {
        foreach (var type in assemblies.SelectMany(a => a.GetTypes()).Where(t => t.IsClass && !t.IsAbstract && typeof(IPrivateDependency).IsAssignableFrom(t)))
        {
            var lifetime = typeof(ISingleton).IsAssignableFrom(type) ? ServiceLifetime.Singleton : ServiceLifetime.Transient;
            foreach (var service in type.GetInterfaces().Where(i => i.GetMembers().Length > 0))
            {
                services.Add(new ServiceDescriptor(service, type, lifetime));
            }
        }

        return services;
    }
}
