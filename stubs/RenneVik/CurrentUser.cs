// Stand-in for the platform's sign-in service and shared RenneVik framework: the signed-in user, read from the
// request headers X-User-Id, X-Owner-Id and X-Project-Id, and the xlsx file result.
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using MiniExcelLibs;

namespace RenneVik;

/// <summary>
/// 当前登录用户（签入服务的替身：取自请求头 X-User-Id、X-Owner-Id、X-Project-Id）
/// </summary>
public interface ICurrentUser
{
    /// <summary>
    /// 用户ID
    /// </summary>
    long UserId { get; }

    /// <summary>
    /// 企业ID
    /// </summary>
    long OwnerId { get; }

    /// <summary>
    /// 项目ID
    /// </summary>
    long ProjectId { get; }
}

/// <summary>
/// 由请求头读取的当前用户
/// </summary>
public sealed class HeaderCurrentUser(IHttpContextAccessor accessor) : ICurrentUser
{
    /// <inheritdoc />
    public long UserId => Header("X-User-Id");

    /// <inheritdoc />
    public long OwnerId => Header("X-Owner-Id");

    /// <inheritdoc />
    public long ProjectId => Header("X-Project-Id");

    private long Header(string name) =>
        long.TryParse(accessor.HttpContext?.Request.Headers[name].ToString(), out var value) ? value : 0;
}

/// <summary>
/// xlsx 文件结果
/// </summary>
public class XlsxFileResult : FileContentResult
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="fileContents">文件内容</param>
    /// <param name="fileDownloadName">下载文件名</param>
    public XlsxFileResult(byte[] fileContents, string fileDownloadName)
        : base(fileContents, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet") => FileDownloadName = fileDownloadName;

    /// <summary>
    /// 将行写成 xlsx 文件（列名取自行类型的 MiniExcel 特性）
    /// </summary>
    /// <param name="rows">行</param>
    /// <param name="fileDownloadName">下载文件名</param>
    /// <param name="cancellationToken">取消任务Token</param>
    public static async Task<XlsxFileResult> CreateAsync<T>(IEnumerable<T> rows, string fileDownloadName, CancellationToken cancellationToken = default)
    {
        using var stream = new MemoryStream();
        await stream.SaveAsAsync(rows, cancellationToken: cancellationToken);
        return new XlsxFileResult(stream.ToArray(), fileDownloadName);
    }
}

/// <summary>
/// 平台服务注册
/// </summary>
public static class RenneVikServiceCollectionExtensions
{
    /// <summary>
    /// 注册当前用户
    /// </summary>
    public static IServiceCollection AddCurrentUser(this IServiceCollection services) =>
        services.AddHttpContextAccessor().AddScoped<ICurrentUser, HeaderCurrentUser>();
}
