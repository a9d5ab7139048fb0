/*
 * Runs each call against a TService resolved from its own new async DI scope.
 */
namespace RenneVik.HardCost.Service;

/// <summary>
/// 订阅服务的公共实现：每条消息在自己的作用域中交给服务处理
/// </summary>
/// <typeparam name="TService">处理消息的服务</typeparam>
public abstract class SubscriberService<TService>(IServiceScopeFactory scopeFactory) where TService : notnull
{
    /// <summary>
    /// 在新作用域中调用服务
    /// </summary>
    protected async Task CallAsync(Func<TService, Task> call)
    {
        await using var scope = scopeFactory.CreateAsyncScope();
        // This is awaited inside the using, so the scope and its scoped services outlive the call.
        await call(scope.ServiceProvider.GetRequiredService<TService>());
    }
}
