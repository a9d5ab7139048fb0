// Stand-in for the platform's shared RenneVik framework: the client proxy that implements any I…Client interface
// over HTTP by the dynamic API's route convention, api/{module}/{Controller}/{Action}, and its registration.
using System.Net;
using System.Net.Http.Json;
using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using RenneVik.Response;

namespace RenneVik.Client;

/// <summary>
/// 客户端设置：后端地址与当前用户
/// </summary>
public sealed class ClientSettings
{
    /// <summary>
    /// 后端地址
    /// </summary>
    public Uri? BaseAddress { get; set; }

    /// <summary>
    /// 用户ID（请求头 X-User-Id）
    /// </summary>
    public long UserId { get; set; }

    /// <summary>
    /// 企业ID（请求头 X-Owner-Id）
    /// </summary>
    public long OwnerId { get; set; }

    /// <summary>
    /// 项目ID（请求头 X-Project-Id）
    /// </summary>
    public long ProjectId { get; set; }
}

/// <summary>
/// 客户端代理：每个方法 POST 到 api/{模块}/{接口名去掉 I 与 Client}/{方法名去掉 Async}，首个参数为 JSON 请求体
/// </summary>
public class ClientProxy : DispatchProxy
{
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web) { IncludeFields = true };

    private HttpClient http = null!;

    private string route = null!;

    /// <summary>
    /// 创建客户端；模块取自接口命名空间（RenneVik.HardCost.Client → hardcost）
    /// </summary>
    /// <param name="http">指向后端的 HTTP 客户端</param>
    public static TClient Create<TClient>(HttpClient http) where TClient : class
    {
        var type = typeof(TClient);
        var client = Create<TClient, ClientProxy>();
        var proxy = (ClientProxy)(object)client;
        proxy.http = http;
        proxy.route = $"api/{type.Namespace!.Split('.')[^2].ToLowerInvariant()}/{Trim(type.Name[1..], "Client")}";
        return client;
    }

    /// <inheritdoc />
    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        var uri = $"{route}/{Trim(method!.Name, "Async")}";
        var cancellationToken = args!.OfType<CancellationToken>().FirstOrDefault();
        if (!method.ReturnType.IsGenericType)
        {
            return SendAsync(uri, args[0], cancellationToken);
        }

        var result = method.ReturnType.GetGenericArguments()[0];
        var read = result.IsInterface && result.IsGenericType
            ? (result.GetGenericTypeDefinition() == typeof(IPagedList<>) ? typeof(PagedList<>) : typeof(List<>)).MakeGenericType(result.GetGenericArguments())
            : result;
        return typeof(ClientProxy).GetMethod(nameof(ReadAsync), BindingFlags.NonPublic | BindingFlags.Instance)!
            .MakeGenericMethod(result, read).Invoke(this, [uri, args[0], cancellationToken]);
    }

    private async Task SendAsync(string uri, object? body, CancellationToken cancellationToken) =>
        (await http.PostAsJsonAsync(uri, body, Json, cancellationToken)).EnsureSuccessStatusCode().Dispose();

    private async Task<T> ReadAsync<T, TRead>(string uri, object? body, CancellationToken cancellationToken) where TRead : T
    {
        using var response = (await http.PostAsJsonAsync(uri, body, Json, cancellationToken)).EnsureSuccessStatusCode();
        return response.StatusCode == HttpStatusCode.NoContent ? default! : (await response.Content.ReadFromJsonAsync<TRead>(Json, cancellationToken))!;
    }

    private static string Trim(string name, string suffix) =>
        name.Length > suffix.Length && name.EndsWith(suffix, StringComparison.Ordinal) ? name[..^suffix.Length] : name;
}

/// <summary>
/// 客户端注册
/// </summary>
public static class ClientServiceCollectionExtensions
{
    /// <summary>
    /// 注册客户端 TClient：由代理经 HTTP 实现，地址与当前用户请求头取自设置
    /// </summary>
    /// <param name="services">服务集合</param>
    /// <param name="configure">填写设置，例如 s => configuration.GetSection("HardCost").Bind(s)</param>
    /// <returns>HTTP 客户端构建器（可再配置处理程序）</returns>
    public static IHttpClientBuilder AddClient<TClient>(this IServiceCollection services, Action<ClientSettings> configure) where TClient : class =>
        services.AddHttpClient<TClient, TClient>(ClientProxy.Create<TClient>).ConfigureHttpClient(client =>
        {
            var settings = new ClientSettings();
            configure(settings);
            client.BaseAddress = settings.BaseAddress;
            client.DefaultRequestHeaders.Add("X-User-Id", settings.UserId.ToString());
            client.DefaultRequestHeaders.Add("X-Owner-Id", settings.OwnerId.ToString());
            client.DefaultRequestHeaders.Add("X-Project-Id", settings.ProjectId.ToString());
        });
}
