// Stand-in for the platform's shared RenneVik framework: the client contract.
namespace RenneVik.Client;

/// <summary>
/// 可设置对象的客户端
/// </summary>
public interface ISetClient<in T>
{
    /// <summary>
    /// 设置对象
    /// </summary>
    Task SetAsync(T request, CancellationToken cancellationToken = default);
}
