// Stand-in for the platform's shared RenneVik framework: response base types and pages.
namespace RenneVik.Response;

/// <summary>
/// 响应类标记
/// </summary>
public interface IResponse
{
}

/// <summary>
/// 分页结果
/// </summary>
public interface IPagedList<T>
{
    /// <summary>
    /// 页码，从 1 开始
    /// </summary>
    int PageIndex { get; }

    /// <summary>
    /// 每页条数
    /// </summary>
    int PageSize { get; }

    /// <summary>
    /// 总条数
    /// </summary>
    int TotalCount { get; }

    /// <summary>
    /// 当前页元素
    /// </summary>
    IEnumerable<T> Items { get; }
}

/// <summary>
/// 分页结果
/// </summary>
public class PagedList<T> : IPagedList<T>
{
    /// <inheritdoc />
    public int PageIndex { get; set; }

    /// <inheritdoc />
    public int PageSize { get; set; }

    /// <inheritdoc />
    public int TotalCount { get; set; }

    /// <inheritdoc />
    public IEnumerable<T> Items { get; set; } = Array.Empty<T>();
}
