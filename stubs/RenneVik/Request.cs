// Stand-in for the platform's shared RenneVik framework: request base types.
namespace RenneVik.Request;

/// <summary>
/// 分页请求基类
/// </summary>
public class PageRequest : IRequest, IEntity
{
    /// <summary>
    /// 页码，从 1 开始
    /// </summary>
    public virtual int PageIndex { get; set; } = 1;

    /// <summary>
    /// 每页条数
    /// </summary>
    public virtual int PageSize { get; set; } = 20;
}

/// <summary>
/// 同步请求
/// </summary>
public class SyncRequest<T> : IRequest
{
    /// <summary>
    /// 要同步的元素
    /// </summary>
    public List<T> Items { get; set; } = new();
}
